using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using DevExpress.XtraTreeList.Nodes;
using ObtaTia.DocumentLibrary.DocumentForms;

namespace ObtaTia.DocumentLibrary.DocumentConfigurations
{
    /// <summary>
    /// Base of every report configuration. Its pages (AddPages) are shown in the configuration
    /// dialog and save their settings into the configuration's XML, whose root names the
    /// configuration class; Load reads them back and GetDocument builds the document.
    /// </summary>
    public abstract class DocumentConfiguration
    {
        public const string TypeAttribute = "Type";

        private readonly List<ConfigurationPageDefinition> m_Pages = new List<ConfigurationPageDefinition>();
        private XmlDocument m_Configuration;
        private string m_Title;

        /// <summary>
        /// The node of this configuration in the navigation tree.
        /// </summary>
        public TreeListNode TreeViewNode;

        /// <summary>
        /// True for an unattended run: no window is shown and the files to generate are read.
        /// </summary>
        public bool SilentMode;

        /// <summary>
        /// The page that shows the generated document.
        /// </summary>
        public DocumentForm DocumentForm;

        /// <summary>
        /// The worker that generates the document, when it runs in the background.
        /// </summary>
        public BackgroundWorker WorkerThread;

        /// <summary>
        /// The pages of the configuration dialog, in the order AddPages adds them.
        /// </summary>
        public List<ConfigurationPageDefinition> Pages
        {
            get
            {
                m_Pages.Clear();
                AddPages();
                return new List<ConfigurationPageDefinition>(m_Pages);
            }
        }

        protected virtual void AddPages()
        {
        }

        public void AddPage(string internalName, string displayName, Type configurationPageType)
        {
            AddPage(internalName, displayName, configurationPageType, false, null, null);
        }

        public void AddPage(string internalName, string displayName, Type configurationPageType, bool silentSection)
        {
            AddPage(internalName, displayName, configurationPageType, silentSection, null, null);
        }

        public void AddPage(string internalName, string displayName, Type configurationPageType, bool silentSection, object param1)
        {
            AddPage(internalName, displayName, configurationPageType, silentSection, param1, null);
        }

        public void AddPage(string internalName, string displayName, Type configurationPageType, object param1, object param2)
        {
            AddPage(internalName, displayName, configurationPageType, false, param1, param2);
        }

        /// <summary>
        /// Adds a page; the dialog makes it with the given parameters as constructor arguments.
        /// </summary>
        public void AddPage(string internalName, string displayName, Type configurationPageType, bool silentSection, object param1, object param2)
        {
            m_Pages.Add(new ConfigurationPageDefinition(internalName, displayName, configurationPageType, silentSection, param1, param2));
        }

        /// <summary>
        /// The configuration's XML; an empty one naming this class until one is loaded.
        /// </summary>
        public XmlDocument GetConfiguration()
        {
            if (m_Configuration == null)
            {
                m_Configuration = new XmlDocument();
                XmlElement root = m_Configuration.CreateElement("Configuration");
                root.SetAttribute(TypeAttribute, GetType().FullName);
                m_Configuration.AppendChild(root);
            }
            return m_Configuration;
        }

        public virtual void Load(XmlDocument configuration)
        {
            m_Configuration = configuration;
            m_Title = ReadString("Title", null);
        }

        /// <summary>
        /// The settings a page saved, found by the page's node name anywhere in the configuration.
        /// </summary>
        public XmlSection GetSection(string name)
        {
            XmlNodeList nodes = m_Configuration == null ? null : m_Configuration.GetElementsByTagName(name);
            return new XmlSection(nodes == null || nodes.Count == 0 ? null : nodes[0]);
        }

        private XmlSection Root
        {
            get { return new XmlSection(m_Configuration == null ? null : m_Configuration.DocumentElement); }
        }

        /// <summary>
        /// A value saved by any page, found by name anywhere in the configuration.
        /// </summary>
        protected string ReadString(string name, string defaultValue)
        {
            return Root.ReadString(".//" + name, defaultValue);
        }

        protected bool ReadBool(string name, bool defaultValue)
        {
            return Root.ReadBool(".//" + name, defaultValue);
        }

        protected int ReadInt(string name, int defaultValue)
        {
            return Root.ReadInt(".//" + name, defaultValue);
        }

        /// <summary>
        /// The saved title, else the name the display attribute gives the class.
        /// </summary>
        public virtual string Title
        {
            get
            {
                if (!string.IsNullOrEmpty(m_Title))
                {
                    return m_Title;
                }
                object[] attributes = GetType().GetCustomAttributes(typeof(DisplayAttribute), true);
                string name = attributes.Length > 0 ? ((DisplayAttribute)attributes[0]).DisplayName : null;
                return name ?? GetType().Name;
            }
        }

        public virtual string Description
        {
            get { return string.Empty; }
        }

        public virtual string DebugInformation
        {
            get { return string.Empty; }
        }

        public abstract object GetDocument();

        public virtual List<ActionMenuItem> GetActionMenuItems()
        {
            return null;
        }
    }
}
