/*
 * Builds a settings control whose filter widgets are made and laid out in two split panels by
 * InitializeComponent, with the period combo then refilled from EventReportColumns.PeriodNames.
 * UpdateQueries rebuilds the local condition list on each call: two fixed conditions, then one
 * condition and one query for each of the store, server and hour combos. The session duration list
 * keeps label3 current through ConvertMinuteInHour, once on Load and again on each OnChanged.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Resources;

using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.Utils;

using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.ConfigurationControls;

using EventReports;
using Licensing;


#endregion Using Directives

namespace ObtaTia.EventReportLibrary.ConfigurationSections
{
	/// <summary>
	/// Settings section for the remote-access session statistics report: turns the filter controls
	/// into report conditions and chart queries.
	/// </summary>
	public class RasSessionStatisticsSection : EventReportSectionBase
	{

		#region Serializable Members

		/// <summary>
		/// Operator list preset to the Calling_Station_Id text, using operator 3 and token unit
		/// mode like the other operator lists.
		/// </summary>
		private ObtaTia.ConfigurationItems.CheckOperatorListConfig callingStationOperatorsList;
		private ObtaTia.ConfigurationItems.CheckOperatorListConfig userNameOperatorList;

		#endregion Serializable Members
		private ObtaTia.ConfigurationItems.CheckComboConfig cbHours;
		private System.ComponentModel.IContainer components;
		private ObtaTia.ConfigurationItems.CheckComboConfig cbStore;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private ObtaTia.ConfigurationItems.CheckComboConfig cbServerName;
		private ObtaTia.ConfigurationItems.CheckComboConfig cbReportingPer;
		/// <summary>
		/// Operator list whose OnChanged event is wired to SessionDurationList_OnChanged, which
		/// updates label3.
		/// </summary>
		private ObtaTia.ConfigurationItems.CheckOperatorListConfig SessionDurationList;
		private DevExpress.XtraEditors.LabelControl label3;

		/// <summary>
		/// Constructor
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RasSessionStatisticsSection()
		{
			// Must run first because it creates cbReportingPer; the lines below would throw a
			// NullReferenceException without it.
			InitializeComponent();
			
			// InitializeComponent already filled cbReportingPer with resource strings; clearing
			// first keeps the period list from holding those entries plus
			// EventReportColumns.PeriodNames.
			this.cbReportingPer.ComboBoxItems.Clear();
			this.cbReportingPer.ComboBoxItems.AddRange(EventReportColumns.PeriodNames);
			// Reset to the first period because the refilled list replaces whatever index
			// InitializeComponent chose.
			this.cbReportingPer.SelectedIndex = 0;

		}

		/// <summary>
		/// Updates the local queries
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void UpdateQueries()
		{
			// The local conditions start anew before the ones below are added.
			ResetLocalConditions();
			// The two fixed conditions go in before any combo condition, so they always head the
			// list.
			LocalConditions.Add(new DocumentLibrary.ConfigurationControls.ConfigurationSection.ConditionListItem(NativeLoader.Get(498)));
			LocalConditions.Add(new DocumentLibrary.ConfigurationControls.ConfigurationSection.ConditionListItem(NativeLoader.Get(552)));

			// Each filter combo adds its condition first and then its query, in the same store,
			// server, hour order.
			AddLocalCondition(this.cbStore, NativeLoader.Get(602));
			AddLocalCondition(this.cbServerName, NativeLoader.Get(622));
			AddLocalCondition(this.cbHours, NativeLoader.Get(638));
		 
			// Queries are built only after all three combo conditions are in place, using a second
			// set of keys.
			GenerateQuery(this.cbStore, NativeLoader.Get(654));
			GenerateQuery(this.cbServerName, NativeLoader.Get(674));
			GenerateQuery(this.cbHours, NativeLoader.Get(690));

		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RasSessionStatisticsSection_Load(object sender, EventArgs e)
		{
			// Runs the duration handler once on load so label3 shows the right unit before the
			// user edits the list; OnChanged alone would leave it unset until the first change.
			SessionDurationList_OnChanged(sender, e);

		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SessionDurationList_OnChanged(object sender, EventArgs e)
		{
			// The list and its label are passed as a pair so the helper can set the label from the
			// list's current state.
			ConvertMinuteInHour(this.SessionDurationList, this.label3);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// components may be null when the designer created no components, so it is checked
			// before disposing.
			if (disposing && ( components != null ))
			{
				components.Dispose();
			}
			// Runs whether or not disposing is true, so the base class cleanup is never skipped.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Every combo gets a DatabaseConnectionSettings with a null string and provider. All
		/// except cbReportingPer start unchecked with no selection. cbReportingPer alone has no
		/// checkbox, is always checked and is text-locked, so a period is always set. Layout is
		/// suspended until the end so the controls lay out only once.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			// Resource Manager to get localized text based on current language
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RasSessionStatisticsSection));

			DatabaseConnectionSettings historyconnection = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
			DatabaseConnectionSettings servernameconnection = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
			DatabaseConnectionSettings storeconnection = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
			DatabaseConnectionSettings reportingperconnection = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();

			this.cbHours = new ObtaTia.ConfigurationItems.CheckComboConfig();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.callingStationOperatorsList = new ObtaTia.ConfigurationItems.CheckOperatorListConfig();
			this.cbStore = new ObtaTia.ConfigurationItems.CheckComboConfig();
			this.userNameOperatorList = new ObtaTia.ConfigurationItems.CheckOperatorListConfig();
			this.label3 = new DevExpress.XtraEditors.LabelControl();
			this.cbServerName = new ObtaTia.ConfigurationItems.CheckComboConfig();
			this.SessionDurationList = new ObtaTia.ConfigurationItems.CheckOperatorListConfig();
			this.cbReportingPer = new ObtaTia.ConfigurationItems.CheckComboConfig();
			( (System.ComponentModel.ISupportInitialize)( this.cbHours ) ).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.cbStore ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.cbServerName ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.cbReportingPer ) ).BeginInit();
			this.SuspendLayout();
			// 
			// cbHours
			// 
			this.cbHours.AccessibleDescription = null;
			this.cbHours.AccessibleName = null;
			resources.ApplyResources(this.cbHours, "cbHours");
			this.cbHours.BackgroundImage = null;
			this.cbHours.CheckBox = true;
			this.cbHours.Checked = false;
			this.cbHours.ComboBox = true;
			this.cbHours.ComboBoxItemsSorted = false;
			this.cbHours.ComboBoxPosition = 125;
			this.cbHours.ComboBoxSubstringChar = "|";
			this.cbHours.ComboBoxSubstringItems = false;
			this.cbHours.ComboBoxSubstringLeftRemove = true;
			historyconnection.ConnectionString = null;
			historyconnection.DatabaseProvider = null;
			this.cbHours.DatabaseConfiguration = historyconnection;
			this.cbHours.DisplayMember = "name";
			this.cbHours.Grayed = false;
			this.cbHours.IdValue = null;
			this.cbHours.MaximumSize = new System.Drawing.Size(500, 200);
			this.cbHours.Name = "cbHours";
			this.cbHours.ParentDisplayName = null;
			this.cbHours.Query = null;
			this.cbHours.ReceiveNotifications = true;
			this.cbHours.SelectedIndex = -1;
			this.cbHours.SelectedText = "";
			this.cbHours.SendNotifications = true;
			this.cbHours.TextEditDisabled = false;
			this.cbHours.UseInternalValue = false;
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
			this.splitContainer1.Panel1.Controls.Add(this.callingStationOperatorsList);
			this.splitContainer1.Panel1.Controls.Add(this.cbHours);
			this.splitContainer1.Panel1.Controls.Add(this.cbStore);
			this.splitContainer1.Panel1.Controls.Add(this.userNameOperatorList);
			this.splitContainer1.Panel1.Font = null;
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.AccessibleDescription = null;
			this.splitContainer1.Panel2.AccessibleName = null;
			resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
			this.splitContainer1.Panel2.BackgroundImage = null;
			this.splitContainer1.Panel2.Controls.Add(this.label3);
			this.splitContainer1.Panel2.Controls.Add(this.cbServerName);
			this.splitContainer1.Panel2.Controls.Add(this.SessionDurationList);
			this.splitContainer1.Panel2.Controls.Add(this.cbReportingPer);
			this.splitContainer1.Panel2.Font = null;
			// 
			// callingStationOperatorsList
			// 
			this.callingStationOperatorsList.AccessibleDescription = null;
			this.callingStationOperatorsList.AccessibleName = null;
			resources.ApplyResources(this.callingStationOperatorsList, "callingStationOperatorsList");
			this.callingStationOperatorsList.BackgroundImage = null;
			this.callingStationOperatorsList.CheckBox = true;
			this.callingStationOperatorsList.Checked = false;
			this.callingStationOperatorsList.ComboBox = false;
			this.callingStationOperatorsList.ComboBoxPosition = 125;
			this.callingStationOperatorsList.DefaultUnit = -1;
			this.callingStationOperatorsList.Grayed = false;
			this.callingStationOperatorsList.MaximumSize = new System.Drawing.Size(500, 200);
			this.callingStationOperatorsList.Name = "callingStationOperatorsList";
			this.callingStationOperatorsList.Operator = 3;
			this.callingStationOperatorsList.ParentDisplayName = null;
			this.callingStationOperatorsList.ReceiveNotifications = false;
			this.callingStationOperatorsList.SelectedIndex = -1;
			this.callingStationOperatorsList.SelectedText = "Calling_Station_Id";
			this.callingStationOperatorsList.SendNotifications = false;
			this.callingStationOperatorsList.TextEditDisabled = false;
			this.callingStationOperatorsList.Unit = "";
			this.callingStationOperatorsList.UnitMode = DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase.OperatorUnitMode.Tokens;
			this.callingStationOperatorsList.UseInternalValue = false;
			this.callingStationOperatorsList.ValueType = System.TypeCode.Int32;
			// 
			// cbStore
			// 
			this.cbStore.AccessibleDescription = null;
			this.cbStore.AccessibleName = null;
			resources.ApplyResources(this.cbStore, "cbStore");
			this.cbStore.BackgroundImage = null;
			this.cbStore.CheckBox = true;
			this.cbStore.Checked = false;
			this.cbStore.ComboBox = true;
			this.cbStore.ComboBoxItemsSorted = false;
			this.cbStore.ComboBoxPosition = 125;
			this.cbStore.ComboBoxSubstringChar = "|";
			this.cbStore.ComboBoxSubstringItems = false;
			this.cbStore.ComboBoxSubstringLeftRemove = true;
			storeconnection.ConnectionString = null;
			storeconnection.DatabaseProvider = null;
			this.cbStore.DatabaseConfiguration = storeconnection;
			this.cbStore.DisplayMember = "name";
			this.cbStore.Grayed = false;
			this.cbStore.IdValue = null;
			this.cbStore.MaximumSize = new System.Drawing.Size(500, 200);
			this.cbStore.Name = "cbStore";
			this.cbStore.ParentDisplayName = null;
			this.cbStore.Query = null;
			this.cbStore.ReceiveNotifications = true;
			this.cbStore.SelectedIndex = -1;
			this.cbStore.SelectedText = "";
			this.cbStore.SendNotifications = true;
			this.cbStore.TextEditDisabled = false;
			this.cbStore.UseInternalValue = false;
			// 
			// userNameOperatorList
			// 
			this.userNameOperatorList.AccessibleDescription = null;
			this.userNameOperatorList.AccessibleName = null;
			resources.ApplyResources(this.userNameOperatorList, "userNameOperatorList");
			this.userNameOperatorList.BackgroundImage = null;
			this.userNameOperatorList.CheckBox = true;
			this.userNameOperatorList.Checked = false;
			this.userNameOperatorList.ComboBox = false;
			this.userNameOperatorList.ComboBoxPosition = 125;
			this.userNameOperatorList.DefaultUnit = -1;
			this.userNameOperatorList.Grayed = false;
			this.userNameOperatorList.MaximumSize = new System.Drawing.Size(500, 200);
			this.userNameOperatorList.Name = "userNameOperatorList";
			this.userNameOperatorList.Operator = 3;
			this.userNameOperatorList.ParentDisplayName = null;
			this.userNameOperatorList.ReceiveNotifications = false;
			this.userNameOperatorList.SelectedIndex = -1;
			this.userNameOperatorList.SelectedText = "User-Name";
			this.userNameOperatorList.SendNotifications = false;
			this.userNameOperatorList.TextEditDisabled = false;
			this.userNameOperatorList.Unit = "";
			this.userNameOperatorList.UnitMode = DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase.OperatorUnitMode.Tokens;
			this.userNameOperatorList.UseInternalValue = false;
			this.userNameOperatorList.ValueType = System.TypeCode.Int32;
			// 
			// label3
			// 
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// cbServerName
			// 
			this.cbServerName.AccessibleDescription = null;
			this.cbServerName.AccessibleName = null;
			resources.ApplyResources(this.cbServerName, "cbServerName");
			this.cbServerName.BackgroundImage = null;
			this.cbServerName.CheckBox = true;
			this.cbServerName.Checked = false;
			this.cbServerName.ComboBox = true;
			this.cbServerName.ComboBoxItemsSorted = false;
			this.cbServerName.ComboBoxPosition = 106;
			this.cbServerName.ComboBoxSubstringChar = "|";
			this.cbServerName.ComboBoxSubstringItems = false;
			this.cbServerName.ComboBoxSubstringLeftRemove = true;
			servernameconnection.ConnectionString = null;
			servernameconnection.DatabaseProvider = null;
			this.cbServerName.DatabaseConfiguration = servernameconnection;
			this.cbServerName.DisplayMember = "name";
			this.cbServerName.Grayed = false;
			this.cbServerName.IdValue = null;
			this.cbServerName.MaximumSize = new System.Drawing.Size(500, 200);
			this.cbServerName.Name = "cbServerName";
			this.cbServerName.ParentDisplayName = null;
			this.cbServerName.Query = null;
			this.cbServerName.ReceiveNotifications = true;
			this.cbServerName.SelectedIndex = -1;
			this.cbServerName.SelectedText = "";
			this.cbServerName.SendNotifications = true;
			this.cbServerName.TextEditDisabled = false;
			this.cbServerName.UseInternalValue = false;
			// 
			// SessionDurationList
			// 
			this.SessionDurationList.AccessibleDescription = null;
			this.SessionDurationList.AccessibleName = null;
			resources.ApplyResources(this.SessionDurationList, "SessionDurationList");
			this.SessionDurationList.BackgroundImage = null;
			this.SessionDurationList.CheckBox = true;
			this.SessionDurationList.Checked = false;
			this.SessionDurationList.ComboBox = false;
			this.SessionDurationList.ComboBoxPosition = 106;
			this.SessionDurationList.DefaultUnit = -1;
			this.SessionDurationList.Grayed = false;
			this.SessionDurationList.MaximumSize = new System.Drawing.Size(500, 200);
			this.SessionDurationList.Name = "SessionDurationList";
			this.SessionDurationList.Operator = 3;
			this.SessionDurationList.ParentDisplayName = null;
			this.SessionDurationList.ReceiveNotifications = false;
			this.SessionDurationList.SelectedIndex = -1;
			this.SessionDurationList.SelectedText = "Session_Duration-(seconds)";
			this.SessionDurationList.SendNotifications = false;
			this.SessionDurationList.TextEditDisabled = false;
			this.SessionDurationList.Unit = "";
			this.SessionDurationList.UnitMode = DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase.OperatorUnitMode.Tokens;
			this.SessionDurationList.UseInternalValue = false;
			this.SessionDurationList.ValueType = System.TypeCode.Int32;
			this.SessionDurationList.OnChanged += new System.EventHandler(this.SessionDurationList_OnChanged);
			// 
			// cbReportingPer
			// 
			this.cbReportingPer.AccessibleDescription = null;
			this.cbReportingPer.AccessibleName = null;
			resources.ApplyResources(this.cbReportingPer, "cbReportingPer");
			this.cbReportingPer.BackgroundImage = null;
			this.cbReportingPer.CheckBox = false;
			this.cbReportingPer.Checked = true;
			this.cbReportingPer.ComboBox = true;
			this.cbReportingPer.ComboBoxItems.AddRange(new object[] {
            resources.GetString(NativeLoader.Get(1402)),
            resources.GetString(NativeLoader.Get(1452)),
            resources.GetString(NativeLoader.Get(1504)),
            resources.GetString(NativeLoader.Get(1556))});
			this.cbReportingPer.ComboBoxItemsSorted = false;
			this.cbReportingPer.ComboBoxPosition = 106;
			this.cbReportingPer.ComboBoxSubstringChar = "|";
			this.cbReportingPer.ComboBoxSubstringItems = false;
			this.cbReportingPer.ComboBoxSubstringLeftRemove = true;
			reportingperconnection.ConnectionString = null;
			reportingperconnection.DatabaseProvider = null;
			this.cbReportingPer.DatabaseConfiguration = reportingperconnection;
			this.cbReportingPer.DisplayMember = null;
			this.cbReportingPer.Grayed = false;
			this.cbReportingPer.IdValue = null;
			this.cbReportingPer.MaximumSize = new System.Drawing.Size(500, 200);
			this.cbReportingPer.Name = "cbReportingPer";
			this.cbReportingPer.ParentDisplayName = null;
			this.cbReportingPer.Query = null;
			this.cbReportingPer.ReceiveNotifications = false;
			this.cbReportingPer.SelectedIndex = 0;
			this.cbReportingPer.SelectedText = "Day";
			this.cbReportingPer.SendNotifications = false;
			this.cbReportingPer.TextEditDisabled = true;
			this.cbReportingPer.UseInternalValue = false;
			// 
			// RasSessionStatisticsSection
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.splitContainer1);
			this.Name = "RasSessionStatisticsSection";
			this.ReceiveNotifications = true;
			this.SendNotifications = true;
			this.Load += new System.EventHandler(this.RasSessionStatisticsSection_Load);
			( (System.ComponentModel.ISupportInitialize)( this.cbHours ) ).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			( (System.ComponentModel.ISupportInitialize)( this.cbStore ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.cbServerName ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.cbReportingPer ) ).EndInit();
			this.ResumeLayout(false);

		}

	}
}
