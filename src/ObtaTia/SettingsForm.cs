using System.Windows.Forms;
using System.Xml;
using ObtaTia.DocumentConfigurations.ConfigurationSections;
using ObtaTia.DocumentLibrary;

namespace ObtaTia
{
    /// <summary>
    /// The program's settings dialog: the e-mail settings page, loaded from the program's
    /// settings; OK saves the page back into them.
    /// </summary>
    public class SettingsForm : DialogFormBase
    {
        private readonly EmailSettingsSection emailSettingsPage;
        private readonly XmlDocument m_Settings;

        public SettingsForm()
        {
            Text = "Settings";
            emailSettingsPage = new EmailSettingsSection();
            emailSettingsPage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            emailSettingsPage.SetBounds(8, 8, ClientSize.Width - 16, ClientSize.Height - 52);
            Controls.Add(emailSettingsPage);
            m_Settings = ProgramSettings.Load();
            emailSettingsPage.LoadConfig(m_Settings.DocumentElement);
        }

        /// <summary>
        /// Writes the page into the program's settings and saves them.
        /// </summary>
        public void SaveSettings()
        {
            emailSettingsPage.SaveConfig(m_Settings.DocumentElement);
            ProgramSettings.Save(m_Settings);
        }

        protected override bool ValidateData()
        {
            SaveSettings();
            return true;
        }
    }
}
