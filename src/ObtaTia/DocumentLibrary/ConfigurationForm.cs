using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using ObtaTia.DocumentLibrary.ConfigurationControls;
using ObtaTia.DocumentLibrary.DocumentConfigurations;

namespace ObtaTia.DocumentLibrary
{
    /// <summary>
    /// The configuration dialog: a tab for each page that a configuration adds (a silent page
    /// has none but still loads and saves), loaded from the configuration's XML. OK writes the
    /// pages back into that XML and loads the configuration from it; Save also writes it to a file
    /// that an unattended run can take.
    /// </summary>
    public class ConfigurationForm : DialogFormBase
    {
        private readonly DocumentConfiguration m_Configuration;
        private readonly List<ConfigurationSection> m_Pages = new List<ConfigurationSection>();
        private readonly XtraTabControl tabControl;
        private readonly SimpleButton simpleButtonSave;

        public ConfigurationForm(DocumentConfiguration configuration)
        {
            m_Configuration = configuration;
            Text = configuration.Title;
            ClientSize = new System.Drawing.Size(660, 560);

            tabControl = new XtraTabControl();
            tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl.SetBounds(8, 8, ClientSize.Width - 16, ClientSize.Height - 52);
            Controls.Add(tabControl);

            simpleButtonSave = new SimpleButton();
            simpleButtonSave.Text = "Save...";
            simpleButtonSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            simpleButtonSave.SetBounds(8, ClientSize.Height - 33, 75, 23);
            simpleButtonSave.Click += new EventHandler(simpleButtonSave_Click);
            Controls.Add(simpleButtonSave);

            foreach (ConfigurationPageDefinition definition in configuration.Pages)
            {
                ConfigurationSection page = CreatePage(definition);
                page.ParentDisplayName = definition.DisplayName;
                page.DialogPages = m_Pages;
                m_Pages.Add(page);
                if (!definition.SilentSection)
                {
                    XtraTabPage tab = new XtraTabPage();
                    tab.Text = definition.DisplayName;
                    page.Dock = DockStyle.Fill;
                    tab.Controls.Add(page);
                    tabControl.TabPages.Add(tab);
                }
            }

            XmlElement root = configuration.GetConfiguration().DocumentElement;
            foreach (ConfigurationSection page in m_Pages)
            {
                page.LoadConfig(root);
            }
        }

        /// <summary>
        /// The pages, silent ones included, in the order the configuration adds them.
        /// </summary>
        public IList<ConfigurationSection> ConfigurationPages
        {
            get { return m_Pages; }
        }

        /// <summary>
        /// Makes a page with the constructor that takes the most of the definition's parameters.
        /// </summary>
        private static ConfigurationSection CreatePage(ConfigurationPageDefinition definition)
        {
            object[] parameters = { definition.Param1, definition.Param2 };
            ConstructorInfo chosen = null;
            foreach (ConstructorInfo constructor in definition.ConfigurationPageType.GetConstructors())
            {
                int count = constructor.GetParameters().Length;
                if (count <= parameters.Length && (chosen == null || count > chosen.GetParameters().Length))
                {
                    chosen = constructor;
                }
            }
            object[] arguments = new object[chosen.GetParameters().Length];
            Array.Copy(parameters, arguments, arguments.Length);
            return (ConfigurationSection)chosen.Invoke(arguments);
        }

        /// <summary>
        /// Writes every page into the configuration's XML and loads the configuration from it.
        /// </summary>
        public void SaveToConfiguration()
        {
            XmlDocument xml = m_Configuration.GetConfiguration();
            XmlElement root = xml.DocumentElement;
            while (root.HasChildNodes)
            {
                root.RemoveChild(root.FirstChild);
            }
            foreach (ConfigurationSection page in m_Pages)
            {
                page.SaveConfig(root);
            }
            m_Configuration.Load(xml);
        }

        /// <summary>
        /// OK waits until every page is ready.
        /// </summary>
        protected override bool ValidateData()
        {
            foreach (ConfigurationSection page in m_Pages)
            {
                if (!page.IsReady)
                {
                    XtraMessageBox.Show(this, "The page " + page.ParentDisplayName + " is not complete.", Text);
                    return false;
                }
            }
            SaveToConfiguration();
            return true;
        }

        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Configuration (*.xml)|*.xml";
                dialog.FileName = m_Configuration.GetType().Name + ".xml";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    SaveToConfiguration();
                    m_Configuration.GetConfiguration().Save(dialog.FileName);
                }
            }
        }
    }
}
