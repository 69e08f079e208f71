namespace ObtaTia.EventReportLibrary.ConfigurationSections
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using DocumentLibrary.ConfigurationControls;
	using ConfigurationItems ;
	using EventReports ;

	public class PrintingDailyStatsSection : EventReportSectionBase
	{
		// The fields of the printing events that the lists read, as PrintingDailyStatsConfig
		// filters them: the server, the printer and the user.
		private const string ServerField = "Param20";
		private const string PrinterField = "Param19";
		private const string UserField = "Param3";
		// The conditions that every list carries: printing events, with a time.
		private const string PrintEventCondition = "EventID = 10 AND Source = 'Print'";
		private const string EventTimeCondition = "EventTime IS NOT NULL";

		private IContainer components = null;
		private SplitContainer splitContainer1;
		private CheckComboConfig cmbTime;
		private CheckOperatorListConfig oplResolved;
		private CheckOperatorListConfig oplSolutions;
		private CheckOperatorListConfig oplResponseCompliance;
		private CheckComboConfig cmbSite;
		private CheckComboConfig cmbType;
		private CheckComboConfig cmbUser;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintingDailyStatsSection));
            DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings1 = new DocumentLibrary.DatabaseConnectionSettings();
            DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings2 = new DocumentLibrary.DatabaseConnectionSettings();
            DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings3 = new DocumentLibrary.DatabaseConnectionSettings();
            DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings4 = new DocumentLibrary.DatabaseConnectionSettings();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cmbTime = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.cmbSite = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.cmbType = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.cmbUser = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.oplResolved = new ObtaTia.ConfigurationItems.CheckOperatorListConfig();
            this.oplSolutions = new ObtaTia.ConfigurationItems.CheckOperatorListConfig();
            this.oplResponseCompliance = new ObtaTia.ConfigurationItems.CheckOperatorListConfig();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUser)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.AccessibleDescription = null;
            this.splitContainer1.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.BackgroundImage = null;
            this.splitContainer1.Font = null;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AccessibleDescription = null;
            this.splitContainer1.Panel1.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.BackgroundImage = null;
            this.splitContainer1.Panel1.Controls.Add(this.cmbTime);
            this.splitContainer1.Panel1.Controls.Add(this.cmbSite);
            this.splitContainer1.Panel1.Controls.Add(this.cmbType);
            this.splitContainer1.Panel1.Controls.Add(this.cmbUser);
            this.splitContainer1.Panel1.Font = null;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AccessibleDescription = null;
            this.splitContainer1.Panel2.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.BackgroundImage = null;
            this.splitContainer1.Panel2.Controls.Add(this.oplResolved);
            this.splitContainer1.Panel2.Controls.Add(this.oplSolutions);
            this.splitContainer1.Panel2.Controls.Add(this.oplResponseCompliance);
            this.splitContainer1.Panel2.Font = null;
            // 
            // cmbTime
            // 
            this.cmbTime.AccessibleDescription = null;
            this.cmbTime.AccessibleName = null;
            resources.ApplyResources(this.cmbTime, "cmbTime");
            this.cmbTime.BackgroundImage = null;
            this.cmbTime.CheckBox = false;
            this.cmbTime.Checked = true;
            this.cmbTime.ComboBox = true;
            this.cmbTime.ComboBoxItems.AddRange(new object[] {
            resources.GetString("cmbTime.ComboBoxItems"),
            resources.GetString("cmbTime.ComboBoxItems1"),
            resources.GetString("cmbTime.ComboBoxItems2"),
            resources.GetString("cmbTime.ComboBoxItems3")});
            this.cmbTime.ComboBoxItemsSorted = false;
            this.cmbTime.ComboBoxSubstringChar = "*";
            this.cmbTime.ComboBoxSubstringItems = false;
            this.cmbTime.ComboBoxSubstringLeftRemove = true;
            databaseConnectionSettings1.ConnectionString = null;
            databaseConnectionSettings1.DatabaseProvider = null;
            this.cmbTime.DatabaseConfiguration = databaseConnectionSettings1;
            this.cmbTime.DisplayMember = null;
            this.cmbTime.Grayed = false;
            this.cmbTime.IdValue = null;
            this.cmbTime.MaximumSize = new System.Drawing.Size(500, 200);
            this.cmbTime.Name = "cmbTime";
            this.cmbTime.ParentDisplayName = null;
            this.cmbTime.Query = null;
            this.cmbTime.ReceiveNotifications = false;
            this.cmbTime.SelectedIndex = 0;
            this.cmbTime.SelectedText = "All Time";
            this.cmbTime.SendNotifications = false;
            this.cmbTime.TextEditDisabled = true;
            this.cmbTime.UseInternalValue = false;
            // 
            // cmbSite
            // 
            this.cmbSite.AccessibleDescription = null;
            this.cmbSite.AccessibleName = null;
            resources.ApplyResources(this.cmbSite, "cmbSite");
            this.cmbSite.BackgroundImage = null;
            this.cmbSite.CheckBox = true;
            this.cmbSite.Checked = false;
            this.cmbSite.ComboBox = true;
            this.cmbSite.ComboBoxItemsSorted = false;
            this.cmbSite.ComboBoxSubstringChar = "[";
            this.cmbSite.ComboBoxSubstringItems = true;
            this.cmbSite.ComboBoxSubstringLeftRemove = false;
            databaseConnectionSettings2.ConnectionString = null;
            databaseConnectionSettings2.DatabaseProvider = null;
            this.cmbSite.DatabaseConfiguration = databaseConnectionSettings2;
            this.cmbSite.DisplayMember = "Site";
            this.cmbSite.Grayed = false;
            this.cmbSite.IdValue = null;
            this.cmbSite.MaximumSize = new System.Drawing.Size(500, 200);
            this.cmbSite.Name = "cmbSite";
            this.cmbSite.ParentDisplayName = null;
            this.cmbSite.Query = null;
            this.cmbSite.ReceiveNotifications = true;
            this.cmbSite.SelectedIndex = -1;
            this.cmbSite.SelectedText = "";
            this.cmbSite.SendNotifications = true;
            this.cmbSite.TextEditDisabled = false;
            this.cmbSite.UseInternalValue = false;
            // 
            // cmbType
            // 
            this.cmbType.AccessibleDescription = null;
            this.cmbType.AccessibleName = null;
            resources.ApplyResources(this.cmbType, "cmbType");
            this.cmbType.BackgroundImage = null;
            this.cmbType.CheckBox = true;
            this.cmbType.Checked = false;
            this.cmbType.ComboBox = true;
            this.cmbType.ComboBoxItemsSorted = false;
            this.cmbType.ComboBoxSubstringChar = "+";
            this.cmbType.ComboBoxSubstringItems = false;
            this.cmbType.ComboBoxSubstringLeftRemove = true;
            databaseConnectionSettings3.ConnectionString = null;
            databaseConnectionSettings3.DatabaseProvider = null;
            this.cmbType.DatabaseConfiguration = databaseConnectionSettings3;
            this.cmbType.DisplayMember = "EventType";
            this.cmbType.Grayed = false;
            this.cmbType.IdValue = null;
            this.cmbType.MaximumSize = new System.Drawing.Size(500, 200);
            this.cmbType.Name = "cmbType";
            this.cmbType.ParentDisplayName = null;
            this.cmbType.Query = null;
            this.cmbType.ReceiveNotifications = true;
            this.cmbType.SelectedIndex = -1;
            this.cmbType.SelectedText = "";
            this.cmbType.SendNotifications = true;
            this.cmbType.TextEditDisabled = false;
            this.cmbType.UseInternalValue = false;
            // 
            // cmbUser
            // 
            this.cmbUser.AccessibleDescription = null;
            this.cmbUser.AccessibleName = null;
            resources.ApplyResources(this.cmbUser, "cmbUser");
            this.cmbUser.BackgroundImage = null;
            this.cmbUser.CheckBox = true;
            this.cmbUser.Checked = false;
            this.cmbUser.ComboBox = true;
            this.cmbUser.ComboBoxItemsSorted = false;
            this.cmbUser.ComboBoxSubstringChar = "|";
            this.cmbUser.ComboBoxSubstringItems = false;
            this.cmbUser.ComboBoxSubstringLeftRemove = true;
            databaseConnectionSettings4.ConnectionString = null;
            databaseConnectionSettings4.DatabaseProvider = null;
            this.cmbUser.DatabaseConfiguration = databaseConnectionSettings4;
            this.cmbUser.DisplayMember = "UserName";
            this.cmbUser.Grayed = false;
            this.cmbUser.IdValue = null;
            this.cmbUser.MaximumSize = new System.Drawing.Size(500, 200);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.ParentDisplayName = null;
            this.cmbUser.Query = null;
            this.cmbUser.ReceiveNotifications = true;
            this.cmbUser.SelectedIndex = -1;
            this.cmbUser.SelectedText = "";
            this.cmbUser.SendNotifications = true;
            this.cmbUser.TextEditDisabled = false;
            this.cmbUser.UseInternalValue = false;
            // 
            // oplResolved
            // 
            this.oplResolved.AccessibleDescription = null;
            this.oplResolved.AccessibleName = null;
            resources.ApplyResources(this.oplResolved, "oplResolved");
            this.oplResolved.BackgroundImage = null;
            this.oplResolved.CheckBox = true;
            this.oplResolved.Checked = false;
            this.oplResolved.ComboBox = false;
            this.oplResolved.DefaultUnit = -1;
            this.oplResolved.Grayed = false;
            this.oplResolved.MaximumSize = new System.Drawing.Size(500, 200);
            this.oplResolved.Name = "oplResolved";
            this.oplResolved.Operator = 0;
            this.oplResolved.ParentDisplayName = null;
            this.oplResolved.ReceiveNotifications = false;
            this.oplResolved.SelectedIndex = -1;
            this.oplResolved.SelectedText = "0";
            this.oplResolved.SendNotifications = false;
            this.oplResolved.TextEditDisabled = false;
            this.oplResolved.Unit = "%";
            this.oplResolved.UnitMode = ObtaTia.DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase.OperatorUnitMode.Percent;
            this.oplResolved.UseInternalValue = false;
            this.oplResolved.ValueType = System.TypeCode.Int32;
            // 
            // oplSolutions
            // 
            this.oplSolutions.AccessibleDescription = null;
            this.oplSolutions.AccessibleName = null;
            resources.ApplyResources(this.oplSolutions, "oplSolutions");
            this.oplSolutions.BackgroundImage = null;
            this.oplSolutions.CheckBox = true;
            this.oplSolutions.Checked = false;
            this.oplSolutions.ComboBox = false;
            this.oplSolutions.DefaultUnit = -1;
            this.oplSolutions.Grayed = false;
            this.oplSolutions.MaximumSize = new System.Drawing.Size(500, 200);
            this.oplSolutions.Name = "oplSolutions";
            this.oplSolutions.Operator = 0;
            this.oplSolutions.ParentDisplayName = null;
            this.oplSolutions.ReceiveNotifications = false;
            this.oplSolutions.SelectedIndex = -1;
            this.oplSolutions.SelectedText = "0";
            this.oplSolutions.SendNotifications = false;
            this.oplSolutions.TextEditDisabled = false;
            this.oplSolutions.Unit = "%";
            this.oplSolutions.UnitMode = ObtaTia.DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase.OperatorUnitMode.Value;
            this.oplSolutions.UseInternalValue = false;
            this.oplSolutions.ValueType = System.TypeCode.Int32;
            // 
            // oplResponseCompliance
            // 
            this.oplResponseCompliance.AccessibleDescription = null;
            this.oplResponseCompliance.AccessibleName = null;
            resources.ApplyResources(this.oplResponseCompliance, "oplResponseCompliance");
            this.oplResponseCompliance.BackgroundImage = null;
            this.oplResponseCompliance.CheckBox = true;
            this.oplResponseCompliance.Checked = false;
            this.oplResponseCompliance.ComboBox = false;
            this.oplResponseCompliance.DefaultUnit = -1;
            this.oplResponseCompliance.Grayed = false;
            this.oplResponseCompliance.MaximumSize = new System.Drawing.Size(500, 200);
            this.oplResponseCompliance.Name = "oplResponseCompliance";
            this.oplResponseCompliance.Operator = 0;
            this.oplResponseCompliance.ParentDisplayName = null;
            this.oplResponseCompliance.ReceiveNotifications = false;
            this.oplResponseCompliance.SelectedIndex = -1;
            this.oplResponseCompliance.SelectedText = "0";
            this.oplResponseCompliance.SendNotifications = false;
            this.oplResponseCompliance.TextEditDisabled = false;
            this.oplResponseCompliance.Unit = "%";
            this.oplResponseCompliance.UnitMode = ObtaTia.DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase.OperatorUnitMode.Percent;
            this.oplResponseCompliance.UseInternalValue = false;
            this.oplResponseCompliance.ValueType = System.TypeCode.Int32;
            // 
            // PrintingDailyStatsSection
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.splitContainer1);
            this.Name = "PrintingDailyStatsSection";
            this.ReceiveNotifications = true;
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUser)).EndInit();
            this.ResumeLayout(false);
		}

		public PrintingDailyStatsSection()
		{
			InitializeComponent();
			// Replaces the resource-loaded time items with EventReportColumns.PeriodNames, so the
			// period list comes from one shared source. InitializeComponent must run first or
			// cmbTime is still null.
			cmbTime.ComboBoxItems.Clear() ;
			cmbTime.ComboBoxItems.AddRange( EventReportColumns.PeriodNames ) ;
		}

		protected override void UpdateQueries()
		{
			ResetLocalConditions();

			// The two fixed conditions are added unconditionally, ahead of server, printer and user, so
			// every query carries them whatever the user checks.
			LocalConditions.Add( new DocumentLibrary.ConfigurationControls.ConfigurationSection.ConditionListItem( PrintEventCondition ) );
			LocalConditions.Add( new DocumentLibrary.ConfigurationControls.ConfigurationSection.ConditionListItem( EventTimeCondition ) );
			AddLocalCondition( cmbSite, ServerField ) ;
			AddLocalCondition( cmbType, PrinterField ) ;
			AddLocalCondition( cmbUser, UserField ) ;

			// Queries are generated only after all local conditions are in place.
			GenerateQuery( cmbSite, ServerField ) ;
			GenerateQuery( cmbType, PrinterField ) ;
			GenerateQuery( cmbUser, UserField ) ;			
		}
	}
}
