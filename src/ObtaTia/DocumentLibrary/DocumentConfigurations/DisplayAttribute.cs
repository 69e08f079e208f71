using System;

namespace ObtaTia.DocumentLibrary.DocumentConfigurations
{
    /// <summary>
    /// Names a configuration class and places it in the navigation tree: the folder it hangs
    /// under (BaseId) and its position among that folder's configurations.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class DisplayAttribute : Attribute
    {
        private string m_DisplayName;
        private string m_Description;

        public string BaseId;
        public int SortOrder;
        public string HelpId;

        public DisplayAttribute(string name, string baseId, int sortOrder)
            : this(name, baseId, sortOrder, null)
        {
        }

        /// <summary>
        /// The description starts as the name.
        /// </summary>
        public DisplayAttribute(string name, string baseId, int sortOrder, string helpId)
        {
            m_DisplayName = name;
            m_Description = name;
            BaseId = baseId;
            SortOrder = sortOrder;
            HelpId = helpId;
        }

        public virtual string DisplayName
        {
            get { return m_DisplayName; }
            set { m_DisplayName = value; }
        }

        public virtual string Description
        {
            get { return m_Description; }
            set { m_Description = value; }
        }
    }
}
