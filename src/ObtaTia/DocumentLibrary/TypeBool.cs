using System;
using System.Globalization;

namespace ObtaTia.DocumentLibrary
{
    /// <summary>
    /// A configured value and whether its check box is ticked. Only an enabled value makes a
    /// condition or a description; a disabled one gives an empty string.
    /// </summary>
    public class TypeBool<T>
    {
        public bool Enabled;
        public T Value;

        public TypeBool(bool enabled, T value)
        {
            Enabled = enabled;
            Value = value;
        }

        public virtual string DisplayValue
        {
            get { return Convert.ToString(Value, CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// The value as a SQL literal: text is quoted with its quotes doubled.
        /// </summary>
        protected string SqlValue(object value)
        {
            if (value is string)
            {
                return "'" + ((string)value).Replace("'", "''") + "'";
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// "field = value" when enabled, without a leading AND.
        /// </summary>
        public virtual string AddFieldCondition(string field)
        {
            return Enabled ? field + " = " + SqlValue(Value) : string.Empty;
        }

        /// <summary>
        /// " AND field = value" when enabled, to append to a WHERE clause.
        /// </summary>
        public string AddCondition(string field)
        {
            string condition = AddFieldCondition(field);
            return condition == string.Empty ? string.Empty : " AND " + condition;
        }

        /// <summary>
        /// A line for the description: the format with the value in place of {0}, or, without
        /// {0}, the format as a title followed by the value.
        /// </summary>
        public string AddConditionDescription(string format)
        {
            if (!format.Contains("{0}"))
            {
                return AddConditionDescription(format, DisplayValue);
            }
            return Enabled ? RtfHelper.GetBoolSectionDescription(string.Format(format, DisplayValue)) : string.Empty;
        }

        public string AddConditionDescription(string title, string displayValue)
        {
            return Enabled ? RtfHelper.GetBoolSectionDescription(title, displayValue) : string.Empty;
        }
    }
}
