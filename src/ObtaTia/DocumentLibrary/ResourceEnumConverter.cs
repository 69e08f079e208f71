/*
 * Converts enumeration values to localized display texts and back, looking each text up per
 * culture in the given resource manager.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;

namespace ObtaTia.DocumentLibrary
{
    /// <summary>
    /// Shows the values of an enumeration with the texts of a resource manager: the text of a
    /// value is the resource "EnumName_ValueName", or the value's name where there is none.
    /// </summary>
    public class ResourceEnumConverter : EnumConverter
    {
        private readonly ResourceManager m_ResourceManager;

        public ResourceEnumConverter(Type type, ResourceManager resourceManager)
            : base(type)
        {
            m_ResourceManager = resourceManager;
        }

        private string GetText(object value, CultureInfo culture)
        {
            string name = Enum.GetName(EnumType, value);
            // A value with no member name, such as an undefined number, shows as its number; a
            // missing resource falls back to the member name.
            return name == null ? Convert.ToString(value, culture) : m_ResourceManager.GetString(EnumType.Name + "_" + name, culture) ?? name;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only a value of exactly the enumeration type is translated; other values and target
            // types go to the enum converter.
            if (destinationType == typeof(string) && value != null && value.GetType() == EnumType)
            {
                return GetText(value, culture);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text != null)
            {
                // The first member in Enum.GetValues order whose text matches exactly wins, so
                // members sharing a text both read back as the earlier one.
                foreach (object enumValue in Enum.GetValues(EnumType))
                {
                    if (GetText(enumValue, culture) == text)
                    {
                        return enumValue;
                    }
                }
            }
            // Unmatched text and non-string input go to the enum converter.
            return base.ConvertFrom(context, culture, value);
        }
    }
}
