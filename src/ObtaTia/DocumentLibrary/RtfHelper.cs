using System.Text.RegularExpressions;

namespace ObtaTia.DocumentLibrary
{
    /// <summary>
    /// Builds the RTF descriptions of a configuration: a section is a bold title over its lines,
    /// each line a title and its value.
    /// </summary>
    public static class RtfHelper
    {
        private static string Escape(string text)
        {
            return (text ?? string.Empty).Replace(@"\", @"\\").Replace("{", @"\{").Replace("}", @"\}");
        }

        public static string GetSectionDescription(string title, string content)
        {
            return @"\b " + Escape(title) + @"\b0\par " + content;
        }

        public static string GetBoolSectionDescription(string title)
        {
            return Escape(title) + @"\par ";
        }

        public static string GetBoolSectionDescription(string title, string value)
        {
            return Escape((title ?? string.Empty).TrimEnd()) + " " + Escape(value) + @"\par ";
        }

        public static string GetTitleHeader(string title)
        {
            return string.IsNullOrEmpty(title) ? string.Empty : @"\b\fs24 " + Escape(title) + @"\fs20\b0\par ";
        }

        public static string GetFormatGlobalDescription(string description)
        {
            return @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\fs20 " + description + "}";
        }

        /// <summary>
        /// The text of an RTF description, a line for each paragraph.
        /// </summary>
        public static string GetPlainText(string rtf)
        {
            if (string.IsNullOrEmpty(rtf))
            {
                return string.Empty;
            }
            string text = Regex.Replace(rtf, @"\{\\fonttbl[^}]*}}", string.Empty);
            // An escaped character, a control word (\par is a new line) or a group brace, read from left to right.
            return Regex.Replace(text, @"\\([\\{}])|\\([a-z]+)-?[0-9]* ?|[{}]",
                m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value == "par" ? "\n" : string.Empty).Trim();
        }
    }
}
