/*
 * A configuration section for printing event reports. The constructor builds the controls and then
 * swaps in the shared period names for the time combo. UpdateQueries resets the local conditions
 * and adds the two fixed printing-event conditions. It then pairs the server, printer and user
 * combos with their event fields, first for AddLocalCondition and then for GenerateQuery.
 */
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
		private CheckOperatorListConfig oplSize;
		private CheckOperatorListConfig oplPages;
		private CheckOperatorListConfig oplDocuments;
		private CheckComboConfig cmbServer;
		private CheckComboConfig cmbPrinter;
		private CheckComboConfig cmbUser;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Places the time, server, printer and user combos in Panel1 and the three operator lists
		/// in Panel2. The server and printer combos take the resource keys and Names "cmbSite" and
		/// "cmbType", and the size, pages and documents lists take "oplResolved", "oplSolutions"
		/// and "oplResponseCompliance".
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintingDailyStatsSection));
            DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings1 = new DocumentLibrary.DatabaseConnectionSettings();
            DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings2 = new DocumentLibrary.DatabaseConnectionSettings();
            DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings3 = new DocumentLibrary.DatabaseConnectionSettings();
            DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings4 = new DocumentLibrary.DatabaseConnectionSettings();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cmbTime = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.cmbServer = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.cmbPrinter = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.cmbUser = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.oplSize = new ObtaTia.ConfigurationItems.CheckOperatorListConfig();
            this.oplPages = new ObtaTia.ConfigurationItems.CheckOperatorListConfig();
            this.oplDocuments = new ObtaTia.ConfigurationItems.CheckOperatorListConfig();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPrinter)).BeginInit();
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
            this.splitContainer1.Panel1.Controls.Add(this.cmbServer);
            this.splitContainer1.Panel1.Controls.Add(this.cmbPrinter);
            this.splitContainer1.Panel1.Controls.Add(this.cmbUser);
            this.splitContainer1.Panel1.Font = null;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AccessibleDescription = null;
            this.splitContainer1.Panel2.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.BackgroundImage = null;
            this.splitContainer1.Panel2.Controls.Add(this.oplSize);
            this.splitContainer1.Panel2.Controls.Add(this.oplPages);
            this.splitContainer1.Panel2.Controls.Add(this.oplDocuments);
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
            // cmbServer
            // 
            this.cmbServer.AccessibleDescription = null;
            this.cmbServer.AccessibleName = null;
            resources.ApplyResources(this.cmbServer, "cmbSite");
            this.cmbServer.BackgroundImage = null;
            this.cmbServer.CheckBox = true;
            this.cmbServer.Checked = false;
            this.cmbServer.ComboBox = true;
            this.cmbServer.ComboBoxItemsSorted = false;
            this.cmbServer.ComboBoxSubstringChar = "[";
            this.cmbServer.ComboBoxSubstringItems = true;
            this.cmbServer.ComboBoxSubstringLeftRemove = false;
            databaseConnectionSettings2.ConnectionString = null;
            databaseConnectionSettings2.DatabaseProvider = null;
            this.cmbServer.DatabaseConfiguration = databaseConnectionSettings2;
            this.cmbServer.DisplayMember = "Site";
            this.cmbServer.Grayed = false;
            this.cmbServer.IdValue = null;
            this.cmbServer.MaximumSize = new System.Drawing.Size(500, 200);
            this.cmbServer.Name = "cmbSite";
            this.cmbServer.ParentDisplayName = null;
            this.cmbServer.Query = null;
            this.cmbServer.ReceiveNotifications = true;
            this.cmbServer.SelectedIndex = -1;
            this.cmbServer.SelectedText = "";
            this.cmbServer.SendNotifications = true;
            this.cmbServer.TextEditDisabled = false;
            this.cmbServer.UseInternalValue = false;
            // 
            // cmbPrinter
            // 
            this.cmbPrinter.AccessibleDescription = null;
            this.cmbPrinter.AccessibleName = null;
            resources.ApplyResources(this.cmbPrinter, "cmbType");
            this.cmbPrinter.BackgroundImage = null;
            this.cmbPrinter.CheckBox = true;
            this.cmbPrinter.Checked = false;
            this.cmbPrinter.ComboBox = true;
            this.cmbPrinter.ComboBoxItemsSorted = false;
            this.cmbPrinter.ComboBoxSubstringChar = "+";
            this.cmbPrinter.ComboBoxSubstringItems = false;
            this.cmbPrinter.ComboBoxSubstringLeftRemove = true;
            databaseConnectionSettings3.ConnectionString = null;
            databaseConnectionSettings3.DatabaseProvider = null;
            this.cmbPrinter.DatabaseConfiguration = databaseConnectionSettings3;
            this.cmbPrinter.DisplayMember = "EventType";
            this.cmbPrinter.Grayed = false;
            this.cmbPrinter.IdValue = null;
            this.cmbPrinter.MaximumSize = new System.Drawing.Size(500, 200);
            this.cmbPrinter.Name = "cmbType";
            this.cmbPrinter.ParentDisplayName = null;
            this.cmbPrinter.Query = null;
            this.cmbPrinter.ReceiveNotifications = true;
            this.cmbPrinter.SelectedIndex = -1;
            this.cmbPrinter.SelectedText = "";
            this.cmbPrinter.SendNotifications = true;
            this.cmbPrinter.TextEditDisabled = false;
            this.cmbPrinter.UseInternalValue = false;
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
            // oplSize
            // 
            this.oplSize.AccessibleDescription = null;
            this.oplSize.AccessibleName = null;
            resources.ApplyResources(this.oplSize, "oplResolved");
            this.oplSize.BackgroundImage = null;
            this.oplSize.CheckBox = true;
            this.oplSize.Checked = false;
            this.oplSize.ComboBox = false;
            this.oplSize.DefaultUnit = -1;
            this.oplSize.Grayed = false;
            this.oplSize.MaximumSize = new System.Drawing.Size(500, 200);
            this.oplSize.Name = "oplResolved";
            this.oplSize.Operator = 0;
            this.oplSize.ParentDisplayName = null;
            this.oplSize.ReceiveNotifications = false;
            this.oplSize.SelectedIndex = -1;
            this.oplSize.SelectedText = "0";
            this.oplSize.SendNotifications = false;
            this.oplSize.TextEditDisabled = false;
            this.oplSize.Unit = "%";
            this.oplSize.UnitMode = ObtaTia.DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase.OperatorUnitMode.Percent;
            this.oplSize.UseInternalValue = false;
            this.oplSize.ValueType = System.TypeCode.Int32;
            // 
            // oplPages
            // 
            this.oplPages.AccessibleDescription = null;
            this.oplPages.AccessibleName = null;
            resources.ApplyResources(this.oplPages, "oplSolutions");
            this.oplPages.BackgroundImage = null;
            this.oplPages.CheckBox = true;
            this.oplPages.Checked = false;
            this.oplPages.ComboBox = false;
            this.oplPages.DefaultUnit = -1;
            this.oplPages.Grayed = false;
            this.oplPages.MaximumSize = new System.Drawing.Size(500, 200);
            this.oplPages.Name = "oplSolutions";
            this.oplPages.Operator = 0;
            this.oplPages.ParentDisplayName = null;
            this.oplPages.ReceiveNotifications = false;
            this.oplPages.SelectedIndex = -1;
            this.oplPages.SelectedText = "0";
            this.oplPages.SendNotifications = false;
            this.oplPages.TextEditDisabled = false;
            this.oplPages.Unit = "%";
            this.oplPages.UnitMode = ObtaTia.DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase.OperatorUnitMode.Value;
            this.oplPages.UseInternalValue = false;
            this.oplPages.ValueType = System.TypeCode.Int32;
            // 
            // oplDocuments
            // 
            this.oplDocuments.AccessibleDescription = null;
            this.oplDocuments.AccessibleName = null;
            resources.ApplyResources(this.oplDocuments, "oplResponseCompliance");
            this.oplDocuments.BackgroundImage = null;
            this.oplDocuments.CheckBox = true;
            this.oplDocuments.Checked = false;
            this.oplDocuments.ComboBox = false;
            this.oplDocuments.DefaultUnit = -1;
            this.oplDocuments.Grayed = false;
            this.oplDocuments.MaximumSize = new System.Drawing.Size(500, 200);
            this.oplDocuments.Name = "oplResponseCompliance";
            this.oplDocuments.Operator = 0;
            this.oplDocuments.ParentDisplayName = null;
            this.oplDocuments.ReceiveNotifications = false;
            this.oplDocuments.SelectedIndex = -1;
            this.oplDocuments.SelectedText = "0";
            this.oplDocuments.SendNotifications = false;
            this.oplDocuments.TextEditDisabled = false;
            this.oplDocuments.Unit = "%";
            this.oplDocuments.UnitMode = ObtaTia.DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase.OperatorUnitMode.Percent;
            this.oplDocuments.UseInternalValue = false;
            this.oplDocuments.ValueType = System.TypeCode.Int32;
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
            ((System.ComponentModel.ISupportInitialize)(this.cmbServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPrinter)).EndInit();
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
			// Each combo must stay paired with its own field constant: server with Param20,
			// printer with Param19 and user with Param3.
			AddLocalCondition( cmbServer, ServerField ) ;
			AddLocalCondition( cmbPrinter, PrinterField ) ;
			AddLocalCondition( cmbUser, UserField ) ;

			// Queries are generated only after all local conditions are in place.
			GenerateQuery( cmbServer, ServerField ) ;
			GenerateQuery( cmbPrinter, PrinterField ) ;
			GenerateQuery( cmbUser, UserField ) ;			
		}
	}
}
