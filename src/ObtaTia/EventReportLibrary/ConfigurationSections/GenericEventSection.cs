/*
 * Builds an event-report settings panel that turns a log checklist, five event-type checkboxes and
 * several filter combos into SQL condition strings. UpdateQueries clears the local conditions,
 * adds an OR group of LOG_NAME tests and an OR group of event_type tests, then adds a column
 * condition for each combo and regenerates each combo's query. It runs again on every Logs check
 * change. On top of what the base calls store, LoadConfig and SaveConfig keep only the log
 * selection, as a "logs" XML value. Both depend on LogsInternalName having the same order as the
 * Logs items.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ObtaTia.ConfigurationItems;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.ConfigurationControls;
using ObtaTia.DocumentLibrary.DatabaseHelper;

namespace ObtaTia.EventReportLibrary.ConfigurationSections
{
	public class GenericEventSection : EventReportSectionBase
	{
		/// <summary>
		/// The order here must match the Logs list items in InitializeComponent, since a list index
		/// is used directly as an index into this array and as the value in
		/// m_InternalLogNamesToItem.
		/// </summary>
		protected static string[] LogsInternalName = { "Application", "Active Directory", "ObtaTia", "Security", "Setup", "System", "DNS Server" };
		/// <summary>
		/// Filled in the constructor before InitializeComponent runs, so the map exists before any
		/// control does.
		/// </summary>
		protected Dictionary<string, int> m_InternalLogNamesToItem;

		private System.ComponentModel.IContainer components;
		private SplitContainer eventTypesSplitContainer;
		private CheckBoxConfig Error;
		private CheckBoxConfig Warning;
		private CheckBoxConfig Information;
		private CheckBoxConfig WarningAudit;
		private CheckBoxConfig ErrorAudit;
		private SplitContainer eventTypesInnerSplitContainer;
		private GroupControl eventTypesGroup;
		private SplitContainer filtersSplitContainer;
		private CheckComboConfig Category;
		private CheckComboConfig UserName;
		private CheckComboConfig EventId;
		private GroupControl logsGroup;
		protected CheckComboConfig Source;
		protected CheckedListBoxControl Logs;
		protected CheckBoxConfig Detailed;
		protected CheckComboConfig Computer;

		public GenericEventSection()
		{
			// Maps each internal log name to its list index, for example "Security" to 3, for
			// LoadConfig lookups.
			m_InternalLogNamesToItem = new Dictionary<string, int>();
			for (int index = 0; index < LogsInternalName.Length; index++)
			{
				m_InternalLogNamesToItem[LogsInternalName[index]] = index;
			}

			InitializeComponent();
		}

		/// <summary>
		/// Uses the checkbox's own Name as the event_type value, so a checked Information box
		/// yields "(event_type = 'Information')".
		/// </summary>
		public static void AddEventTypeCondition(CheckBoxConfig valueItem, ref string typeConditions)
		{
			AddEventTypeCondition(valueItem, ref typeConditions, string.Empty);
		}

		/// <summary>
		/// Adds nothing for an unchecked box; a checked box's test is OR-merged into
		/// typeConditions, which callers wrap in parentheses as one group.
		/// </summary>
		public static void AddEventTypeCondition(CheckBoxConfig valueItem, ref string typeConditions, string eventType)
		{
			if (valueItem.Checked)
			{
				SqlGenerator.MergeWithOr(ref typeConditions, String.Format("(event_type = \'{0}\')", string.IsNullOrEmpty(eventType) ? valueItem.Name : eventType));
			}
		}

		protected override void UpdateQueries()
		{
			// Runs before any LocalConditions.Add, since every later step in this method appends
			// to that list.
			ResetLocalConditions();
			string logsCondition = string.Empty;
			bool allLogChecked = true;
			// This first pass only decides whether every log is checked; the second loop builds
			// the condition.
			for (int logIndex = 0; logIndex < Logs.Items.Count; logIndex++)
			{
				if (Logs.Items[logIndex].CheckState != CheckState.Checked)
				{
					allLogChecked = false;
				}
			}

			// When every log is checked no LOG_NAME condition is added, so all logs are included.
			// When none is checked the condition stays empty and no log condition is added either.
			if (!allLogChecked)
			{
				for (int logIndex = 0; logIndex < Logs.Items.Count; logIndex++)
				{
					if (Logs.Items[logIndex].CheckState == CheckState.Checked)
					{
						// The item index picks the internal name, so checking items 0 and 3 gives
						// LOG_NAME = 'Application' OR-merged with LOG_NAME = 'Security'.
						SqlGenerator.MergeWithOr(ref logsCondition, String.Format("LOG_NAME = '{0}'", LogsInternalName[logIndex]));
					}
				}
			}

			if (logsCondition != string.Empty)
			{
				// The parentheses keep the OR group together when it sits beside the other local
				// conditions.
				LocalConditions.Add(new ConfigurationSection.ConditionListItem(string.Format("({0})", logsCondition)));
			}
			string typeConditions = string.Empty;
			// With all five types checked no type condition is added, so events of any type,
			// including types not listed here, are included.
			if (!(Information.Checked && Warning.Checked && Error.Checked && WarningAudit.Checked && ErrorAudit.Checked))
			{
				AddEventTypeCondition(Information, ref typeConditions);
				AddEventTypeCondition(Warning, ref typeConditions);
				AddEventTypeCondition(Error, ref typeConditions);
				// The audit boxes pass an explicit event_type value rather than relying on the
				// control's Name.
				AddEventTypeCondition(WarningAudit, ref typeConditions, "WarningAudit");
				AddEventTypeCondition(ErrorAudit, ref typeConditions, "ErrorAudit");
			}
			if (typeConditions != string.Empty)
			{
				LocalConditions.Add(new ConfigurationSection.ConditionListItem(string.Format("({0})", typeConditions)));
			}
			// Each combo is paired with the column name it filters; Category alone passes the
			// extra true argument.
			AddLocalCondition(Source, "Source");
			AddLocalCondition(UserName, "Detailed");
			AddLocalCondition(Category, "Category", true);
			AddLocalCondition(EventId, "EventId");
			AddLocalCondition(Computer, "ComputerName");
			// The GenerateQuery calls come only after the log, type and column conditions have all
			// been added.
			GenerateQuery(Source);
			GenerateQuery(UserName);
			GenerateQuery(Category);
			GenerateQuery(EventId);
			GenerateQuery(Computer);
		}

		/// <summary>
		/// Rebuilds the conditions on every check change of a log item.
		/// </summary>
		void Logs_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
		{
			UpdateQueries();
		}

		public override void LoadConfig(XmlNode xmlConfiguration)
		{
			// The base class reads its own settings first, and only then is this section's node
			// looked up for "logs".
			base.LoadConfig(xmlConfiguration);
			XmlNode myNode = GetMyNode(xmlConfiguration);

			string logsXmlValue = XmlDataHelper.ReadString(myNode, "logs", string.Empty);

			// An empty or missing "logs" value means all logs are checked; SaveConfig writes an
			// empty value in exactly that case.
			if (logsXmlValue == string.Empty)
			{
				for (int logIndex = 0; logIndex < Logs.Items.Count; logIndex++)
				{
					Logs.Items[logIndex].CheckState = CheckState.Checked;
				}

				return;
			}

			// Every item is cleared first, so only names in the saved value end up checked and the
			// designer defaults are dropped. For example, "Application,Security" leaves items 0
			// and 3 checked.
			for (int logIndex = 0; logIndex < Logs.Items.Count; logIndex++)
			{
				Logs.Items[logIndex].CheckState = CheckState.Unchecked;
			}

			// A saved lone "," splits into two empty strings, neither of which is in the map, so
			// every log stays unchecked.
			foreach (string log in logsXmlValue.Split(','))
			{
				int findLogItemIndex = -1;
				// Names not in LogsInternalName are skipped; a duplicate name only checks the same
				// item again.
				if (m_InternalLogNamesToItem.TryGetValue(log, out findLogItemIndex))
				{
					Logs.Items[findLogItemIndex].CheckState = CheckState.Checked;
				}
			}
		}

		public override void SaveConfig(XmlNode xmlConfiguration)
		{
			base.SaveConfig(xmlConfiguration);

			XmlNode myNode = GetCreateMyNode(xmlConfiguration);

			string logs = string.Empty;
			bool allChecked = true;

			for (int logIndex = 0; logIndex < Logs.Items.Count; logIndex++)
			{
				if (Logs.Items[logIndex].CheckState == CheckState.Checked)
				{
					// Saves internal names joined with commas, for example "Application,Security";
					// LoadConfig splits on ',' with no trimming, so names must not gain spaces.
					SqlGenerator.MergeWithComa(ref logs, LogsInternalName[logIndex]);
				}
				else
				{
					allChecked = false;
				}
			}
			// With every log checked an empty string is saved instead of the full list, and
			// LoadConfig reads an empty value back as all checked; with none checked a lone comma,
			// which names no log, is saved.
			if (allChecked)
			{
				logs = string.Empty;
			}
			else if (logs == string.Empty)
			{
				logs = ",";
			}

			// The value is written even when empty, because an empty value is how "all checked" is
			// stored.
			XmlDataHelper.WriteString(myNode, "logs", logs);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and lays out the controls. The Logs items are added in the same order as
		/// LogsInternalName, with the first three checked by default until LoadConfig overrides
		/// them. Logs.ItemCheck is the only event wired to a handler here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenericEventSection));
			DatabaseConnectionSettings databaseConnectionSettings1 = new DatabaseConnectionSettings();
			DatabaseConnectionSettings databaseConnectionSettings2 = new DatabaseConnectionSettings();
			DatabaseConnectionSettings databaseConnectionSettings3 = new DatabaseConnectionSettings();
			DatabaseConnectionSettings databaseConnectionSettings4 = new DatabaseConnectionSettings();
			DatabaseConnectionSettings databaseConnectionSettings5 = new DatabaseConnectionSettings();
			this.eventTypesSplitContainer = new SplitContainer();
			this.Information = new CheckBoxConfig();
			this.WarningAudit = new CheckBoxConfig();
			this.eventTypesInnerSplitContainer = new SplitContainer();
			this.ErrorAudit = new CheckBoxConfig();
			this.Warning = new CheckBoxConfig();
			this.Error = new CheckBoxConfig();
			this.filtersSplitContainer = new SplitContainer();
			this.Category = new CheckComboConfig();
			this.UserName = new CheckComboConfig();
			this.Source = new CheckComboConfig();
			this.Detailed = new CheckBoxConfig();
			this.Computer = new CheckComboConfig();
			this.EventId = new CheckComboConfig();
			this.eventTypesGroup = new GroupControl();
			this.Logs = new CheckedListBoxControl();
			this.logsGroup = new GroupControl();
			this.eventTypesSplitContainer.Panel1.SuspendLayout();
			this.eventTypesSplitContainer.Panel2.SuspendLayout();
			this.eventTypesSplitContainer.SuspendLayout();
			this.eventTypesInnerSplitContainer.Panel1.SuspendLayout();
			this.eventTypesInnerSplitContainer.Panel2.SuspendLayout();
			this.eventTypesInnerSplitContainer.SuspendLayout();
			this.filtersSplitContainer.Panel1.SuspendLayout();
			this.filtersSplitContainer.Panel2.SuspendLayout();
			this.filtersSplitContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Category)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UserName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Source)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Computer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EventId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.eventTypesGroup)).BeginInit();
			this.eventTypesGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Logs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.logsGroup)).BeginInit();
			this.logsGroup.SuspendLayout();
			this.SuspendLayout();
			// 
			// eventTypesSplitContainer
			// 
			this.eventTypesSplitContainer.AccessibleDescription = null;
			this.eventTypesSplitContainer.AccessibleName = null;
			resources.ApplyResources(this.eventTypesSplitContainer, "eventTypesSplitContainer");
			this.eventTypesSplitContainer.BackgroundImage = null;
			this.eventTypesSplitContainer.Font = null;
			this.eventTypesSplitContainer.Name = "eventTypesSplitContainer";
			// 
			// eventTypesSplitContainer.Panel1
			// 
			this.eventTypesSplitContainer.Panel1.AccessibleDescription = null;
			this.eventTypesSplitContainer.Panel1.AccessibleName = null;
			resources.ApplyResources(this.eventTypesSplitContainer.Panel1, "eventTypesSplitContainer.Panel1");
			this.eventTypesSplitContainer.Panel1.BackgroundImage = null;
			this.eventTypesSplitContainer.Panel1.Controls.Add(this.Information);
			this.eventTypesSplitContainer.Panel1.Controls.Add(this.WarningAudit);
			this.eventTypesSplitContainer.Panel1.Font = null;
			// 
			// eventTypesSplitContainer.Panel2
			// 
			this.eventTypesSplitContainer.Panel2.AccessibleDescription = null;
			this.eventTypesSplitContainer.Panel2.AccessibleName = null;
			resources.ApplyResources(this.eventTypesSplitContainer.Panel2, "eventTypesSplitContainer.Panel2");
			this.eventTypesSplitContainer.Panel2.BackgroundImage = null;
			this.eventTypesSplitContainer.Panel2.Controls.Add(this.eventTypesInnerSplitContainer);
			this.eventTypesSplitContainer.Panel2.Font = null;
			// 
			// Information
			// 
			this.Information.AccessibleDescription = null;
			this.Information.AccessibleName = null;
			resources.ApplyResources(this.Information, "Information");
			this.Information.BackgroundImage = null;
			this.Information.CheckBox = true;
			this.Information.Checked = false;
			this.Information.Grayed = false;
			this.Information.MaximumSize = new System.Drawing.Size(500, 200);
			this.Information.Name = "Information";
			this.Information.ParentDisplayName = null;
			this.Information.ReceiveNotifications = false;
			this.Information.SendNotifications = true;
			// 
			// WarningAudit
			// 
			this.WarningAudit.AccessibleDescription = null;
			this.WarningAudit.AccessibleName = null;
			resources.ApplyResources(this.WarningAudit, "WarningAudit");
			this.WarningAudit.BackgroundImage = null;
			this.WarningAudit.CheckBox = true;
			this.WarningAudit.Checked = false;
			this.WarningAudit.Grayed = false;
			this.WarningAudit.MaximumSize = new System.Drawing.Size(500, 200);
			this.WarningAudit.Name = "WarningAudit";
			this.WarningAudit.ParentDisplayName = null;
			this.WarningAudit.ReceiveNotifications = false;
			this.WarningAudit.SendNotifications = true;
			// 
			// eventTypesInnerSplitContainer
			// 
			this.eventTypesInnerSplitContainer.AccessibleDescription = null;
			this.eventTypesInnerSplitContainer.AccessibleName = null;
			resources.ApplyResources(this.eventTypesInnerSplitContainer, "eventTypesInnerSplitContainer");
			this.eventTypesInnerSplitContainer.BackgroundImage = null;
			this.eventTypesInnerSplitContainer.Font = null;
			this.eventTypesInnerSplitContainer.Name = "eventTypesInnerSplitContainer";
			// 
			// eventTypesInnerSplitContainer.Panel1
			// 
			this.eventTypesInnerSplitContainer.Panel1.AccessibleDescription = null;
			this.eventTypesInnerSplitContainer.Panel1.AccessibleName = null;
			resources.ApplyResources(this.eventTypesInnerSplitContainer.Panel1, "eventTypesInnerSplitContainer.Panel1");
			this.eventTypesInnerSplitContainer.Panel1.BackgroundImage = null;
			this.eventTypesInnerSplitContainer.Panel1.Controls.Add(this.ErrorAudit);
			this.eventTypesInnerSplitContainer.Panel1.Controls.Add(this.Warning);
			this.eventTypesInnerSplitContainer.Panel1.Font = null;
			// 
			// eventTypesInnerSplitContainer.Panel2
			// 
			this.eventTypesInnerSplitContainer.Panel2.AccessibleDescription = null;
			this.eventTypesInnerSplitContainer.Panel2.AccessibleName = null;
			resources.ApplyResources(this.eventTypesInnerSplitContainer.Panel2, "eventTypesInnerSplitContainer.Panel2");
			this.eventTypesInnerSplitContainer.Panel2.BackgroundImage = null;
			this.eventTypesInnerSplitContainer.Panel2.Controls.Add(this.Error);
			this.eventTypesInnerSplitContainer.Panel2.Font = null;
			// 
			// ErrorAudit
			// 
			this.ErrorAudit.AccessibleDescription = null;
			this.ErrorAudit.AccessibleName = null;
			resources.ApplyResources(this.ErrorAudit, "ErrorAudit");
			this.ErrorAudit.BackgroundImage = null;
			this.ErrorAudit.CheckBox = true;
			this.ErrorAudit.Checked = false;
			this.ErrorAudit.Grayed = false;
			this.ErrorAudit.MaximumSize = new System.Drawing.Size(500, 200);
			this.ErrorAudit.Name = "ErrorAudit";
			this.ErrorAudit.ParentDisplayName = null;
			this.ErrorAudit.ReceiveNotifications = false;
			this.ErrorAudit.SendNotifications = true;
			// 
			// Warning
			// 
			this.Warning.AccessibleDescription = null;
			this.Warning.AccessibleName = null;
			resources.ApplyResources(this.Warning, "Warning");
			this.Warning.BackgroundImage = null;
			this.Warning.CheckBox = true;
			this.Warning.Checked = false;
			this.Warning.Grayed = false;
			this.Warning.MaximumSize = new System.Drawing.Size(500, 200);
			this.Warning.Name = "Warning";
			this.Warning.ParentDisplayName = null;
			this.Warning.ReceiveNotifications = false;
			this.Warning.SendNotifications = true;
			// 
			// Error
			// 
			this.Error.AccessibleDescription = null;
			this.Error.AccessibleName = null;
			resources.ApplyResources(this.Error, "Error");
			this.Error.BackgroundImage = null;
			this.Error.CheckBox = true;
			this.Error.Checked = false;
			this.Error.Grayed = false;
			this.Error.MaximumSize = new System.Drawing.Size(500, 200);
			this.Error.Name = "Error";
			this.Error.ParentDisplayName = null;
			this.Error.ReceiveNotifications = false;
			this.Error.SendNotifications = true;
			// 
			// filtersSplitContainer
			// 
			this.filtersSplitContainer.AccessibleDescription = null;
			this.filtersSplitContainer.AccessibleName = null;
			resources.ApplyResources(this.filtersSplitContainer, "filtersSplitContainer");
			this.filtersSplitContainer.BackgroundImage = null;
			this.filtersSplitContainer.Font = null;
			this.filtersSplitContainer.Name = "filtersSplitContainer";
			// 
			// filtersSplitContainer.Panel1
			// 
			this.filtersSplitContainer.Panel1.AccessibleDescription = null;
			this.filtersSplitContainer.Panel1.AccessibleName = null;
			resources.ApplyResources(this.filtersSplitContainer.Panel1, "filtersSplitContainer.Panel1");
			this.filtersSplitContainer.Panel1.BackgroundImage = null;
			this.filtersSplitContainer.Panel1.Controls.Add(this.Category);
			this.filtersSplitContainer.Panel1.Controls.Add(this.UserName);
			this.filtersSplitContainer.Panel1.Controls.Add(this.Source);
			this.filtersSplitContainer.Panel1.Font = null;
			// 
			// filtersSplitContainer.Panel2
			// 
			this.filtersSplitContainer.Panel2.AccessibleDescription = null;
			this.filtersSplitContainer.Panel2.AccessibleName = null;
			resources.ApplyResources(this.filtersSplitContainer.Panel2, "filtersSplitContainer.Panel2");
			this.filtersSplitContainer.Panel2.BackgroundImage = null;
			this.filtersSplitContainer.Panel2.Controls.Add(this.Detailed);
			this.filtersSplitContainer.Panel2.Controls.Add(this.Computer);
			this.filtersSplitContainer.Panel2.Controls.Add(this.EventId);
			this.filtersSplitContainer.Panel2.Font = null;
			// 
			// Category
			// 
			this.Category.AccessibleDescription = null;
			this.Category.AccessibleName = null;
			resources.ApplyResources(this.Category, "Category");
			this.Category.BackgroundImage = null;
			this.Category.CheckBox = true;
			this.Category.Checked = false;
			this.Category.ComboBox = true;
			this.Category.ComboBoxItemsSorted = false;
			this.Category.ComboBoxSubstringChar = "\\";
			this.Category.ComboBoxSubstringItems = false;
			this.Category.ComboBoxSubstringLeftRemove = true;
			databaseConnectionSettings1.ConnectionString = null;
			databaseConnectionSettings1.DatabaseProvider = null;
			this.Category.DatabaseConfiguration = databaseConnectionSettings1;
			this.Category.DisplayMember = null;
			this.Category.Grayed = false;
			this.Category.IdValue = null;
			this.Category.MaximumSize = new System.Drawing.Size(500, 200);
			this.Category.Name = "Category";
			this.Category.ParentDisplayName = null;
			this.Category.Query = null;
			this.Category.ReceiveNotifications = true;
			this.Category.SelectedIndex = -1;
			this.Category.SelectedText = "";
			this.Category.SendNotifications = true;
			this.Category.TextEditDisabled = false;
			this.Category.UseInternalValue = false;
			// 
			// UserName
			// 
			this.UserName.AccessibleDescription = null;
			this.UserName.AccessibleName = null;
			resources.ApplyResources(this.UserName, "Description");
			this.UserName.BackgroundImage = null;
			this.UserName.CheckBox = true;
			this.UserName.Checked = false;
			this.UserName.ComboBox = true;
			this.UserName.ComboBoxItemsSorted = false;
			this.UserName.ComboBoxSubstringChar = "\\";
			this.UserName.ComboBoxSubstringItems = false;
			this.UserName.ComboBoxSubstringLeftRemove = true;
			databaseConnectionSettings2.ConnectionString = null;
			databaseConnectionSettings2.DatabaseProvider = null;
			this.UserName.DatabaseConfiguration = databaseConnectionSettings2;
			this.UserName.DisplayMember = null;
			this.UserName.Grayed = false;
			this.UserName.IdValue = null;
			this.UserName.MaximumSize = new System.Drawing.Size(500, 200);
			this.UserName.Name = "Description";
			this.UserName.ParentDisplayName = null;
			this.UserName.Query = null;
			this.UserName.ReceiveNotifications = true;
			this.UserName.SelectedIndex = -1;
			this.UserName.SelectedText = "";
			this.UserName.SendNotifications = true;
			this.UserName.TextEditDisabled = false;
			this.UserName.UseInternalValue = false;
			// 
			// Source
			// 
			this.Source.AccessibleDescription = null;
			this.Source.AccessibleName = null;
			resources.ApplyResources(this.Source, "Source");
			this.Source.BackgroundImage = null;
			this.Source.CheckBox = true;
			this.Source.Checked = false;
			this.Source.ComboBox = true;
			this.Source.ComboBoxItemsSorted = false;
			this.Source.ComboBoxSubstringChar = "\\";
			this.Source.ComboBoxSubstringItems = false;
			this.Source.ComboBoxSubstringLeftRemove = true;
			databaseConnectionSettings3.ConnectionString = null;
			databaseConnectionSettings3.DatabaseProvider = null;
			this.Source.DatabaseConfiguration = databaseConnectionSettings3;
			this.Source.DisplayMember = "Source";
			this.Source.Grayed = false;
			this.Source.IdValue = null;
			this.Source.MaximumSize = new System.Drawing.Size(500, 200);
			this.Source.Name = "Source";
			this.Source.ParentDisplayName = null;
			this.Source.Query = null;
			this.Source.ReceiveNotifications = true;
			this.Source.SelectedIndex = -1;
			this.Source.SelectedText = "";
			this.Source.SendNotifications = true;
			this.Source.TextEditDisabled = false;
			this.Source.UseInternalValue = false;
			// 
			// Detailed
			// 
			this.Detailed.AccessibleDescription = null;
			this.Detailed.AccessibleName = null;
			resources.ApplyResources(this.Detailed, "Detailed");
			this.Detailed.BackgroundImage = null;
			this.Detailed.CheckBox = true;
			this.Detailed.Checked = false;
			this.Detailed.Grayed = false;
			this.Detailed.MaximumSize = new System.Drawing.Size(500, 200);
			this.Detailed.Name = "Detailed";
			this.Detailed.ParentDisplayName = null;
			this.Detailed.ReceiveNotifications = false;
			this.Detailed.SendNotifications = false;
			// 
			// Computer
			// 
			this.Computer.AccessibleDescription = null;
			this.Computer.AccessibleName = null;
			resources.ApplyResources(this.Computer, "Computer");
			this.Computer.BackgroundImage = null;
			this.Computer.CheckBox = true;
			this.Computer.Checked = false;
			this.Computer.ComboBox = true;
			this.Computer.ComboBoxItemsSorted = false;
			this.Computer.ComboBoxSubstringChar = "\\";
			this.Computer.ComboBoxSubstringItems = false;
			this.Computer.ComboBoxSubstringLeftRemove = true;
			databaseConnectionSettings4.ConnectionString = null;
			databaseConnectionSettings4.DatabaseProvider = null;
			this.Computer.DatabaseConfiguration = databaseConnectionSettings4;
			this.Computer.DisplayMember = null;
			this.Computer.Grayed = false;
			this.Computer.IdValue = null;
			this.Computer.MaximumSize = new System.Drawing.Size(500, 200);
			this.Computer.Name = "Computer";
			this.Computer.ParentDisplayName = null;
			this.Computer.Query = null;
			this.Computer.ReceiveNotifications = true;
			this.Computer.SelectedIndex = -1;
			this.Computer.SelectedText = "";
			this.Computer.SendNotifications = true;
			this.Computer.TextEditDisabled = false;
			this.Computer.UseInternalValue = false;
			// 
			// EventId
			// 
			this.EventId.AccessibleDescription = null;
			this.EventId.AccessibleName = null;
			resources.ApplyResources(this.EventId, "EventId");
			this.EventId.BackgroundImage = null;
			this.EventId.CheckBox = true;
			this.EventId.Checked = false;
			this.EventId.ComboBox = true;
			this.EventId.ComboBoxItemsSorted = false;
			this.EventId.ComboBoxSubstringChar = "\\";
			this.EventId.ComboBoxSubstringItems = false;
			this.EventId.ComboBoxSubstringLeftRemove = true;
			databaseConnectionSettings5.ConnectionString = null;
			databaseConnectionSettings5.DatabaseProvider = null;
			this.EventId.DatabaseConfiguration = databaseConnectionSettings5;
			this.EventId.DisplayMember = null;
			this.EventId.Grayed = false;
			this.EventId.IdValue = null;
			this.EventId.MaximumSize = new System.Drawing.Size(500, 200);
			this.EventId.Name = "EventId";
			this.EventId.ParentDisplayName = null;
			this.EventId.Query = null;
			this.EventId.ReceiveNotifications = true;
			this.EventId.SelectedIndex = -1;
			this.EventId.SelectedText = "";
			this.EventId.SendNotifications = true;
			this.EventId.TextEditDisabled = false;
			this.EventId.UseInternalValue = false;
			// 
			// eventTypesGroup
			// 
			this.eventTypesGroup.AccessibleDescription = null;
			this.eventTypesGroup.AccessibleName = null;
			resources.ApplyResources(this.eventTypesGroup, "eventTypesGroup");
			this.eventTypesGroup.Controls.Add(this.eventTypesSplitContainer);
			this.eventTypesGroup.Name = "eventTypesGroup";
			// 
			// Logs
			// 
			this.Logs.AccessibleDescription = null;
			this.Logs.AccessibleName = null;
			resources.ApplyResources(this.Logs, "Logs");
			this.Logs.BackgroundImage = null;
			this.Logs.CheckOnClick = true;
			this.Logs.Items.AddRange(new CheckedListBoxItem[] {
				new CheckedListBoxItem("Application", CheckState.Checked),
				new CheckedListBoxItem("Active Directory", CheckState.Checked),
				new CheckedListBoxItem("ObtaTia", CheckState.Checked),
				new CheckedListBoxItem("Security"),
				new CheckedListBoxItem("Setup"),
				new CheckedListBoxItem("System"),
				new CheckedListBoxItem("DNS Server")});
			this.Logs.MultiColumn = true;
			this.Logs.Name = "Logs";
			this.Logs.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(this.Logs_ItemCheck);
			// 
			// logsGroup
			// 
			this.logsGroup.AccessibleDescription = null;
			this.logsGroup.AccessibleName = null;
			resources.ApplyResources(this.logsGroup, "logsGroup");
			this.logsGroup.Controls.Add(this.Logs);
			this.logsGroup.Name = "logsGroup";
			// 
			// GenericEventSection
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.logsGroup);
			this.Controls.Add(this.filtersSplitContainer);
			this.Controls.Add(this.eventTypesGroup);
			this.Name = "GenericEventSection";
			this.ReceiveNotifications = true;
			this.eventTypesSplitContainer.Panel1.ResumeLayout(false);
			this.eventTypesSplitContainer.Panel2.ResumeLayout(false);
			this.eventTypesSplitContainer.ResumeLayout(false);
			this.eventTypesInnerSplitContainer.Panel1.ResumeLayout(false);
			this.eventTypesInnerSplitContainer.Panel2.ResumeLayout(false);
			this.eventTypesInnerSplitContainer.ResumeLayout(false);
			this.filtersSplitContainer.Panel1.ResumeLayout(false);
			this.filtersSplitContainer.Panel2.ResumeLayout(false);
			this.filtersSplitContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Category)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UserName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Source)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Computer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EventId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.eventTypesGroup)).EndInit();
			this.eventTypesGroup.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.Logs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.logsGroup)).EndInit();
			this.logsGroup.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
