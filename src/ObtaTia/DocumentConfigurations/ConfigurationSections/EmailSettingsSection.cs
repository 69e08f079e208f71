/*
 * Builds a panel of three CheckValueConfig entries, with the port typed Int32 and the server and
 * user name typed String, each laid out from the class's resources; the panel starts not ready.
 */
namespace ObtaTia.DocumentConfigurations.ConfigurationSections
{
	/// <summary>
	/// Hosts the server, port and user name entries laid out from resources.
	/// </summary>
	public class EmailSettingsSection : DocumentLibrary.ConfigurationControls.ConfigurationSection
	{
		private System.ComponentModel.IContainer components;

        public EmailSettingsSection()
        {
            InitializeComponent();
            // Starts not ready; the base ConfigurationSection owns what _IsReady gates.
            this._IsReady = false;
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not from the finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Component Designer generated code

        /// <summary>
        /// Each item gets its resource values before the explicit settings that follow, so those
        /// later settings override the resources; layout stays suspended until all three items are
        /// added.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmailSettingsSection));
            this.port_number = new ObtaTia.ConfigurationItems.CheckValueConfig();
            this.server = new ObtaTia.ConfigurationItems.CheckValueConfig();
            this.username = new ObtaTia.ConfigurationItems.CheckValueConfig();
            this.SuspendLayout();
            // 
            // port_number
            // 
            this.port_number.CheckBox = false;
            resources.ApplyResources(this.port_number, "port_number");
            this.port_number.Checked = true;
            this.port_number.ComboBox = true;
            this.port_number.ComboBoxPosition = 80;
            this.port_number.Grayed = false;
            this.port_number.MaximumSize = new System.Drawing.Size(500, 200);
            this.port_number.MultiLine = false;
            this.port_number.Name = "port_number";
            this.port_number.ParentDisplayName = null;
            this.port_number.ReceiveNotifications = false;
            this.port_number.SendNotifications = false;
            this.port_number.TextValue = "";
            this.port_number.UseInternalValue = false;
            this.port_number.ValueTip = null;
            this.port_number.ValueType = global::System.TypeCode.Int32;
            // 
            // server
            // 
            this.server.CheckBox = false;
            resources.ApplyResources(this.server, "server");
            this.server.Checked = true;
            this.server.ComboBox = true;
            this.server.ComboBoxPosition = 80;
            this.server.Grayed = false;
            this.server.MaximumSize = new System.Drawing.Size(500, 200);
            this.server.MultiLine = false;
            this.server.Name = "server";
            this.server.ParentDisplayName = null;
            this.server.ReceiveNotifications = false;
            this.server.SendNotifications = false;
            this.server.TextValue = "smtp.google.com";
            this.server.UseInternalValue = false;
            this.server.ValueTip = null;
            this.server.ValueType = global::System.TypeCode.String;
            // 
            // username
            // 
            this.username.CheckBox = false;
            resources.ApplyResources(this.username, "username");
            this.username.Checked = true;
            this.username.ComboBox = true;
            this.username.ComboBoxPosition = 80;
            this.username.Grayed = false;
            this.username.MaximumSize = new System.Drawing.Size(500, 200);
            this.username.MultiLine = false;
            this.username.Name = "username";
            this.username.ParentDisplayName = null;
            this.username.ReceiveNotifications = false;
            this.username.SendNotifications = false;
            this.username.TextValue = "";
            this.username.UseInternalValue = false;
            this.username.ValueTip = null;
            this.username.ValueType = global::System.TypeCode.String;
            // 
            // EmailSettingsSection
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.username);
            this.Controls.Add(this.server);
            this.Controls.Add(this.port_number);
            this.Name = "EmailSettingsSection";
            this.ResumeLayout(false);
        }

		#endregion

        private ObtaTia.ConfigurationItems.CheckValueConfig port_number;
        private ObtaTia.ConfigurationItems.CheckValueConfig server;
        private ObtaTia.ConfigurationItems.CheckValueConfig username;
    }
}
