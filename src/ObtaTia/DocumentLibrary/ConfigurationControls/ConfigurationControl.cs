using System;
using System.Windows.Forms;
using System.Xml;

namespace ObtaTia.DocumentLibrary.ConfigurationControls
{
    /// <summary>
    /// Base of the configuration pages and of the items they are made of. Each control keeps its
    /// settings under a node of the configuration named after its Name, and takes part in the
    /// change notifications of its page: a control that sends tells the others of its changes, a
    /// control that receives hears them.
    /// </summary>
    public class ConfigurationControl : DevExpress.XtraEditors.XtraUserControl
    {
        protected bool m_Grayed;
        private string m_ParentDisplayName;
        private bool m_SendNotifications;
        private bool m_ReceiveNotifications;

        public virtual event EventHandler OnChanged;

        public bool SendNotifications
        {
            get { return m_SendNotifications; }
            set { m_SendNotifications = value; }
        }

        public bool ReceiveNotifications
        {
            get { return m_ReceiveNotifications; }
            set { m_ReceiveNotifications = value; }
        }

        public virtual bool Grayed
        {
            get { return m_Grayed; }
            set { m_Grayed = value; }
        }

        /// <summary>
        /// The display name of the page that holds this control.
        /// </summary>
        public virtual string ParentDisplayName
        {
            get { return m_ParentDisplayName; }
            set { m_ParentDisplayName = value; }
        }

        public virtual void LoadConfig(XmlNode xmlConfiguration)
        {
        }

        public virtual void SaveConfig(XmlNode xmlConfiguration)
        {
        }

        /// <summary>
        /// Called for every notification that another control sends.
        /// </summary>
        public virtual void ReceiveChangeNotification(string SourceItem, ConfigurationControl configControl, object param)
        {
        }

        /// <summary>
        /// This control's node under the given node, or null when there is none. A Name that is no
        /// XML name (a hidden name's placeholder) is written encoded.
        /// </summary>
        protected XmlNode GetMyNode(XmlNode xmlConfiguration)
        {
            return xmlConfiguration == null ? null : xmlConfiguration.SelectSingleNode(XmlConvert.EncodeLocalName(Name));
        }

        protected XmlNode GetCreateMyNode(XmlNode xmlConfiguration)
        {
            XmlNode myNode = GetMyNode(xmlConfiguration);
            if (myNode == null)
            {
                XmlDocument document = xmlConfiguration.OwnerDocument ?? (XmlDocument)xmlConfiguration;
                myNode = xmlConfiguration.AppendChild(document.CreateElement(XmlConvert.EncodeLocalName(Name)));
            }
            return myNode;
        }

        protected void TriggerChangeNotification()
        {
            TriggerChangeNotification(Name, this);
        }

        /// <summary>
        /// Raises OnChanged and, for a control that sends, hands the notification to its page,
        /// which passes it to every control that receives.
        /// </summary>
        protected void TriggerChangeNotification(string sourceItem, object param)
        {
            EventHandler changed = OnChanged;
            if (changed != null)
            {
                changed(this, EventArgs.Empty);
            }

            if (SendNotifications)
            {
                ConfigurationSection page = this as ConfigurationSection;
                for (Control control = Parent; page == null && control != null; control = control.Parent)
                {
                    page = control as ConfigurationSection;
                }
                if (page != null)
                {
                    page.SendChangeNotification(sourceItem, this, param);
                }
            }
        }
    }
}
