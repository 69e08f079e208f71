/*
 * Wraps a DatabaseSettingsControl as a configuration page and stores its provider and connection
 * string in the section's node. The current settings are sent as a change notification tagged with
 * SqlGenerator.ChangeNotificationSourceTypeName after each load and on each SettingsChanged from
 * the control. Because of this, the other pages receive the settings even when the saved node is
 * missing.
 */
using System;
using System.Xml;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.ConfigurationControls;
using ObtaTia.DocumentLibrary.DatabaseHelper;

namespace ObtaTia.DocumentConfigurations.ConfigurationSections
{
    /// <summary>
    /// The Database page: the provider and connection string the report reads. It tells the
    /// other pages of the dialog its settings when it loads and whenever they change.
    /// </summary>
    public class DatabaseSection : ConfigurationSection
    {
        private readonly DatabaseSettingsControl settingsControl;

        /// <summary>
        /// The database profile of the report.
        /// </summary>
        public readonly string Profile;

        public DatabaseSection(string profile)
        {
            Profile = profile;
            Name = "DatabaseSection";
            SendNotifications = true;
            settingsControl = new DatabaseSettingsControl();
            settingsControl.Location = new System.Drawing.Point(8, 8);
            settingsControl.SettingsChanged += new EventHandler(settingsControl_SettingsChanged);
            Controls.Add(settingsControl);
        }

        public DatabaseConnectionSettings DatabaseSettings
        {
            get { return settingsControl.DatabaseSettings; }
            set { settingsControl.DatabaseSettings = value; }
        }

        public override void LoadConfig(XmlNode xmlConfiguration)
        {
            XmlNode myNode = GetMyNode(xmlConfiguration);
            if (myNode != null)
            {
                // A missing connection string reads as empty, and a missing provider reads as the
                // SQL Server provider.
                DatabaseSettings = new DatabaseConnectionSettings(
                    XmlDataHelper.ReadString(myNode, "ConnectionString", string.Empty),
                    XmlDataHelper.ReadString(myNode, "DatabaseProvider", DatabaseSettingsControl.SqlServerProvider));
            }
            // Placed outside the null check, so the settings are broadcast even when nothing was
            // loaded.
            NotifySettings();
        }

        public override void SaveConfig(XmlNode xmlConfiguration)
        {
            XmlNode myNode = GetCreateMyNode(xmlConfiguration);
            // The getter builds a new settings object from the editors on each call, so it is read
            // once here for both writes.
            DatabaseConnectionSettings settings = DatabaseSettings;
            XmlDataHelper.WriteString(myNode, "ConnectionString", settings.ConnectionString);
            XmlDataHelper.WriteString(myNode, "DatabaseProvider", settings.DatabaseProvider);
        }

        private void settingsControl_SettingsChanged(object sender, EventArgs e)
        {
            // Fires when the provider changes or the connection string editor is left.
            NotifySettings();
        }

        private void NotifySettings()
        {
            TriggerChangeNotification(SqlGenerator.ChangeNotificationSourceTypeName, DatabaseSettings);
        }
    }
}
