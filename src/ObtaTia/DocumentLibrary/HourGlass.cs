/*
 * Sets the wait cursor when made and restores the cursor found then on Dispose, so a using block
 * shows it throughout.
 */
using System;
using System.Windows.Forms;

namespace ObtaTia.DocumentLibrary
{
    /// <summary>
    /// Shows the wait cursor until disposed.
    /// </summary>
    public class HourGlass : IDisposable
    {
        private readonly Cursor m_Previous;

        public HourGlass()
        {
            m_Previous = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = m_Previous;
        }
    }
}
