using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace ObtaTia.DocumentLibrary.ConfigurationControls
{
    /// <summary>
    /// A page of a configuration dialog. It keeps the settings of its items under its own node, and
    /// passes the change notifications of its items to the pages of its dialog.
    /// </summary>
    public class ConfigurationSection : ConfigurationControl
    {
        /// <summary>
        /// One condition of the page's local conditions, a piece of SQL.
        /// </summary>
        public class ConditionListItem
        {
            public string Condition;

            public ConditionListItem(string condition)
            {
                Condition = condition;
            }

            public override string ToString()
            {
                return Condition;
            }
        }

        protected bool _IsReady = true;
        private List<ConditionListItem> m_LocalConditions = new List<ConditionListItem>();
        private bool m_Notifying;

        /// <summary>
        /// The pages of the dialog that holds this page; null while the page stands alone, and the
        /// page then hears only its own notifications.
        /// </summary>
        public IList<ConfigurationSection> DialogPages;

        public ConfigurationSection()
        {
            ReceiveNotifications = true;
        }

        public List<ConditionListItem> LocalConditions
        {
            get { return m_LocalConditions; }
        }

        /// <summary>
        /// False while the page lacks what the configuration needs; the dialog's OK waits for it.
        /// </summary>
        public bool IsReady
        {
            get { return _IsReady; }
            set { _IsReady = value; }
        }

        /// <summary>
        /// The items of this page, in the order they stand in its controls, not those of pages
        /// nested in it.
        /// </summary>
        public List<ConfigurationControl> Items
        {
            get
            {
                List<ConfigurationControl> items = new List<ConfigurationControl>();
                AddItems(this, items);
                return items;
            }
        }

        private static void AddItems(Control parent, List<ConfigurationControl> items)
        {
            foreach (Control control in parent.Controls)
            {
                ConfigurationControl item = control as ConfigurationControl;
                if (item != null && !(item is ConfigurationSection))
                {
                    items.Add(item);
                }
                else if (item == null)
                {
                    AddItems(control, items);
                }
            }
        }

        public override void LoadConfig(XmlNode xmlConfiguration)
        {
            XmlNode myNode;
            LoadConfig(xmlConfiguration, out myNode);
        }

        /// <summary>
        /// Loads the items from this page's node; with no saved node they keep their values.
        /// </summary>
        public void LoadConfig(XmlNode xmlConfiguration, out XmlNode informationNode)
        {
            informationNode = GetMyNode(xmlConfiguration);
            if (informationNode != null)
            {
                foreach (ConfigurationControl item in Items)
                {
                    item.LoadConfig(informationNode);
                }
            }
        }

        public override void SaveConfig(XmlNode xmlConfiguration)
        {
            XmlNode myNode;
            SaveConfig(xmlConfiguration, out myNode);
        }

        public void SaveConfig(XmlNode xmlConfiguration, out XmlNode informationNode)
        {
            informationNode = GetCreateMyNode(xmlConfiguration);
            foreach (ConfigurationControl item in Items)
            {
                item.SaveConfig(informationNode);
            }
        }

        /// <summary>
        /// Passes a notification to every page of the dialog, or to this page alone. A notification
        /// sent while one is being passed on is dropped, so that pages that answer a change with
        /// changes of their own do not loop.
        /// </summary>
        public void SendChangeNotification(string sourceItem, ConfigurationControl configControl, object param)
        {
            IList<ConfigurationSection> pages = DialogPages ?? new ConfigurationSection[] { this };
            foreach (ConfigurationSection page in pages)
            {
                if (page.m_Notifying)
                {
                    return;
                }
            }

            foreach (ConfigurationSection page in pages)
            {
                page.m_Notifying = true;
            }
            try
            {
                foreach (ConfigurationSection page in pages)
                {
                    if (page.ReceiveNotifications)
                    {
                        page.ReceiveChangeNotification(sourceItem, configControl, param);
                    }
                }
            }
            finally
            {
                foreach (ConfigurationSection page in pages)
                {
                    page.m_Notifying = false;
                }
            }
        }

        /// <summary>
        /// Passes the notification on to the items of this page that receive, but the one that
        /// sent it.
        /// </summary>
        public override void ReceiveChangeNotification(string SourceItem, ConfigurationControl configControl, object param)
        {
            foreach (ConfigurationControl item in Items)
            {
                if (item.ReceiveNotifications && item != configControl)
                {
                    item.ReceiveChangeNotification(SourceItem, configControl, param);
                }
            }
        }
    }
}
