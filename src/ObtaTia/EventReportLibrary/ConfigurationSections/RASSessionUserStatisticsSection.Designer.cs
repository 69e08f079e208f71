namespace ObtaTia.EventReportLibrary.ConfigurationSections
{
    partial class RASSessionUserStatisticsSection
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RASSessionUserStatisticsSection));
            ObtaTia.DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings1 = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
            ObtaTia.DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings2 = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
            ObtaTia.DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings3 = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
            ObtaTia.DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings4 = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
            ObtaTia.DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings5 = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
            this.SplitPanel = new System.Windows.Forms.SplitContainer();
            this.UserIDCheckComboConfigBase1 = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.BytesSentCheckOperatorListConfigBase1 = new ObtaTia.ConfigurationItems.CheckOperatorListConfig();
            this.BytesReceivedCheckOperatorListConfigBase1 = new ObtaTia.ConfigurationItems.CheckOperatorListConfig();
            this.ServerCheckComboConfigBase1 = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.IntervalLengthCheckOperatorListConfigBase1 = new ObtaTia.ConfigurationItems.CheckOperatorListConfig();
            this.PortCheckComboConfigBase1 = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.IntervalCheckComboConfigBase1 = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.GraphCheckComboConfigBase1 = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.SplitPanel.Panel1.SuspendLayout();
            this.SplitPanel.Panel2.SuspendLayout();
            this.SplitPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UserIDCheckComboConfigBase1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServerCheckComboConfigBase1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PortCheckComboConfigBase1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntervalCheckComboConfigBase1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GraphCheckComboConfigBase1)).BeginInit();
            this.SuspendLayout();
            // 
            // SplitPanel
            // 
            this.SplitPanel.AccessibleDescription = null;
            this.SplitPanel.AccessibleName = null;
            resources.ApplyResources(this.SplitPanel, "SplitPanel");
            this.SplitPanel.BackgroundImage = null;
            this.SplitPanel.Font = null;
            this.SplitPanel.Name = "SplitPanel";
            // 
            // SplitPanel.Panel1
            // 
            this.SplitPanel.Panel1.AccessibleDescription = null;
            this.SplitPanel.Panel1.AccessibleName = null;
            resources.ApplyResources(this.SplitPanel.Panel1, "SplitPanel.Panel1");
            this.SplitPanel.Panel1.BackgroundImage = null;
            this.SplitPanel.Panel1.Controls.Add(this.UserIDCheckComboConfigBase1);
            this.SplitPanel.Panel1.Controls.Add(this.BytesSentCheckOperatorListConfigBase1);
            this.SplitPanel.Panel1.Controls.Add(this.BytesReceivedCheckOperatorListConfigBase1);
            this.SplitPanel.Panel1.Controls.Add(this.ServerCheckComboConfigBase1);
            this.SplitPanel.Panel1.Font = null;
            // 
            // SplitPanel.Panel2
            // 
            this.SplitPanel.Panel2.AccessibleDescription = null;
            this.SplitPanel.Panel2.AccessibleName = null;
            resources.ApplyResources(this.SplitPanel.Panel2, "SplitPanel.Panel2");
            this.SplitPanel.Panel2.BackgroundImage = null;
            this.SplitPanel.Panel2.Controls.Add(this.labelControl1);
            this.SplitPanel.Panel2.Controls.Add(this.IntervalLengthCheckOperatorListConfigBase1);
            this.SplitPanel.Panel2.Controls.Add(this.PortCheckComboConfigBase1);
            this.SplitPanel.Panel2.Controls.Add(this.IntervalCheckComboConfigBase1);
            this.SplitPanel.Panel2.Controls.Add(this.GraphCheckComboConfigBase1);
            this.SplitPanel.Panel2.Font = null;
            // 
            // UserIDCheckComboConfigBase1
            // 
            this.UserIDCheckComboConfigBase1.AccessibleDescription = null;
            this.UserIDCheckComboConfigBase1.AccessibleName = null;
            resources.ApplyResources(this.UserIDCheckComboConfigBase1, "UserIDCheckComboConfigBase1");
            this.UserIDCheckComboConfigBase1.BackgroundImage = null;
            this.UserIDCheckComboConfigBase1.CheckBox = true;
            this.UserIDCheckComboConfigBase1.Checked = false;
            this.UserIDCheckComboConfigBase1.ComboBox = true;
            this.UserIDCheckComboConfigBase1.ComboBoxItemsSorted = false;
            this.UserIDCheckComboConfigBase1.ComboBoxPosition = 125;
            this.UserIDCheckComboConfigBase1.ComboBoxSubstringChar = "/";
            this.UserIDCheckComboConfigBase1.ComboBoxSubstringItems = false;
            this.UserIDCheckComboConfigBase1.ComboBoxSubstringLeftRemove = true;
            databaseConnectionSettings1.ConnectionString = null;
            databaseConnectionSettings1.DatabaseProvider = null;
            this.UserIDCheckComboConfigBase1.DatabaseConfiguration = databaseConnectionSettings1;
            this.UserIDCheckComboConfigBase1.DisplayMember = "Name";
            this.UserIDCheckComboConfigBase1.Grayed = false;
            this.UserIDCheckComboConfigBase1.IdValue = null;
            this.UserIDCheckComboConfigBase1.MaximumSize = new System.Drawing.Size(500, 200);
            this.UserIDCheckComboConfigBase1.Name = "UserIDCheckComboConfigBase1";
            this.UserIDCheckComboConfigBase1.ParentDisplayName = null;
            this.UserIDCheckComboConfigBase1.Query = null;
            this.UserIDCheckComboConfigBase1.ReceiveNotifications = true;
            this.UserIDCheckComboConfigBase1.SelectedIndex = -1;
            this.UserIDCheckComboConfigBase1.SelectedText = "";
            this.UserIDCheckComboConfigBase1.SendNotifications = true;
            this.UserIDCheckComboConfigBase1.TextEditDisabled = false;
            this.UserIDCheckComboConfigBase1.UseInternalValue = false;
            // 
            // BytesSentCheckOperatorListConfigBase1
            // 
            this.BytesSentCheckOperatorListConfigBase1.AccessibleDescription = null;
            this.BytesSentCheckOperatorListConfigBase1.AccessibleName = null;
            resources.ApplyResources(this.BytesSentCheckOperatorListConfigBase1, "SessionStartCheckOperatorListConfigBase1");
            this.BytesSentCheckOperatorListConfigBase1.BackgroundImage = null;
            this.BytesSentCheckOperatorListConfigBase1.CheckBox = true;
            this.BytesSentCheckOperatorListConfigBase1.Checked = false;
            this.BytesSentCheckOperatorListConfigBase1.ComboBox = false;
            this.BytesSentCheckOperatorListConfigBase1.ComboBoxPosition = 125;
            this.BytesSentCheckOperatorListConfigBase1.DefaultUnit = -1;
            this.BytesSentCheckOperatorListConfigBase1.Grayed = false;
            this.BytesSentCheckOperatorListConfigBase1.MaximumSize = new System.Drawing.Size(500, 200);
            this.BytesSentCheckOperatorListConfigBase1.Name = "SessionStartCheckOperatorListConfigBase1";
            this.BytesSentCheckOperatorListConfigBase1.Operator = 4;
            this.BytesSentCheckOperatorListConfigBase1.ParentDisplayName = null;
            this.BytesSentCheckOperatorListConfigBase1.ReceiveNotifications = false;
            this.BytesSentCheckOperatorListConfigBase1.SelectedIndex = -1;
            this.BytesSentCheckOperatorListConfigBase1.SelectedText = "";
            this.BytesSentCheckOperatorListConfigBase1.SendNotifications = false;
            this.BytesSentCheckOperatorListConfigBase1.TextEditDisabled = false;
            this.BytesSentCheckOperatorListConfigBase1.Unit = "2";
            this.BytesSentCheckOperatorListConfigBase1.UnitMode = ObtaTia.DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase.OperatorUnitMode.ShowIfUsed;
            this.BytesSentCheckOperatorListConfigBase1.UseInternalValue = false;
            this.BytesSentCheckOperatorListConfigBase1.ValueType = System.TypeCode.Int32;
            // 
            // BytesReceivedCheckOperatorListConfigBase1
            // 
            this.BytesReceivedCheckOperatorListConfigBase1.AccessibleDescription = null;
            this.BytesReceivedCheckOperatorListConfigBase1.AccessibleName = null;
            resources.ApplyResources(this.BytesReceivedCheckOperatorListConfigBase1, "MinimumConnectionCheckOperatorListConfigBase1");
            this.BytesReceivedCheckOperatorListConfigBase1.BackgroundImage = null;
            this.BytesReceivedCheckOperatorListConfigBase1.CheckBox = true;
            this.BytesReceivedCheckOperatorListConfigBase1.Checked = false;
            this.BytesReceivedCheckOperatorListConfigBase1.ComboBox = false;
            this.BytesReceivedCheckOperatorListConfigBase1.ComboBoxPosition = 125;
            this.BytesReceivedCheckOperatorListConfigBase1.DefaultUnit = -1;
            this.BytesReceivedCheckOperatorListConfigBase1.Grayed = false;
            this.BytesReceivedCheckOperatorListConfigBase1.MaximumSize = new System.Drawing.Size(500, 200);
            this.BytesReceivedCheckOperatorListConfigBase1.Name = "MinimumConnectionCheckOperatorListConfigBase1";
            this.BytesReceivedCheckOperatorListConfigBase1.Operator = 4;
            this.BytesReceivedCheckOperatorListConfigBase1.ParentDisplayName = null;
            this.BytesReceivedCheckOperatorListConfigBase1.ReceiveNotifications = false;
            this.BytesReceivedCheckOperatorListConfigBase1.SelectedIndex = -1;
            this.BytesReceivedCheckOperatorListConfigBase1.SelectedText = "";
            this.BytesReceivedCheckOperatorListConfigBase1.SendNotifications = false;
            this.BytesReceivedCheckOperatorListConfigBase1.TextEditDisabled = false;
            this.BytesReceivedCheckOperatorListConfigBase1.Unit = "5";
            this.BytesReceivedCheckOperatorListConfigBase1.UnitMode = ObtaTia.DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase.OperatorUnitMode.ShowIfUsed;
            this.BytesReceivedCheckOperatorListConfigBase1.UseInternalValue = false;
            this.BytesReceivedCheckOperatorListConfigBase1.ValueType = System.TypeCode.Int32;
            // 
            // ServerCheckComboConfigBase1
            // 
            this.ServerCheckComboConfigBase1.AccessibleDescription = null;
            this.ServerCheckComboConfigBase1.AccessibleName = null;
            resources.ApplyResources(this.ServerCheckComboConfigBase1, "CallerStationIDCheckComboConfigBase1");
            this.ServerCheckComboConfigBase1.BackgroundImage = null;
            this.ServerCheckComboConfigBase1.CheckBox = true;
            this.ServerCheckComboConfigBase1.Checked = false;
            this.ServerCheckComboConfigBase1.ComboBox = true;
            this.ServerCheckComboConfigBase1.ComboBoxItemsSorted = false;
            this.ServerCheckComboConfigBase1.ComboBoxPosition = 125;
            this.ServerCheckComboConfigBase1.ComboBoxSubstringChar = "/";
            this.ServerCheckComboConfigBase1.ComboBoxSubstringItems = false;
            this.ServerCheckComboConfigBase1.ComboBoxSubstringLeftRemove = true;
            databaseConnectionSettings2.ConnectionString = null;
            databaseConnectionSettings2.DatabaseProvider = null;
            this.ServerCheckComboConfigBase1.DatabaseConfiguration = databaseConnectionSettings2;
            this.ServerCheckComboConfigBase1.DisplayMember = "Name";
            this.ServerCheckComboConfigBase1.Grayed = false;
            this.ServerCheckComboConfigBase1.IdValue = null;
            this.ServerCheckComboConfigBase1.MaximumSize = new System.Drawing.Size(500, 200);
            this.ServerCheckComboConfigBase1.Name = "CallerStationIDCheckComboConfigBase1";
            this.ServerCheckComboConfigBase1.ParentDisplayName = null;
            this.ServerCheckComboConfigBase1.Query = null;
            this.ServerCheckComboConfigBase1.ReceiveNotifications = true;
            this.ServerCheckComboConfigBase1.SelectedIndex = -1;
            this.ServerCheckComboConfigBase1.SelectedText = "";
            this.ServerCheckComboConfigBase1.SendNotifications = true;
            this.ServerCheckComboConfigBase1.TextEditDisabled = false;
            this.ServerCheckComboConfigBase1.UseInternalValue = false;
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // IntervalLengthCheckOperatorListConfigBase1
            // 
            this.IntervalLengthCheckOperatorListConfigBase1.AccessibleDescription = null;
            this.IntervalLengthCheckOperatorListConfigBase1.AccessibleName = null;
            resources.ApplyResources(this.IntervalLengthCheckOperatorListConfigBase1, "SessionDurationCheckOperatorListConfigBase1");
            this.IntervalLengthCheckOperatorListConfigBase1.BackgroundImage = null;
            this.IntervalLengthCheckOperatorListConfigBase1.CheckBox = false;
            this.IntervalLengthCheckOperatorListConfigBase1.Checked = true;
            this.IntervalLengthCheckOperatorListConfigBase1.ComboBox = false;
            this.IntervalLengthCheckOperatorListConfigBase1.ComboBoxPosition = 115;
            this.IntervalLengthCheckOperatorListConfigBase1.DefaultUnit = -1;
            this.IntervalLengthCheckOperatorListConfigBase1.Grayed = false;
            this.IntervalLengthCheckOperatorListConfigBase1.MaximumSize = new System.Drawing.Size(500, 200);
            this.IntervalLengthCheckOperatorListConfigBase1.Name = "SessionDurationCheckOperatorListConfigBase1";
            this.IntervalLengthCheckOperatorListConfigBase1.Operator = 4;
            this.IntervalLengthCheckOperatorListConfigBase1.ParentDisplayName = null;
            this.IntervalLengthCheckOperatorListConfigBase1.ReceiveNotifications = false;
            this.IntervalLengthCheckOperatorListConfigBase1.SelectedIndex = -1;
            this.IntervalLengthCheckOperatorListConfigBase1.SelectedText = "";
            this.IntervalLengthCheckOperatorListConfigBase1.SendNotifications = false;
            this.IntervalLengthCheckOperatorListConfigBase1.TextEditDisabled = false;
            this.IntervalLengthCheckOperatorListConfigBase1.Unit = "4";
            this.IntervalLengthCheckOperatorListConfigBase1.UnitMode = ObtaTia.DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase.OperatorUnitMode.ShowIfUsed;
            this.IntervalLengthCheckOperatorListConfigBase1.UseInternalValue = false;
            this.IntervalLengthCheckOperatorListConfigBase1.ValueType = System.TypeCode.Int32;
            this.IntervalLengthCheckOperatorListConfigBase1.OnChanged += new System.EventHandler(this.ConvertTime);
            // 
            // PortCheckComboConfigBase1
            // 
            this.PortCheckComboConfigBase1.AccessibleDescription = null;
            this.PortCheckComboConfigBase1.AccessibleName = null;
            resources.ApplyResources(this.PortCheckComboConfigBase1, "IncludeNulled");
            this.PortCheckComboConfigBase1.BackgroundImage = null;
            this.PortCheckComboConfigBase1.CheckBox = true;
            this.PortCheckComboConfigBase1.Checked = false;
            this.PortCheckComboConfigBase1.ComboBox = true;
            this.PortCheckComboConfigBase1.ComboBoxItemsSorted = false;
            this.PortCheckComboConfigBase1.ComboBoxPosition = 115;
            this.PortCheckComboConfigBase1.ComboBoxSubstringChar = "/";
            this.PortCheckComboConfigBase1.ComboBoxSubstringItems = false;
            this.PortCheckComboConfigBase1.ComboBoxSubstringLeftRemove = true;
            databaseConnectionSettings3.ConnectionString = null;
            databaseConnectionSettings3.DatabaseProvider = null;
            this.PortCheckComboConfigBase1.DatabaseConfiguration = databaseConnectionSettings3;
            this.PortCheckComboConfigBase1.DisplayMember = "Name";
            this.PortCheckComboConfigBase1.Grayed = false;
            this.PortCheckComboConfigBase1.IdValue = null;
            this.PortCheckComboConfigBase1.MaximumSize = new System.Drawing.Size(500, 200);
            this.PortCheckComboConfigBase1.Name = "IncludeNulled";
            this.PortCheckComboConfigBase1.ParentDisplayName = null;
            this.PortCheckComboConfigBase1.Query = null;
            this.PortCheckComboConfigBase1.ReceiveNotifications = true;
            this.PortCheckComboConfigBase1.SelectedIndex = -1;
            this.PortCheckComboConfigBase1.SelectedText = "";
            this.PortCheckComboConfigBase1.SendNotifications = true;
            this.PortCheckComboConfigBase1.TextEditDisabled = false;
            this.PortCheckComboConfigBase1.UseInternalValue = false;
            // 
            // IntervalCheckComboConfigBase1
            // 
            this.IntervalCheckComboConfigBase1.AccessibleDescription = null;
            this.IntervalCheckComboConfigBase1.AccessibleName = null;
            resources.ApplyResources(this.IntervalCheckComboConfigBase1, "HideNulledCheckComboConfigBase1");
            this.IntervalCheckComboConfigBase1.BackgroundImage = null;
            this.IntervalCheckComboConfigBase1.CheckBox = true;
            this.IntervalCheckComboConfigBase1.Checked = false;
            this.IntervalCheckComboConfigBase1.ComboBox = true;
            this.IntervalCheckComboConfigBase1.ComboBoxItems.AddRange(new object[] {
            resources.GetString("HideNulledCheckComboConfigBase1.ComboBoxItems"),
            resources.GetString("HideNulledCheckComboConfigBase1.ComboBoxItems1")});
            this.IntervalCheckComboConfigBase1.ComboBoxItemsSorted = false;
            this.IntervalCheckComboConfigBase1.ComboBoxPosition = 115;
            this.IntervalCheckComboConfigBase1.ComboBoxSubstringChar = "/";
            this.IntervalCheckComboConfigBase1.ComboBoxSubstringItems = false;
            this.IntervalCheckComboConfigBase1.ComboBoxSubstringLeftRemove = true;
            databaseConnectionSettings4.ConnectionString = null;
            databaseConnectionSettings4.DatabaseProvider = null;
            this.IntervalCheckComboConfigBase1.DatabaseConfiguration = databaseConnectionSettings4;
            this.IntervalCheckComboConfigBase1.DisplayMember = null;
            this.IntervalCheckComboConfigBase1.Grayed = false;
            this.IntervalCheckComboConfigBase1.IdValue = null;
            this.IntervalCheckComboConfigBase1.MaximumSize = new System.Drawing.Size(500, 200);
            this.IntervalCheckComboConfigBase1.Name = "HideNulledCheckComboConfigBase1";
            this.IntervalCheckComboConfigBase1.ParentDisplayName = null;
            this.IntervalCheckComboConfigBase1.Query = null;
            this.IntervalCheckComboConfigBase1.ReceiveNotifications = false;
            this.IntervalCheckComboConfigBase1.SelectedIndex = 0;
            this.IntervalCheckComboConfigBase1.SelectedText = "Working day";
            this.IntervalCheckComboConfigBase1.SendNotifications = false;
            this.IntervalCheckComboConfigBase1.TextEditDisabled = true;
            this.IntervalCheckComboConfigBase1.UseInternalValue = false;
            this.IntervalCheckComboConfigBase1.OnChanged += new System.EventHandler(this.EnableIntervalLength);
            // 
            // GraphCheckComboConfigBase1
            // 
            this.GraphCheckComboConfigBase1.AccessibleDescription = null;
            this.GraphCheckComboConfigBase1.AccessibleName = null;
            resources.ApplyResources(this.GraphCheckComboConfigBase1, "CalledStationIDCheckComboConfigBase1");
            this.GraphCheckComboConfigBase1.BackgroundImage = null;
            this.GraphCheckComboConfigBase1.CheckBox = false;
            this.GraphCheckComboConfigBase1.Checked = true;
            this.GraphCheckComboConfigBase1.ComboBox = true;
            this.GraphCheckComboConfigBase1.ComboBoxItems.AddRange(new object[] {
            resources.GetString("CalledStationIDCheckComboConfigBase1.ComboBoxItems"),
            resources.GetString("CalledStationIDCheckComboConfigBase1.ComboBoxItems1"),
            resources.GetString("CalledStationIDCheckComboConfigBase1.ComboBoxItems2"),
            resources.GetString("CalledStationIDCheckComboConfigBase1.ComboBoxItems3"),
            resources.GetString("CalledStationIDCheckComboConfigBase1.ComboBoxItems4")});
            this.GraphCheckComboConfigBase1.ComboBoxItemsSorted = false;
            this.GraphCheckComboConfigBase1.ComboBoxPosition = 115;
            this.GraphCheckComboConfigBase1.ComboBoxSubstringChar = "/";
            this.GraphCheckComboConfigBase1.ComboBoxSubstringItems = false;
            this.GraphCheckComboConfigBase1.ComboBoxSubstringLeftRemove = true;
            databaseConnectionSettings5.ConnectionString = null;
            databaseConnectionSettings5.DatabaseProvider = null;
            this.GraphCheckComboConfigBase1.DatabaseConfiguration = databaseConnectionSettings5;
            this.GraphCheckComboConfigBase1.DisplayMember = null;
            this.GraphCheckComboConfigBase1.Grayed = false;
            this.GraphCheckComboConfigBase1.IdValue = null;
            this.GraphCheckComboConfigBase1.MaximumSize = new System.Drawing.Size(500, 200);
            this.GraphCheckComboConfigBase1.Name = "CalledStationIDCheckComboConfigBase1";
            this.GraphCheckComboConfigBase1.ParentDisplayName = null;
            this.GraphCheckComboConfigBase1.Query = null;
            this.GraphCheckComboConfigBase1.ReceiveNotifications = false;
            this.GraphCheckComboConfigBase1.SelectedIndex = 0;
            this.GraphCheckComboConfigBase1.SelectedText = "Session count";
            this.GraphCheckComboConfigBase1.SendNotifications = false;
            this.GraphCheckComboConfigBase1.TextEditDisabled = true;
            this.GraphCheckComboConfigBase1.UseInternalValue = false;
            // 
            // RASSessionUserStatisticsSection
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.SplitPanel);
            this.Name = "RASSessionUserStatisticsSection";
            this.ReceiveNotifications = true;
            this.Load += new System.EventHandler(this.RASSessionUserStatisticsSection_Load);
            this.SplitPanel.Panel1.ResumeLayout(false);
            this.SplitPanel.Panel2.ResumeLayout(false);
            this.SplitPanel.Panel2.PerformLayout();
            this.SplitPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UserIDCheckComboConfigBase1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServerCheckComboConfigBase1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PortCheckComboConfigBase1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntervalCheckComboConfigBase1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GraphCheckComboConfigBase1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.SplitContainer SplitPanel;
        private ObtaTia.ConfigurationItems.CheckComboConfig UserIDCheckComboConfigBase1;
        private ObtaTia.ConfigurationItems.CheckOperatorListConfig BytesSentCheckOperatorListConfigBase1;
        private ObtaTia.ConfigurationItems.CheckOperatorListConfig BytesReceivedCheckOperatorListConfigBase1;
        private ObtaTia.ConfigurationItems.CheckComboConfig ServerCheckComboConfigBase1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private ObtaTia.ConfigurationItems.CheckOperatorListConfig IntervalLengthCheckOperatorListConfigBase1;
        private ObtaTia.ConfigurationItems.CheckComboConfig PortCheckComboConfigBase1;
        private ObtaTia.ConfigurationItems.CheckComboConfig IntervalCheckComboConfigBase1;
        private ObtaTia.ConfigurationItems.CheckComboConfig GraphCheckComboConfigBase1;

    }
}
