/*
 * Stores typed values as the text of named child elements, with numbers and dates in the invariant
 * culture so they read back the same under any locale.
 */
using System;
using System.Globalization;
using System.Xml;

namespace ObtaTia.DocumentLibrary
{
    /// <summary>
    /// Reads and writes the values of a configuration node: each value is a child element named
    /// after it. A missing node or value gives the default; a value that does not parse gives the
    /// default too.
    /// </summary>
    public static class XmlDataHelper
    {
        public static string ReadString(XmlNode node, string name, string defaultValue)
        {
            XmlNode valueNode = node == null ? null : node.SelectSingleNode(name);
            return valueNode == null ? defaultValue : valueNode.InnerText;
        }

        public static bool ReadBool(XmlNode node, string name, bool defaultValue)
        {
            bool value;
            // A missing value reaches TryParse as null, which fails and yields the default; the
            // "True" or "False" that WriteBool stores parses case-insensitively.
            return bool.TryParse(ReadString(node, name, null), out value) ? value : defaultValue;
        }

        public static int ReadInt(XmlNode node, string name, int defaultValue)
        {
            int value;
            // A decimal such as "12.5" or a number beyond the Int32 range gives the default.
            return int.TryParse(ReadString(node, name, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public static long ReadLong(XmlNode node, string name, long defaultValue)
        {
            long value;
            return long.TryParse(ReadString(node, name, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        public static void WriteString(XmlNode node, string name, string value)
        {
            XmlNode valueNode = node.SelectSingleNode(name);
            if (valueNode == null)
            {
                // An existing element is reused, so writing overwrites the value; a node without
                // an owner document is the document itself.
                valueNode = node.AppendChild((node.OwnerDocument ?? (XmlDocument)node).CreateElement(name));
            }
            // Null is stored as empty text, which reads back as an empty string from ReadString
            // but as the default from the numeric and bool readers.
            valueNode.InnerText = value ?? string.Empty;
        }

        public static void WriteBool(XmlNode node, string name, bool value)
        {
            WriteString(node, name, value.ToString());
        }

        public static void WriteInt(XmlNode node, string name, int value)
        {
            WriteString(node, name, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void WriteLong(XmlNode node, string name, long value)
        {
            WriteString(node, name, value.ToString(CultureInfo.InvariantCulture));
        }

        public static void WriteDateTime(XmlNode node, string name, DateTime value)
        {
            // The sortable pattern yyyy-MM-ddTHH:mm:ss drops fractions of a second and any time
            // zone.
            WriteString(node, name, value.ToString("s", CultureInfo.InvariantCulture));
        }
    }
}
