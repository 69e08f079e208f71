/*
 * Lets the user pick an ADO.NET provider invariant name and type a connection string, and hands
 * both out as a new DatabaseConnectionSettings. SettingsChanged is raised when the provider value
 * changes and when the connection string editor loses focus. The starting values are set before
 * either handler is attached.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ObtaTia.DocumentLibrary;

namespace ObtaTia.DocumentConfigurations.ConfigurationSections
{
    /// <summary>
    /// The choice of a database: the ADO.NET provider, among those registered, and the
    /// connection string.
    /// </summary>
    public class DatabaseSettingsControl : XtraUserControl
    {
        /// <summary>
        /// The provider a configuration uses until one is chosen.
        /// </summary>
        public const string SqlServerProvider = "System.Data.SqlClient";

        private readonly ComboBoxEdit providerEdit;
        private readonly TextEdit connectionStringEdit;

        public event EventHandler SettingsChanged;

        public DatabaseSettingsControl()
        {
            LabelControl providerLabel = new LabelControl();
            providerLabel.Text = "Provider:";
            providerLabel.Location = new System.Drawing.Point(8, 12);
            providerEdit = new ComboBoxEdit();
            providerEdit.Name = "providerEdit";
            providerEdit.SetBounds(120, 8, 360, 20);
            // The list holds the InvariantName column of each factory that DbProviderFactories
            // reports as registered.
            foreach (DataRow row in DbProviderFactories.GetFactoryClasses().Rows)
            {
                providerEdit.Properties.Items.Add(row["InvariantName"]);
            }
            LabelControl connectionStringLabel = new LabelControl();
            connectionStringLabel.Text = "Connection string:";
            connectionStringLabel.Location = new System.Drawing.Point(8, 42);
            connectionStringEdit = new TextEdit();
            connectionStringEdit.Name = "connectionStringEdit";
            connectionStringEdit.SetBounds(120, 38, 360, 20);
            Controls.Add(providerLabel);
            Controls.Add(providerEdit);
            Controls.Add(connectionStringLabel);
            Controls.Add(connectionStringEdit);
            Size = new System.Drawing.Size(500, 70);
            // Set before the handlers below are attached, so the starting values raise no
            // SettingsChanged.
            DatabaseSettings = new DatabaseConnectionSettings(string.Empty, SqlServerProvider);
            providerEdit.EditValueChanged += new EventHandler(OnSettingsChanged);
            // The connection string is told once it is typed, not at each key.
            connectionStringEdit.Leave += new EventHandler(OnSettingsChanged);
        }

        public DatabaseConnectionSettings DatabaseSettings
        {
            // Reads the Text of both editors, so a provider typed instead of picked is returned as
            // it stands.
            get { return new DatabaseConnectionSettings(connectionStringEdit.Text, providerEdit.Text); }
            set
            {
                // The provider comes first, and its EditValueChanged can raise SettingsChanged
                // before the connection string is set.
                providerEdit.EditValue = value.DatabaseProvider;
                connectionStringEdit.EditValue = value.ConnectionString;
            }
        }

        private void OnSettingsChanged(object sender, EventArgs e)
        {
            // With no subscriber, the change is dropped.
            if (SettingsChanged != null)
            {
                SettingsChanged(this, EventArgs.Empty);
            }
        }
    }
}
