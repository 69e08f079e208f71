using System.Xml;

namespace ObtaTia.DocumentLibrary
{
    /// <summary>
    /// Reads the settings that a configuration page saved under its node. A name is a path below
    /// that node, usually the Name of an item; an item keeps its check box under "CheckBox", its
    /// text under "TextBox", a chosen list index under "Index" and an operator under "Operator".
    /// A section over no node, or a missing value, gives the defaults.
    /// </summary>
    public class XmlSection
    {
        private readonly XmlNode m_Node;

        public XmlSection(XmlNode sectionNode)
        {
            m_Node = sectionNode;
        }

        private XmlNode Find(string name)
        {
            return m_Node == null ? null : m_Node.SelectSingleNode(name);
        }

        /// <summary>
        /// The item's text, or the plain value saved under the name.
        /// </summary>
        public string ReadString(string name, string defaultValue)
        {
            XmlNode node = Find(name);
            if (node == null)
            {
                return defaultValue;
            }
            XmlNode text = node.SelectSingleNode("TextBox");
            if (text != null)
            {
                return text.InnerText;
            }
            return node.SelectSingleNode("*") == null ? node.InnerText : defaultValue;
        }

        /// <summary>
        /// The item's check box, or the plain value saved under the name.
        /// </summary>
        public bool ReadBool(string name, bool defaultValue)
        {
            XmlNode node = Find(name);
            if (node != null && node.SelectSingleNode("CheckBox") != null)
            {
                return XmlDataHelper.ReadBool(node, "CheckBox", defaultValue);
            }
            bool value;
            return bool.TryParse(ReadString(name, null), out value) ? value : defaultValue;
        }

        public int ReadInt(string name)
        {
            return ReadInt(name, 0);
        }

        /// <summary>
        /// The item's chosen index, or the number saved under the name.
        /// </summary>
        public int ReadInt(string name, int defaultValue)
        {
            XmlNode node = Find(name);
            if (node != null && node.SelectSingleNode("Index") != null)
            {
                return XmlDataHelper.ReadInt(node, "Index", defaultValue);
            }
            return (int)ReadLong(name, defaultValue);
        }

        public long ReadLong(string name, long defaultValue)
        {
            long value;
            return long.TryParse(ReadString(name, null), out value) ? value : defaultValue;
        }

        public TypeBoolString ReadStringBool(string name, string defaultValue)
        {
            return new TypeBoolString(ReadBool(name, false), ReadString(name, defaultValue));
        }

        public TypeBoolString ReadStringBoolEx(string name)
        {
            return ReadStringBoolEx(name, null);
        }

        /// <summary>
        /// Like ReadStringBool, but an empty text or the "no value" text given as default leaves
        /// the filter disabled.
        /// </summary>
        public TypeBoolString ReadStringBoolEx(string name, string noValue)
        {
            string value = ReadString(name, null);
            bool enabled = ReadBool(name, false) && !string.IsNullOrEmpty(value) && value != noValue;
            return new TypeBoolString(enabled, value ?? noValue);
        }

        /// <summary>
        /// The item's check box and the number typed in its text.
        /// </summary>
        public TypeBool<int> ReadIntBool(string name, int defaultValue)
        {
            return new TypeBool<int>(ReadBool(name, false), (int)ReadLong(name, defaultValue));
        }

        /// <summary>
        /// The item's check box and its chosen index.
        /// </summary>
        public TypeBool<int> ReadIndexBool(string name, int defaultValue)
        {
            return new TypeBool<int>(ReadBool(name, false), ReadInt(name, defaultValue));
        }

        public TypeBoolOp<int> ReadIntBoolOp(string name)
        {
            return ReadIntBoolOp(name, 0);
        }

        /// <summary>
        /// The item's check box, the number typed in its text and its operator.
        /// </summary>
        public TypeBoolOp<int> ReadIntBoolOp(string name, int defaultValue)
        {
            XmlNode node = Find(name);
            return new TypeBoolOp<int>(ReadBool(name, false), (int)ReadLong(name, defaultValue),
                XmlDataHelper.ReadString(node, "Operator", null));
        }
    }
}
