/*
 * Abstract base holding one integer that derived classes write and callers read through a public
 * getter.
 */
namespace App.Values
{
    internal abstract class ValueHolderBase
    {
        /// <summary>
        /// Stays zero unless a derived class assigns it.
        /// </summary>
        protected int currentValue;

        protected ValueHolderBase()
        {
        }

        static ValueHolderBase()
        {
        }

        [System.Runtime.CompilerServices.SpecialName]
        public int GetCurrentValue()
        {
            return currentValue;
        }
    }
}
