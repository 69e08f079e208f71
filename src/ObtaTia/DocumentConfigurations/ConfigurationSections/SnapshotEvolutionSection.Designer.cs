namespace ObtaTia.DocumentConfigurations.ConfigurationSections
{
    partial class SnapshotEvolutionSection
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SnapshotEvolutionSection));
			ObtaTia.DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings1 = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
			ObtaTia.DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings2 = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
			this.listSavedSnapshots = new DevExpress.XtraEditors.ListBoxControl();
			this.btGetSnapshots = new DevExpress.XtraEditors.SimpleButton();
			this.btDelete = new DevExpress.XtraEditors.SimpleButton();
			this.btDeleteAll = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.comboAvailableSnapshots = new ObtaTia.ConfigurationItems.CheckComboConfig();
			this.comboSnapshotPeriod = new ObtaTia.ConfigurationItems.CheckComboConfig();
			((System.ComponentModel.ISupportInitialize)(this.listSavedSnapshots)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboAvailableSnapshots)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSnapshotPeriod)).BeginInit();
			this.SuspendLayout();
			// 
			// listSavedSnapshots
			// 
			resources.ApplyResources(this.listSavedSnapshots, "listSavedSnapshots");
			this.listSavedSnapshots.MultiColumn = true;
			this.listSavedSnapshots.Name = "listSavedSnapshots";
			this.listSavedSnapshots.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listSavedSnapshots.SortOrder = System.Windows.Forms.SortOrder.Ascending;
			this.listSavedSnapshots.SelectedIndexChanged += new System.EventHandler(this.ListSnapshotsChange);
			// 
			// btGetSnapshots
			// 
			resources.ApplyResources(this.btGetSnapshots, "btGetSnapshots");
			this.btGetSnapshots.Name = "btGetSnapshots";
			this.btGetSnapshots.Click += new System.EventHandler(this.btGetSnapshots_Click);
			// 
			// btDelete
			// 
			resources.ApplyResources(this.btDelete, "btDelete");
			this.btDelete.Name = "btDelete";
			this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
			// 
			// btDeleteAll
			// 
			resources.ApplyResources(this.btDeleteAll, "btDeleteAll");
			this.btDeleteAll.Name = "btDeleteAll";
			this.btDeleteAll.Click += new System.EventHandler(this.btDeleteAll_Click);
			// 
			// labelControl2
			// 
			resources.ApplyResources(this.labelControl2, "labelControl2");
			this.labelControl2.Name = "labelControl2";
			// 
			// comboAvailableSnapshots
			// 
			this.comboAvailableSnapshots.CheckBox = false;
			resources.ApplyResources(this.comboAvailableSnapshots, "comboAvailableSnapshots");
			this.comboAvailableSnapshots.Checked = true;
			this.comboAvailableSnapshots.ComboBox = false;
			this.comboAvailableSnapshots.ComboBoxItemsSorted = false;
			this.comboAvailableSnapshots.ComboBoxSubstringChar = "^";
			this.comboAvailableSnapshots.ComboBoxSubstringItems = false;
			this.comboAvailableSnapshots.ComboBoxSubstringLeftRemove = true;
			databaseConnectionSettings1.ConnectionString = null;
			databaseConnectionSettings1.DatabaseProvider = null;
			this.comboAvailableSnapshots.DatabaseConfiguration = databaseConnectionSettings1;
			this.comboAvailableSnapshots.DisplayMember = null;
			this.comboAvailableSnapshots.Grayed = false;
			this.comboAvailableSnapshots.IdValue = null;
			this.comboAvailableSnapshots.MaximumSize = new System.Drawing.Size(500, 200);
			this.comboAvailableSnapshots.Name = "comboAvailableSnapshots";
			this.comboAvailableSnapshots.ParentDisplayName = null;
			this.comboAvailableSnapshots.Query = null;
			this.comboAvailableSnapshots.ReceiveNotifications = false;
			this.comboAvailableSnapshots.SelectedIndex = -1;
			this.comboAvailableSnapshots.SelectedText = "";
			this.comboAvailableSnapshots.SendNotifications = false;
			this.comboAvailableSnapshots.TextEditDisabled = false;
			this.comboAvailableSnapshots.UseInternalValue = false;
			this.comboAvailableSnapshots.OnChanged += new System.EventHandler(this.SnapshotPeriodChange);
			// 
			// comboSnapshotPeriod
			// 
			this.comboSnapshotPeriod.CheckBox = false;
			resources.ApplyResources(this.comboSnapshotPeriod, "comboSnapshotPeriod");
			this.comboSnapshotPeriod.Checked = true;
			this.comboSnapshotPeriod.ComboBox = true;
			this.comboSnapshotPeriod.ComboBoxItems.AddRange(new object[] {
            resources.GetString("comboSnapshotPeriod.ComboBoxItems"),
            resources.GetString("comboSnapshotPeriod.ComboBoxItems1"),
            resources.GetString("comboSnapshotPeriod.ComboBoxItems2")});
			this.comboSnapshotPeriod.ComboBoxItemsSorted = false;
			this.comboSnapshotPeriod.ComboBoxSubstringChar = "^";
			this.comboSnapshotPeriod.ComboBoxSubstringItems = false;
			this.comboSnapshotPeriod.ComboBoxSubstringLeftRemove = true;
			databaseConnectionSettings2.ConnectionString = null;
			databaseConnectionSettings2.DatabaseProvider = null;
			this.comboSnapshotPeriod.DatabaseConfiguration = databaseConnectionSettings2;
			this.comboSnapshotPeriod.DisplayMember = null;
			this.comboSnapshotPeriod.Grayed = false;
			this.comboSnapshotPeriod.IdValue = null;
			this.comboSnapshotPeriod.MaximumSize = new System.Drawing.Size(500, 200);
			this.comboSnapshotPeriod.Name = "comboSnapshotPeriod";
			this.comboSnapshotPeriod.ParentDisplayName = null;
			this.comboSnapshotPeriod.Query = null;
			this.comboSnapshotPeriod.ReceiveNotifications = false;
			this.comboSnapshotPeriod.SelectedIndex = 1;
			this.comboSnapshotPeriod.SelectedText = "1 month";
			this.comboSnapshotPeriod.SendNotifications = false;
			this.comboSnapshotPeriod.TextEditDisabled = true;
			this.comboSnapshotPeriod.UseInternalValue = false;
			this.comboSnapshotPeriod.OnChanged += new System.EventHandler(this.SnapshotPeriodChange);
			// 
			// SnapshotEvolutionSection
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.comboAvailableSnapshots);
			this.Controls.Add(this.btDeleteAll);
			this.Controls.Add(this.btDelete);
			this.Controls.Add(this.btGetSnapshots);
			this.Controls.Add(this.listSavedSnapshots);
			this.Controls.Add(this.comboSnapshotPeriod);
			this.Name = "SnapshotEvolutionSection";
			this.ReceiveNotifications = true;
			this.SendNotifications = true;
			this.Load += new System.EventHandler(this.SnapshotEvolutionSection_Load);
			((System.ComponentModel.ISupportInitialize)(this.listSavedSnapshots)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboAvailableSnapshots)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboSnapshotPeriod)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

		private ObtaTia.ConfigurationItems.CheckComboConfig comboSnapshotPeriod;
		private DevExpress.XtraEditors.ListBoxControl listSavedSnapshots;
		private DevExpress.XtraEditors.SimpleButton btGetSnapshots;
		private DevExpress.XtraEditors.SimpleButton btDelete;
		private DevExpress.XtraEditors.SimpleButton btDeleteAll;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private ObtaTia.ConfigurationItems.CheckComboConfig comboAvailableSnapshots;
    }
}
