namespace ObtaTia.EventReportLibrary.ConfigurationSections
{
    /// <summary>
    /// Settings section that filters session history by server, user, connection type and
    /// minute-based limits.
    /// </summary>
    public partial class RasSessionHistorySection : EventReportSectionBase
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The components container is released only on explicit disposal, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RasSessionHistorySection));
            ObtaTia.DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings14 = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
            ObtaTia.DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings15 = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
            ObtaTia.DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings16 = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
            this.c_MainSplit = new System.Windows.Forms.SplitContainer();
            this.rgconServer = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.rgconUser = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.rgchkUsePrefix = new ObtaTia.ConfigurationItems.CheckBoxConfig();
            this.rgcoConnectionType = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.rgOperatorZaman = new ObtaTia.ConfigurationItems.CheckOperatorListConfig();
            this.rgOperatorSessionTime = new ObtaTia.ConfigurationItems.CheckOperatorListConfig();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.rgOperatorStartDate = new ObtaTia.ConfigurationItems.CheckOperatorListConfig();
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
            this.c_MainSplit.Panel1.Controls.Add(this.rgchkUsePrefix);
            this.c_MainSplit.Panel1.Controls.Add(this.rgcoConnectionType);
            this.c_MainSplit.Panel1.Font = null;
            // 
            // c_MainSplit.Panel2
            // 
            this.c_MainSplit.Panel2.AccessibleDescription = null;
            this.c_MainSplit.Panel2.AccessibleName = null;
            resources.ApplyResources(this.c_MainSplit.Panel2, "c_MainSplit.Panel2");
            this.c_MainSplit.Panel2.BackgroundImage = null;
            this.c_MainSplit.Panel2.Controls.Add(this.rgOperatorZaman);
            this.c_MainSplit.Panel2.Controls.Add(this.rgOperatorSessionTime);
            this.c_MainSplit.Panel2.Controls.Add(this.labelControl2);
            this.c_MainSplit.Panel2.Controls.Add(this.rgOperatorStartDate);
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
            // rgchkUsePrefix
            // 
            this.rgchkUsePrefix.AccessibleDescription = null;
            this.rgchkUsePrefix.AccessibleName = null;
            resources.ApplyResources(this.rgchkUsePrefix, "rgchkUsePrefix");
            this.rgchkUsePrefix.BackgroundImage = null;
            this.rgchkUsePrefix.CheckBox = true;
            this.rgchkUsePrefix.Checked = false;
            this.rgchkUsePrefix.Grayed = false;
            this.rgchkUsePrefix.MaximumSize = new System.Drawing.Size(500, 200);
            this.rgchkUsePrefix.Name = "rgchkUsePrefix";
            this.rgchkUsePrefix.ParentDisplayName = null;
            this.rgchkUsePrefix.ReceiveNotifications = false;
            this.rgchkUsePrefix.SendNotifications = false;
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
            // rgOperatorZaman
            // 
            this.rgOperatorZaman.AccessibleDescription = null;
            this.rgOperatorZaman.AccessibleName = null;
            resources.ApplyResources(this.rgOperatorZaman, "rgOperatorZaman");
            this.rgOperatorZaman.BackgroundImage = null;
            this.rgOperatorZaman.CheckBox = true;
            this.rgOperatorZaman.Checked = false;
            this.rgOperatorZaman.ComboBox = false;
            this.rgOperatorZaman.ComboBoxPosition = 125;
            this.rgOperatorZaman.DefaultUnit = -1;
            this.rgOperatorZaman.Grayed = false;
            this.rgOperatorZaman.MaximumSize = new System.Drawing.Size(500, 200);
            this.rgOperatorZaman.Name = "rgOperatorZaman";
            this.rgOperatorZaman.Operator = 0;
            this.rgOperatorZaman.ParentDisplayName = null;
            this.rgOperatorZaman.ReceiveNotifications = false;
            this.rgOperatorZaman.SelectedIndex = -1;
            this.rgOperatorZaman.SelectedText = "V";
            this.rgOperatorZaman.SendNotifications = false;
            this.rgOperatorZaman.TextEditDisabled = false;
            this.rgOperatorZaman.Unit = "Minuta";
            this.rgOperatorZaman.UnitMode = ObtaTia.DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase.OperatorUnitMode.Label;
            this.rgOperatorZaman.UseInternalValue = false;
            this.rgOperatorZaman.ValueType = System.TypeCode.Int32;
            // 
            // rgOperatorSessionTime
            // 
            this.rgOperatorSessionTime.AccessibleDescription = null;
            this.rgOperatorSessionTime.AccessibleName = null;
            resources.ApplyResources(this.rgOperatorSessionTime, "rgOperatorSessionTime");
            this.rgOperatorSessionTime.BackgroundImage = null;
            this.rgOperatorSessionTime.CheckBox = true;
            this.rgOperatorSessionTime.Checked = false;
            this.rgOperatorSessionTime.ComboBox = false;
            this.rgOperatorSessionTime.ComboBoxPosition = 125;
            this.rgOperatorSessionTime.DefaultUnit = -1;
            this.rgOperatorSessionTime.Grayed = false;
            this.rgOperatorSessionTime.MaximumSize = new System.Drawing.Size(500, 200);
            this.rgOperatorSessionTime.Name = "rgOperatorSessionTime";
            this.rgOperatorSessionTime.Operator = 0;
            this.rgOperatorSessionTime.ParentDisplayName = null;
            this.rgOperatorSessionTime.ReceiveNotifications = false;
            this.rgOperatorSessionTime.SelectedIndex = -1;
            this.rgOperatorSessionTime.SelectedText = "V";
            this.rgOperatorSessionTime.SendNotifications = false;
            this.rgOperatorSessionTime.TextEditDisabled = false;
            this.rgOperatorSessionTime.Unit = "Minuta";
            this.rgOperatorSessionTime.UnitMode = ObtaTia.DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase.OperatorUnitMode.Label;
            this.rgOperatorSessionTime.UseInternalValue = false;
            this.rgOperatorSessionTime.ValueType = System.TypeCode.Int32;
            // 
            // labelControl2
            // 
            this.labelControl2.AccessibleDescription = null;
            this.labelControl2.AccessibleName = null;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // rgOperatorStartDate
            // 
            this.rgOperatorStartDate.AccessibleDescription = null;
            this.rgOperatorStartDate.AccessibleName = null;
            resources.ApplyResources(this.rgOperatorStartDate, "rgOperatorStartDate");
            this.rgOperatorStartDate.BackgroundImage = null;
            this.rgOperatorStartDate.CheckBox = true;
            this.rgOperatorStartDate.Checked = false;
            this.rgOperatorStartDate.ComboBox = false;
            this.rgOperatorStartDate.ComboBoxPosition = 125;
            this.rgOperatorStartDate.DefaultUnit = -1;
            this.rgOperatorStartDate.Grayed = false;
            this.rgOperatorStartDate.MaximumSize = new System.Drawing.Size(500, 200);
            this.rgOperatorStartDate.Name = "rgOperatorStartDate";
            this.rgOperatorStartDate.Operator = 0;
            this.rgOperatorStartDate.ParentDisplayName = null;
            this.rgOperatorStartDate.ReceiveNotifications = false;
            this.rgOperatorStartDate.SelectedIndex = -1;
            this.rgOperatorStartDate.SelectedText = "V";
            this.rgOperatorStartDate.SendNotifications = false;
            this.rgOperatorStartDate.TextEditDisabled = false;
            this.rgOperatorStartDate.Unit = "Minuta";
            this.rgOperatorStartDate.UnitMode = ObtaTia.DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase.OperatorUnitMode.Label;
            this.rgOperatorStartDate.UseInternalValue = false;
            this.rgOperatorStartDate.ValueType = System.TypeCode.Int32;
            this.rgOperatorStartDate.OnChanged += new System.EventHandler(this.rgOperatorStartDate_OnChanged);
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
            this.Load += new System.EventHandler(this.rgOperatorStartDate_OnChanged);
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

        private ObtaTia.ConfigurationItems.CheckBoxConfig rgchkUsePrefix;
        private System.Windows.Forms.SplitContainer c_MainSplit;
        private ObtaTia.ConfigurationItems.CheckComboConfig rgconUser;
        private ObtaTia.ConfigurationItems.CheckComboConfig rgcoConnectionType;
        private ObtaTia.ConfigurationItems.CheckComboConfig rgconServer;
        private ObtaTia.ConfigurationItems.CheckOperatorListConfig rgOperatorStartDate;
        private DevExpress.XtraEditors.TextEdit txtSessionUniqueId;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private ObtaTia.ConfigurationItems.CheckOperatorListConfig rgOperatorZaman;
        private ObtaTia.ConfigurationItems.CheckOperatorListConfig rgOperatorSessionTime;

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
            // These two conditions are added by name only, without a control, unlike the three
            // combo filters below.
            LocalConditions.Add(new ObtaTia.DocumentLibrary.ConfigurationControls.ConfigurationSection.ConditionListItem("SessionUniqueId"));
            LocalConditions.Add(new ObtaTia.DocumentLibrary.ConfigurationControls.ConfigurationSection.ConditionListItem("rgchkUsePrefix"));
            AddLocalCondition(this.rgcoConnectionType, "rgcoConnectionType");
            AddLocalCondition(this.rgconUser, "rgconUser");
            AddLocalCondition(this.rgconServer, "rgconServer");
            GenerateQuery(this.rgcoConnectionType, "ConnectionType");
            GenerateQuery(this.rgconUser, "User");
            GenerateQuery(this.rgconServer, "Server");
        }

        /// <summary>
        /// Runs both when the section loads and when the start-time value changes, so labelControl2
        /// shows the hour conversion of the minutes from the first display onward.
        /// </summary>
        private void rgOperatorStartDate_OnChanged(object sender, System.EventArgs e)
        {
            ConvertMinuteInHour(this.rgOperatorStartDate, this.labelControl2);
        }
    }
}
