/*
 * Builds a filter page for RAS session history. InitializeComponent puts the server, user and
 * connection-type combo filters and the logon-without-logoff check box in the left panel. The
 * three minute-valued operator filters and a label go in the right panel. UpdateQueries rebuilds
 * the local condition list and the combo queries from these controls. The session-length handler
 * keeps labelControl2 showing those minutes converted to hours.
 */
namespace ObtaTia.EventReportLibrary.ConfigurationSections
{
    public partial class RasSessionHistorySection : EventReportSectionBase
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary>
        /// Each operator filter takes Int32 values labelled with the unit "Minuta". The string
        /// given to a control's Name is also its resource key in ApplyResources, so renaming one
        /// means renaming its resource entries and its SettingNames constant too.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RasSessionHistorySection));
            ObtaTia.DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings14 = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
            ObtaTia.DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings15 = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
            ObtaTia.DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings16 = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
            this.c_MainSplit = new System.Windows.Forms.SplitContainer();
            this.rgconServer = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.rgconUser = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.rgchkLogonWithoutLogoff = new ObtaTia.ConfigurationItems.CheckBoxConfig();
            this.rgcoConnectionType = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.rgOperatorBytesSent = new ObtaTia.ConfigurationItems.CheckOperatorListConfig();
            this.rgOperatorBytesReceived = new ObtaTia.ConfigurationItems.CheckOperatorListConfig();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.rgOperatorSessionLength = new ObtaTia.ConfigurationItems.CheckOperatorListConfig();
            this.txtSessionUniqueId = new DevExpress.XtraEditors.TextEdit();
            this.c_MainSplit.Panel1.SuspendLayout();
            this.c_MainSplit.Panel2.SuspendLayout();
            this.c_MainSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgconServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgconUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgcoConnectionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSessionUniqueId.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // c_MainSplit
            // 
            this.c_MainSplit.AccessibleDescription = null;
            this.c_MainSplit.AccessibleName = null;
            resources.ApplyResources(this.c_MainSplit, "c_MainSplit");
            this.c_MainSplit.BackgroundImage = null;
            this.c_MainSplit.Font = null;
            this.c_MainSplit.Name = "c_MainSplit";
            // 
            // c_MainSplit.Panel1
            // 
            this.c_MainSplit.Panel1.AccessibleDescription = null;
            this.c_MainSplit.Panel1.AccessibleName = null;
            resources.ApplyResources(this.c_MainSplit.Panel1, "c_MainSplit.Panel1");
            this.c_MainSplit.Panel1.BackgroundImage = null;
            this.c_MainSplit.Panel1.Controls.Add(this.rgconServer);
            this.c_MainSplit.Panel1.Controls.Add(this.rgconUser);
            this.c_MainSplit.Panel1.Controls.Add(this.rgchkLogonWithoutLogoff);
            this.c_MainSplit.Panel1.Controls.Add(this.rgcoConnectionType);
            this.c_MainSplit.Panel1.Font = null;
            // 
            // c_MainSplit.Panel2
            // 
            this.c_MainSplit.Panel2.AccessibleDescription = null;
            this.c_MainSplit.Panel2.AccessibleName = null;
            resources.ApplyResources(this.c_MainSplit.Panel2, "c_MainSplit.Panel2");
            this.c_MainSplit.Panel2.BackgroundImage = null;
            this.c_MainSplit.Panel2.Controls.Add(this.rgOperatorBytesSent);
            this.c_MainSplit.Panel2.Controls.Add(this.rgOperatorBytesReceived);
            this.c_MainSplit.Panel2.Controls.Add(this.labelControl2);
            this.c_MainSplit.Panel2.Controls.Add(this.rgOperatorSessionLength);
            this.c_MainSplit.Panel2.Font = null;
            // 
            // rgconServer
            // 
            this.rgconServer.AccessibleDescription = null;
            this.rgconServer.AccessibleName = null;
            resources.ApplyResources(this.rgconServer, "rgconServer");
            this.rgconServer.BackgroundImage = null;
            this.rgconServer.CheckBox = true;
            this.rgconServer.Checked = false;
            this.rgconServer.ComboBox = true;
            this.rgconServer.ComboBoxItemsSorted = false;
            this.rgconServer.ComboBoxPosition = 106;
            this.rgconServer.ComboBoxSubstringChar = "-";
            this.rgconServer.ComboBoxSubstringItems = false;
            this.rgconServer.ComboBoxSubstringLeftRemove = true;
            databaseConnectionSettings14.ConnectionString = null;
            databaseConnectionSettings14.DatabaseProvider = null;
            this.rgconServer.DatabaseConfiguration = databaseConnectionSettings14;
            this.rgconServer.DisplayMember = "Server";
            this.rgconServer.Grayed = false;
            this.rgconServer.IdValue = null;
            this.rgconServer.MaximumSize = new System.Drawing.Size(500, 200);
            this.rgconServer.Name = "rgconServer";
            this.rgconServer.ParentDisplayName = null;
            this.rgconServer.Query = null;
            this.rgconServer.ReceiveNotifications = true;
            this.rgconServer.SelectedIndex = -1;
            this.rgconServer.SelectedText = "";
            this.rgconServer.SendNotifications = true;
            this.rgconServer.TextEditDisabled = false;
            this.rgconServer.UseInternalValue = false;
            // 
            // rgconUser
            // 
            this.rgconUser.AccessibleDescription = null;
            this.rgconUser.AccessibleName = null;
            resources.ApplyResources(this.rgconUser, "rgconUser");
            this.rgconUser.BackgroundImage = null;
            this.rgconUser.CheckBox = true;
            this.rgconUser.Checked = false;
            this.rgconUser.ComboBox = true;
            this.rgconUser.ComboBoxItemsSorted = false;
            this.rgconUser.ComboBoxPosition = 106;
            this.rgconUser.ComboBoxSubstringChar = "-";
            this.rgconUser.ComboBoxSubstringItems = false;
            this.rgconUser.ComboBoxSubstringLeftRemove = true;
            databaseConnectionSettings15.ConnectionString = null;
            databaseConnectionSettings15.DatabaseProvider = null;
            this.rgconUser.DatabaseConfiguration = databaseConnectionSettings15;
            this.rgconUser.DisplayMember = "User";
            this.rgconUser.Grayed = false;
            this.rgconUser.IdValue = null;
            this.rgconUser.MaximumSize = new System.Drawing.Size(500, 200);
            this.rgconUser.Name = "rgconUser";
            this.rgconUser.ParentDisplayName = null;
            this.rgconUser.Query = null;
            this.rgconUser.ReceiveNotifications = true;
            this.rgconUser.SelectedIndex = -1;
            this.rgconUser.SelectedText = "";
            this.rgconUser.SendNotifications = true;
            this.rgconUser.TextEditDisabled = false;
            this.rgconUser.UseInternalValue = false;
            // 
            // rgchkLogonWithoutLogoff
            // 
            this.rgchkLogonWithoutLogoff.AccessibleDescription = null;
            this.rgchkLogonWithoutLogoff.AccessibleName = null;
            resources.ApplyResources(this.rgchkLogonWithoutLogoff, "rgchkUsePrefix");
            this.rgchkLogonWithoutLogoff.BackgroundImage = null;
            this.rgchkLogonWithoutLogoff.CheckBox = true;
            this.rgchkLogonWithoutLogoff.Checked = false;
            this.rgchkLogonWithoutLogoff.Grayed = false;
            this.rgchkLogonWithoutLogoff.MaximumSize = new System.Drawing.Size(500, 200);
            this.rgchkLogonWithoutLogoff.Name = "rgchkUsePrefix";
            this.rgchkLogonWithoutLogoff.ParentDisplayName = null;
            this.rgchkLogonWithoutLogoff.ReceiveNotifications = false;
            this.rgchkLogonWithoutLogoff.SendNotifications = false;
            // 
            // rgcoConnectionType
            // 
            this.rgcoConnectionType.AccessibleDescription = null;
            this.rgcoConnectionType.AccessibleName = null;
            resources.ApplyResources(this.rgcoConnectionType, "rgcoConnectionType");
            this.rgcoConnectionType.BackgroundImage = null;
            this.rgcoConnectionType.CheckBox = true;
            this.rgcoConnectionType.Checked = false;
            this.rgcoConnectionType.ComboBox = true;
            this.rgcoConnectionType.ComboBoxItemsSorted = false;
            this.rgcoConnectionType.ComboBoxPosition = 106;
            this.rgcoConnectionType.ComboBoxSubstringChar = "-";
            this.rgcoConnectionType.ComboBoxSubstringItems = false;
            this.rgcoConnectionType.ComboBoxSubstringLeftRemove = true;
            databaseConnectionSettings16.ConnectionString = null;
            databaseConnectionSettings16.DatabaseProvider = null;
            this.rgcoConnectionType.DatabaseConfiguration = databaseConnectionSettings16;
            this.rgcoConnectionType.DisplayMember = "Name";
            this.rgcoConnectionType.Grayed = false;
            this.rgcoConnectionType.IdValue = null;
            this.rgcoConnectionType.MaximumSize = new System.Drawing.Size(500, 200);
            this.rgcoConnectionType.Name = "rgcoConnectionType";
            this.rgcoConnectionType.ParentDisplayName = null;
            this.rgcoConnectionType.Query = null;
            this.rgcoConnectionType.ReceiveNotifications = true;
            this.rgcoConnectionType.SelectedIndex = -1;
            this.rgcoConnectionType.SelectedText = "";
            this.rgcoConnectionType.SendNotifications = true;
            this.rgcoConnectionType.TextEditDisabled = false;
            this.rgcoConnectionType.UseInternalValue = false;
            // 
            // rgOperatorBytesSent
            // 
            this.rgOperatorBytesSent.AccessibleDescription = null;
            this.rgOperatorBytesSent.AccessibleName = null;
            resources.ApplyResources(this.rgOperatorBytesSent, "rgOperatorZaman");
            this.rgOperatorBytesSent.BackgroundImage = null;
            this.rgOperatorBytesSent.CheckBox = true;
            this.rgOperatorBytesSent.Checked = false;
            this.rgOperatorBytesSent.ComboBox = false;
            this.rgOperatorBytesSent.ComboBoxPosition = 125;
            this.rgOperatorBytesSent.DefaultUnit = -1;
            this.rgOperatorBytesSent.Grayed = false;
            this.rgOperatorBytesSent.MaximumSize = new System.Drawing.Size(500, 200);
            this.rgOperatorBytesSent.Name = "rgOperatorZaman";
            this.rgOperatorBytesSent.Operator = 0;
            this.rgOperatorBytesSent.ParentDisplayName = null;
            this.rgOperatorBytesSent.ReceiveNotifications = false;
            this.rgOperatorBytesSent.SelectedIndex = -1;
            this.rgOperatorBytesSent.SelectedText = "V";
            this.rgOperatorBytesSent.SendNotifications = false;
            this.rgOperatorBytesSent.TextEditDisabled = false;
            this.rgOperatorBytesSent.Unit = "Minuta";
            this.rgOperatorBytesSent.UnitMode = ObtaTia.DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase.OperatorUnitMode.Label;
            this.rgOperatorBytesSent.UseInternalValue = false;
            this.rgOperatorBytesSent.ValueType = System.TypeCode.Int32;
            // 
            // rgOperatorBytesReceived
            // 
            this.rgOperatorBytesReceived.AccessibleDescription = null;
            this.rgOperatorBytesReceived.AccessibleName = null;
            resources.ApplyResources(this.rgOperatorBytesReceived, "rgOperatorSessionTime");
            this.rgOperatorBytesReceived.BackgroundImage = null;
            this.rgOperatorBytesReceived.CheckBox = true;
            this.rgOperatorBytesReceived.Checked = false;
            this.rgOperatorBytesReceived.ComboBox = false;
            this.rgOperatorBytesReceived.ComboBoxPosition = 125;
            this.rgOperatorBytesReceived.DefaultUnit = -1;
            this.rgOperatorBytesReceived.Grayed = false;
            this.rgOperatorBytesReceived.MaximumSize = new System.Drawing.Size(500, 200);
            this.rgOperatorBytesReceived.Name = "rgOperatorSessionTime";
            this.rgOperatorBytesReceived.Operator = 0;
            this.rgOperatorBytesReceived.ParentDisplayName = null;
            this.rgOperatorBytesReceived.ReceiveNotifications = false;
            this.rgOperatorBytesReceived.SelectedIndex = -1;
            this.rgOperatorBytesReceived.SelectedText = "V";
            this.rgOperatorBytesReceived.SendNotifications = false;
            this.rgOperatorBytesReceived.TextEditDisabled = false;
            this.rgOperatorBytesReceived.Unit = "Minuta";
            this.rgOperatorBytesReceived.UnitMode = ObtaTia.DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase.OperatorUnitMode.Label;
            this.rgOperatorBytesReceived.UseInternalValue = false;
            this.rgOperatorBytesReceived.ValueType = System.TypeCode.Int32;
            // 
            // labelControl2
            // 
            this.labelControl2.AccessibleDescription = null;
            this.labelControl2.AccessibleName = null;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // rgOperatorSessionLength
            // 
            this.rgOperatorSessionLength.AccessibleDescription = null;
            this.rgOperatorSessionLength.AccessibleName = null;
            resources.ApplyResources(this.rgOperatorSessionLength, "rgOperatorStartDate");
            this.rgOperatorSessionLength.BackgroundImage = null;
            this.rgOperatorSessionLength.CheckBox = true;
            this.rgOperatorSessionLength.Checked = false;
            this.rgOperatorSessionLength.ComboBox = false;
            this.rgOperatorSessionLength.ComboBoxPosition = 125;
            this.rgOperatorSessionLength.DefaultUnit = -1;
            this.rgOperatorSessionLength.Grayed = false;
            this.rgOperatorSessionLength.MaximumSize = new System.Drawing.Size(500, 200);
            this.rgOperatorSessionLength.Name = "rgOperatorStartDate";
            this.rgOperatorSessionLength.Operator = 0;
            this.rgOperatorSessionLength.ParentDisplayName = null;
            this.rgOperatorSessionLength.ReceiveNotifications = false;
            this.rgOperatorSessionLength.SelectedIndex = -1;
            this.rgOperatorSessionLength.SelectedText = "V";
            this.rgOperatorSessionLength.SendNotifications = false;
            this.rgOperatorSessionLength.TextEditDisabled = false;
            this.rgOperatorSessionLength.Unit = "Minuta";
            this.rgOperatorSessionLength.UnitMode = ObtaTia.DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase.OperatorUnitMode.Label;
            this.rgOperatorSessionLength.UseInternalValue = false;
            this.rgOperatorSessionLength.ValueType = System.TypeCode.Int32;
            this.rgOperatorSessionLength.OnChanged += new System.EventHandler(this.rgOperatorSessionLength_OnChanged);
            // 
            // txtSessionUniqueId
            // 
            resources.ApplyResources(this.txtSessionUniqueId, "txtSessionUniqueId");
            this.txtSessionUniqueId.BackgroundImage = null;
            this.txtSessionUniqueId.EditValue = null;
            this.txtSessionUniqueId.Name = "txtSessionUniqueId";
            this.txtSessionUniqueId.Properties.AccessibleDescription = null;
            this.txtSessionUniqueId.Properties.AccessibleName = null;
            this.txtSessionUniqueId.Properties.AutoHeight = ((bool)(resources.GetObject("txtSessionUniqueId.Properties.AutoHeight")));
            this.txtSessionUniqueId.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtSessionUniqueId.Properties.Mask.AutoComplete")));
            this.txtSessionUniqueId.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtSessionUniqueId.Properties.Mask.BeepOnError")));
            this.txtSessionUniqueId.Properties.Mask.EditMask = resources.GetString("txtSessionUniqueId.Properties.Mask.EditMask");
            this.txtSessionUniqueId.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtSessionUniqueId.Properties.Mask.IgnoreMaskBlank")));
            this.txtSessionUniqueId.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtSessionUniqueId.Properties.Mask.MaskType")));
            this.txtSessionUniqueId.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtSessionUniqueId.Properties.Mask.PlaceHolder")));
            this.txtSessionUniqueId.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtSessionUniqueId.Properties.Mask.SaveLiteral")));
            this.txtSessionUniqueId.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtSessionUniqueId.Properties.Mask.ShowPlaceHolders")));
            this.txtSessionUniqueId.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtSessionUniqueId.Properties.Mask.UseMaskAsDisplayFormat")));
            // 
            // RasSessionHistorySection
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.c_MainSplit);
            this.Name = "RasSessionHistorySection";
            this.ReceiveNotifications = true;
            this.Load += new System.EventHandler(this.rgOperatorSessionLength_OnChanged);
            this.c_MainSplit.Panel1.ResumeLayout(false);
            this.c_MainSplit.Panel2.ResumeLayout(false);
            this.c_MainSplit.Panel2.PerformLayout();
            this.c_MainSplit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgconServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgconUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgcoConnectionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSessionUniqueId.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private ObtaTia.ConfigurationItems.CheckBoxConfig rgchkLogonWithoutLogoff;
        private System.Windows.Forms.SplitContainer c_MainSplit;
        private ObtaTia.ConfigurationItems.CheckComboConfig rgconUser;
        private ObtaTia.ConfigurationItems.CheckComboConfig rgcoConnectionType;
        private ObtaTia.ConfigurationItems.CheckComboConfig rgconServer;
        private ObtaTia.ConfigurationItems.CheckOperatorListConfig rgOperatorSessionLength;
        private DevExpress.XtraEditors.TextEdit txtSessionUniqueId;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private ObtaTia.ConfigurationItems.CheckOperatorListConfig rgOperatorBytesSent;
        private ObtaTia.ConfigurationItems.CheckOperatorListConfig rgOperatorBytesReceived;

        public RasSessionHistorySection()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The local conditions start anew, then the page's own are added, and finally a query is
        /// generated for each combo filter using its column name.
        /// </summary>
        protected override void UpdateQueries()
        {
            ResetLocalConditions();
            LocalConditions.Add(new ObtaTia.DocumentLibrary.ConfigurationControls.ConfigurationSection.ConditionListItem("SessionUniqueId"));
            // "rgchkUsePrefix" is the Name given to rgchkLogonWithoutLogoff, not a separate
            // control.
            LocalConditions.Add(new ObtaTia.DocumentLibrary.ConfigurationControls.ConfigurationSection.ConditionListItem("rgchkUsePrefix"));
            AddLocalCondition(this.rgcoConnectionType, "rgcoConnectionType");
            AddLocalCondition(this.rgconUser, "rgconUser");
            AddLocalCondition(this.rgconServer, "rgconServer");
            // These are column names ("ConnectionType", "User", "Server"). The AddLocalCondition
            // calls above take control Name strings instead, and the two sets differ, so one can't
            // be used for the other.
            GenerateQuery(this.rgcoConnectionType, "ConnectionType");
            GenerateQuery(this.rgconUser, "User");
            GenerateQuery(this.rgconServer, "Server");
        }

        /// <summary>
        /// Runs both when the section loads and when the session length changes, so labelControl2
        /// shows the hour conversion of the minutes from the first display onward.
        /// </summary>
        private void rgOperatorSessionLength_OnChanged(object sender, System.EventArgs e)
        {
            ConvertMinuteInHour(this.rgOperatorSessionLength, this.labelControl2);
        }
    }
}
