/*
 * Turns the state of three option boxes into SQL for two service lists, one for stops and one for
 * starts, both read from ET_Events rows whose source is the Service Control Manager. UpdateQueries
 * resets and re-adds each list's local condition, then UpdateServiceEventFilters maps the checked
 * options and their combo indexes to two condition strings: an update filter and an internal-start
 * filter. GenerateQuery formats each non-empty filter into a select, joins the two with UNION,
 * adds the list's local condition and an ORDER BY, and the result becomes the list's Query. Both
 * lists get the same two filters and differ only in selected column and internal select.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ObtaTia.ConfigurationItems;
using ObtaTia.DocumentLibrary;
using Resources = ObtaTia.EventReportLibrary.Properties;

namespace ObtaTia.EventReportLibrary.ConfigurationSections
{
    using DatabaseHelper = ObtaTia.DocumentLibrary.DatabaseHelper;

    /// <summary>
    /// Settings section whose checked options build the queries that fill the stop and start
    /// service lists.
    /// </summary>
    public class ServiceErrorsSection : EventReportSectionBase
    {
        /// <summary>
        /// {0} is the selected column, {1} the event condition (a whole condition, placed in
        /// brackets), and {2} is appended unchanged after it, so any extra condition must begin
        /// with its own connector.
        /// </summary>
        private const string sSQLTemplateServicesList =
            "SELECT DISTINCT {0} FROM ET_Events WHERE Source = 'Service Control Manager' AND ({1}) {2} ";

        /// <summary>
        /// Designer container, released in Dispose when disposing is true.
        /// </summary>
        private IContainer components = null;
        private SplitContainer splitContainer1;
        /// <summary>
        /// The two service lists whose Query properties are rebuilt on each UpdateQueries pass;
        /// their DisplayMember names the column their update select returns.
        /// </summary>
        private CheckComboConfig ctlServiceStopFilter;
        private CheckComboConfig ctlServiceStartFilter;
        /// <summary>
        /// Option boxes: each counts only when checked, and its SelectedIndex picks a case in
        /// UpdateServiceEventFilters, so the order of their combo items must stay in step with
        /// those switch cases.
        /// </summary>
        private CheckComboConfig ctlStopFiltered;
        private CheckComboConfig ctlStartFiltered;
        private CheckComboConfig ctlInternalStart;

        public ServiceErrorsSection()
        {
            InitializeComponent();
        }

        protected override void UpdateQueries()
        {
            // Local conditions must be in place before the filters are rebuilt, because
            // GenerateQuery reads them through GetLocalCondition.
            ResetLocalConditions();
            // Both lists get their local condition from the same service-name field, and
            // GenerateQuery later removes the text "ServiceName" from it.
            AddLocalCondition(ctlServiceStopFilter, Resources.UI.RES_FLD_COMMON_SERVICENAME);
            AddLocalCondition(ctlServiceStartFilter, Resources.UI.RES_FLD_COMMON_SERVICENAME);
            UpdateServiceEventFilters();
        }

        /// <summary>
        /// Computes the two filter strings once and hands them to both lists, so a change here
        /// affects the stop and start queries alike.
        /// </summary>
        private void UpdateServiceEventFilters()
        {
            // Empty means no condition of that group. GenerateQuery then drops the matching
            // select.
            string sUpdateFilters = string.Empty;
            string sInternalStart = string.Empty;

            // These are the defaults. They apply when no kind is checked, or when all three are
            // checked with their first item; both filters then get the full event sets.
            if (!ctlStartFiltered.Checked && !ctlStopFiltered.Checked && !ctlInternalStart.Checked
                ||
                ctlStartFiltered.Checked && ctlStartFiltered.SelectedIndex == 0
                && ctlStopFiltered.Checked && ctlStopFiltered.SelectedIndex == 0
                && ctlInternalStart.Checked && ctlInternalStart.SelectedIndex == 0)
            {
                // 7009 counts only when its description contains 'hang on start'; every other
                // listed ID matches on ID alone.
                sUpdateFilters = "(EventID in (7011, 7012, 7022, 7023, 7024, 7026, 7030, 7034, 7040) OR (EventID = 7009 and CHARINDEX('hang on start',EventDescription) > 0))";
                // This set equals what index 0 and index 1 of ctlInternalStart add together in the
                // else branch: 1000, 1001, 1002, 4099, 4101 plus 4097, 4098.
                sInternalStart = "EventID IN (1000, 1001, 1002, 4099, 4101, 4097, 4098)";
            }
            else
            {
                // Each checked box adds one fragment to the update filter. Start and stop
                // fragments are merged into the same string.
                if (ctlStartFiltered.Checked)
                {
                    // An index outside 0 to 2 matches no case and adds nothing.
                    switch (ctlStartFiltered.SelectedIndex)
                    {
                        case 0:
                            // The separator sets how the fragment joins text already in
                            // sUpdateFilters. The start block runs first, so the string is still
                            // empty when it arrives here.
                            DatabaseHelper.SqlGenerator.MergeWithSeparator(ref sUpdateFilters, "(EventID = 7036)", "OR");
                            break;
                        case 1:
                            DatabaseHelper.SqlGenerator.MergeWithSeparator(ref sUpdateFilters, "(EventID = 7036)",
                                                                           "AND");
                            break;
                        case 2:
                            // Narrows 7036 to events whose description contains 'running'.
                            DatabaseHelper.SqlGenerator.MergeWithSeparator(ref sUpdateFilters, "(EventID = 7036 AND CHARINDEX('running',EventDescription) > 0)",
                                                                           "AND");
                            break;
                    }
                }

                if (ctlStopFiltered.Checked)
                {
                    // Case 0 matches the three conditions of cases 1 to 3 together, and case 4
                    // takes 7036 events whose description contains 'stopped'. Each stop fragment
                    // joins with OR, so it adds an alternative to any start fragment.
                    switch (ctlStopFiltered.SelectedIndex)
                    {
                        case 0:
                            DatabaseHelper.SqlGenerator.MergeWithSeparator(ref sUpdateFilters,
                                                                           "(EventID = 7034 OR EventID = 7031 OR (EventID = 7024 AND CHARINDEX('service terminated',EventDescription) > 0))",
                                                                           "OR");
                            break;
                        case 1:
                            DatabaseHelper.SqlGenerator.MergeWithSeparator(ref sUpdateFilters, "(EventID = 7034)",
                                                                           "OR");
                            break;
                        case 2:
                            DatabaseHelper.SqlGenerator.MergeWithSeparator(ref sUpdateFilters, "(EventID = 7031)",
                                                                           "OR");
                            break;
                        case 3:
                            DatabaseHelper.SqlGenerator.MergeWithSeparator(ref sUpdateFilters,
                                                                           "(EventID = 7024 AND CHARINDEX('service terminated',EventDescription) > 0)",
                                                                           "OR");
                            break;
                        case 4:
                            DatabaseHelper.SqlGenerator.MergeWithSeparator(ref sUpdateFilters,
                                                                           "(EventID = 7036 AND CHARINDEX('stopped',EventDescription) > 0)",
                                                                           "OR");
                            break;
                    }
                }

                // Internal-start choices go into their own string because they feed the second
                // half of the UNION.
                if (ctlInternalStart.Checked)
                {
                    // If only this box is checked, sUpdateFilters stays empty and the update
                    // select is left out, so the lists are filled from the internal select alone.
                    switch (ctlInternalStart.SelectedIndex)
                    {
                        case 0:
                            DatabaseHelper.SqlGenerator.MergeWithSeparator(ref sInternalStart, "EventID IN(1000, 1001, 1002, 4099, 4101)",
                                                                           "OR");
                            break;
                        case 1:
                            DatabaseHelper.SqlGenerator.MergeWithSeparator(ref sInternalStart, "EventID IN(4097, 4098)", "OR");
                            break;
                        case 2:
                            // The text "InternalStartFilter" goes into the SQL as written; nothing
                            // in this method replaces it.
                            DatabaseHelper.SqlGenerator.MergeWithSeparator(ref sInternalStart, "EventID IN (InternalStartFilter)", "OR");
                            break;
                    }
                }
            }

            // The stop list uses this IN expression as its internal select, so its ORDER BY takes
            // the IN branch in GenerateQuery.
            ctlServiceStopFilter.Query = GenerateQuery(ctlServiceStopFilter, "StopServiceColumn", "EventID IN (7000, 7001, 7002, 7003, 7004, 7005, 7006, 7007, 7008, 7009, 7010, 7011, 7012, 7013, 7014, 7015, 7016, 7017, 7018, 7019, 7020, 7021, 7022, 7023, 7024, 7025, 7026, 7027, 7028, 7029, 7030, 7031, 7032, 7033, 7035, 7040, 7045)",
                                                       sUpdateFilters, sInternalStart);
            // The start list passes an equality with no " IN", so its ORDER BY uses the expression
            // as written.
            ctlServiceStartFilter.Query = GenerateQuery(ctlServiceStartFilter, "StartServiceColumn", "EventID = 7036", sUpdateFilters, sInternalStart);
        }

        /// <summary>
        /// Builds the list query for one service filter from an update select and an internal
        /// select, each limited by its own filter plus the filter's local condition.
        /// </summary>
        private string GenerateQuery(CheckComboConfig pFilter, string sUpdateSelect, string sInternalSelect,
                                     string sUpdateFilters, string sInternalFilter)
        {
            // "ServiceName" is removed from the local condition so the same text can be appended
            // to both selects, which use other columns.
            string sAdditionalCondition = GetLocalCondition(pFilter)
                                                  .Replace("ServiceName", "");
            // With sUpdateFilters "(EventID = 7036)" and the stop list, this gives "SELECT
            // DISTINCT StopServiceColumn FROM ET_Events WHERE Source = 'Service Control Manager'
            // AND ((EventID = 7036)) " followed by the local condition.
            string sQueryCondition = !string.IsNullOrEmpty(sUpdateFilters)
                                         ? string.Format(sSQLTemplateServicesList, sUpdateSelect, sUpdateFilters,
                                                         sAdditionalCondition)
                                         : string.Empty;
            // The internal half gets the same local condition, but with sdh_EventDateTime renamed
            // to sdh_UtcEventDateTime so the limit is applied to that column.
            string sInternalCondition = !string.IsNullOrEmpty(sInternalFilter)
                                            ? string.Format(sSQLTemplateServicesList, sInternalSelect, sInternalFilter,
                                                            sAdditionalCondition.Replace("sdh_EventDateTime",
                                                                                         "sdh_UtcEventDateTime"))
                                            : string.Empty;
            // The update and internal selects are joined by UNION. An empty filter produces an
            // empty string, so that select is left out.
            DatabaseHelper.SqlGenerator.MergeWithSeparator(ref sQueryCondition, sInternalCondition, "UNION");
            // If the internal select holds " IN", only the text after the first " IN" is kept.
            // Given "EventID IN (7000, ...)", eps[1] is " (7000, ...)" and the order clause
            // becomes "ORDER BY 2 IN  (7000, ...) , 1".
            if (sInternalSelect.Contains("IN"))
            {
                // The separator has a leading space, so "EventID IN (" splits into two parts at
                // its first " IN".
                string[] eps = sInternalSelect.Split(new[] {" IN"}, StringSplitOptions.None);
                return sQueryCondition + string.Format(" ORDER BY 2 IN {0} , 1", eps[1]);
            }
            // Without " IN" the expression is used as given. "EventID = 7036" yields "ORDER BY
            // EventID = 7036 , 1".
            return sQueryCondition + string.Format(" ORDER BY {0} , 1", sInternalSelect);
        }

        /// <summary>
        /// Follows the standard dispose pattern: the container is released only on an explicit
        /// dispose, never from the finalizer path, and the base class is always called last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: Panel1 holds the three option boxes with fixed combo lists of 3, 5
        /// and 3 items, which start unchecked at index 0. Panel2 holds the two service lists, which
        /// start with no selection, receive notifications and display the columns GenerateQuery
        /// selects. Layout and ISupportInitialize are suspended around the setup and resumed in
        /// matching order at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ServiceErrorsSection));
            DatabaseConnectionSettings databaseConnectionSettings1 = new DatabaseConnectionSettings();
            DatabaseConnectionSettings databaseConnectionSettings2 = new DatabaseConnectionSettings();
            DatabaseConnectionSettings databaseConnectionSettings3 = new DatabaseConnectionSettings();
            DatabaseConnectionSettings databaseConnectionSettings4 = new DatabaseConnectionSettings();
            DatabaseConnectionSettings databaseConnectionSettings5 = new DatabaseConnectionSettings();
            splitContainer1 = new SplitContainer();
            ctlInternalStart = new CheckComboConfig();
            ctlStopFiltered = new CheckComboConfig();
            ctlStartFiltered = new CheckComboConfig();
            ctlServiceStopFilter = new CheckComboConfig();
            ctlServiceStartFilter = new CheckComboConfig();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((ISupportInitialize)(ctlInternalStart)).BeginInit();
            ((ISupportInitialize)(ctlStopFiltered)).BeginInit();
            ((ISupportInitialize)(ctlStartFiltered)).BeginInit();
            ((ISupportInitialize)(ctlServiceStopFilter)).BeginInit();
            ((ISupportInitialize)(ctlServiceStartFilter)).BeginInit();
            SuspendLayout();
            // 
            // splitContainer1
            // 
            splitContainer1.AccessibleDescription = null;
            splitContainer1.AccessibleName = null;
            resources.ApplyResources(splitContainer1, "splitContainer1");
            splitContainer1.BackgroundImage = null;
            splitContainer1.Font = null;
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.AccessibleDescription = null;
            splitContainer1.Panel1.AccessibleName = null;
            resources.ApplyResources(splitContainer1.Panel1, "splitContainer1.Panel1");
            splitContainer1.Panel1.BackgroundImage = null;
            splitContainer1.Panel1.Controls.Add(ctlInternalStart);
            splitContainer1.Panel1.Controls.Add(ctlStopFiltered);
            splitContainer1.Panel1.Controls.Add(ctlStartFiltered);
            splitContainer1.Panel1.Font = null;
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.AccessibleDescription = null;
            splitContainer1.Panel2.AccessibleName = null;
            resources.ApplyResources(splitContainer1.Panel2, "splitContainer1.Panel2");
            splitContainer1.Panel2.BackgroundImage = null;
            splitContainer1.Panel2.Controls.Add(ctlServiceStopFilter);
            splitContainer1.Panel2.Controls.Add(ctlServiceStartFilter);
            splitContainer1.Panel2.Font = null;
            // 
            // ctlInternalStart
            // 
            ctlInternalStart.AccessibleDescription = null;
            ctlInternalStart.AccessibleName = null;
            resources.ApplyResources(ctlInternalStart, "ctlInternalStart");
            ctlInternalStart.BackgroundImage = null;
            ctlInternalStart.CheckBox = true;
            ctlInternalStart.Checked = false;
            ctlInternalStart.ComboBox = true;
            ctlInternalStart.ComboBoxItems.AddRange(new object[]
                                                        {
                                                            resources.GetString("ctlInternalStart.ComboBoxItems"),
                                                            resources.GetString("ctlInternalStart.ComboBoxItems1"),
                                                            resources.GetString("ctlInternalStart.ComboBoxItems2")
                                                        });
            ctlInternalStart.ComboBoxItemsSorted = false;
            ctlInternalStart.ComboBoxSubstringChar = "-";
            ctlInternalStart.ComboBoxSubstringItems = false;
            ctlInternalStart.ComboBoxSubstringLeftRemove = true;
            databaseConnectionSettings1.ConnectionString = null;
            databaseConnectionSettings1.DatabaseProvider = null;
            ctlInternalStart.DatabaseConfiguration = databaseConnectionSettings1;
            ctlInternalStart.DisplayMember = null;
            ctlInternalStart.Grayed = false;
            ctlInternalStart.IdValue = null;
            ctlInternalStart.MaximumSize = new System.Drawing.Size(500, 200);
            ctlInternalStart.Name = "ctlInternalStart";
            ctlInternalStart.ParentDisplayName = null;
            ctlInternalStart.Query = null;
            ctlInternalStart.ReceiveNotifications = false;
            ctlInternalStart.SelectedIndex = 0;
            ctlInternalStart.SelectedText = "Item";
            ctlInternalStart.SendNotifications = true;
            ctlInternalStart.TextEditDisabled = true;
            ctlInternalStart.UseInternalValue = false;
            // 
            // ctlStopFiltered
            // 
            ctlStopFiltered.AccessibleDescription = null;
            ctlStopFiltered.AccessibleName = null;
            resources.ApplyResources(ctlStopFiltered, "ctlStopFiltered");
            ctlStopFiltered.BackgroundImage = null;
            ctlStopFiltered.CheckBox = true;
            ctlStopFiltered.Checked = false;
            ctlStopFiltered.ComboBox = true;
            ctlStopFiltered.ComboBoxItems.AddRange(new object[]
                                                       {
                                                           resources.GetString("ctlStopFiltered.ComboBoxItems"),
                                                           resources.GetString("ctlStopFiltered.ComboBoxItems1"),
                                                           resources.GetString("ctlStopFiltered.ComboBoxItems2"),
                                                           resources.GetString("ctlStopFiltered.ComboBoxItems3"),
                                                           resources.GetString("ctlStopFiltered.ComboBoxItems4")
                                                       });
            ctlStopFiltered.ComboBoxItemsSorted = false;
            ctlStopFiltered.ComboBoxSubstringChar = "-";
            ctlStopFiltered.ComboBoxSubstringItems = false;
            ctlStopFiltered.ComboBoxSubstringLeftRemove = true;
            databaseConnectionSettings2.ConnectionString = null;
            databaseConnectionSettings2.DatabaseProvider = null;
            ctlStopFiltered.DatabaseConfiguration = databaseConnectionSettings2;
            ctlStopFiltered.DisplayMember = null;
            ctlStopFiltered.Grayed = false;
            ctlStopFiltered.IdValue = null;
            ctlStopFiltered.MaximumSize = new System.Drawing.Size(500, 200);
            ctlStopFiltered.Name = "ctlStopFiltered";
            ctlStopFiltered.ParentDisplayName = null;
            ctlStopFiltered.Query = null;
            ctlStopFiltered.ReceiveNotifications = false;
            ctlStopFiltered.SelectedIndex = 0;
            ctlStopFiltered.SelectedText = "Item";
            ctlStopFiltered.SendNotifications = true;
            ctlStopFiltered.TextEditDisabled = true;
            ctlStopFiltered.UseInternalValue = false;
            // 
            // ctlStartFiltered
            // 
            ctlStartFiltered.AccessibleDescription = null;
            ctlStartFiltered.AccessibleName = null;
            resources.ApplyResources(ctlStartFiltered, "ctlStartFiltered");
            ctlStartFiltered.BackgroundImage = null;
            ctlStartFiltered.CheckBox = true;
            ctlStartFiltered.Checked = false;
            ctlStartFiltered.ComboBox = true;
            ctlStartFiltered.ComboBoxItems.AddRange(new object[]
                                                        {
                                                            resources.GetString("ctlStartFiltered.ComboBoxItems"),
                                                            resources.GetString("ctlStartFiltered.ComboBoxItems1"),
                                                            resources.GetString("ctlStartFiltered.ComboBoxItems2")
                                                        });
            ctlStartFiltered.ComboBoxItemsSorted = false;
            ctlStartFiltered.ComboBoxSubstringChar = "-";
            ctlStartFiltered.ComboBoxSubstringItems = false;
            ctlStartFiltered.ComboBoxSubstringLeftRemove = true;
            databaseConnectionSettings3.ConnectionString = null;
            databaseConnectionSettings3.DatabaseProvider = null;
            ctlStartFiltered.DatabaseConfiguration = databaseConnectionSettings3;
            ctlStartFiltered.DisplayMember = null;
            ctlStartFiltered.Grayed = false;
            ctlStartFiltered.IdValue = null;
            ctlStartFiltered.MaximumSize = new System.Drawing.Size(500, 200);
            ctlStartFiltered.Name = "ctlStartFiltered";
            ctlStartFiltered.ParentDisplayName = null;
            ctlStartFiltered.Query = null;
            ctlStartFiltered.ReceiveNotifications = false;
            ctlStartFiltered.SelectedIndex = 0;
            ctlStartFiltered.SelectedText = "Item";
            ctlStartFiltered.SendNotifications = true;
            ctlStartFiltered.TextEditDisabled = true;
            ctlStartFiltered.UseInternalValue = false;
            // 
            // ctlServiceStopFilter
            // 
            ctlServiceStopFilter.AccessibleDescription = null;
            ctlServiceStopFilter.AccessibleName = null;
            resources.ApplyResources(ctlServiceStopFilter, "ctlServiceStopFilter");
            ctlServiceStopFilter.BackgroundImage = null;
            ctlServiceStopFilter.CheckBox = true;
            ctlServiceStopFilter.Checked = false;
            ctlServiceStopFilter.ComboBox = true;
            ctlServiceStopFilter.ComboBoxItemsSorted = false;
            ctlServiceStopFilter.ComboBoxSubstringChar = "-";
            ctlServiceStopFilter.ComboBoxSubstringItems = false;
            ctlServiceStopFilter.ComboBoxSubstringLeftRemove = true;
            databaseConnectionSettings4.ConnectionString = null;
            databaseConnectionSettings4.DatabaseProvider = null;
            ctlServiceStopFilter.DatabaseConfiguration = databaseConnectionSettings4;
            ctlServiceStopFilter.DisplayMember = "StopServiceColumn";
            ctlServiceStopFilter.Grayed = false;
            ctlServiceStopFilter.IdValue = null;
            ctlServiceStopFilter.MaximumSize = new System.Drawing.Size(500, 200);
            ctlServiceStopFilter.Name = "ctlServiceStopFilter";
            ctlServiceStopFilter.ParentDisplayName = null;
            ctlServiceStopFilter.Query = null;
            ctlServiceStopFilter.ReceiveNotifications = true;
            ctlServiceStopFilter.SelectedIndex = -1;
            ctlServiceStopFilter.SelectedText = "";
            ctlServiceStopFilter.SendNotifications = true;
            ctlServiceStopFilter.TextEditDisabled = false;
            ctlServiceStopFilter.UseInternalValue = false;
            // 
            // ctlServiceStartFilter
            // 
            ctlServiceStartFilter.AccessibleDescription = null;
            ctlServiceStartFilter.AccessibleName = null;
            resources.ApplyResources(ctlServiceStartFilter, "ctlServiceStartFilter");
            ctlServiceStartFilter.BackgroundImage = null;
            ctlServiceStartFilter.CheckBox = true;
            ctlServiceStartFilter.Checked = false;
            ctlServiceStartFilter.ComboBox = true;
            ctlServiceStartFilter.ComboBoxItemsSorted = false;
            ctlServiceStartFilter.ComboBoxSubstringChar = "-";
            ctlServiceStartFilter.ComboBoxSubstringItems = false;
            ctlServiceStartFilter.ComboBoxSubstringLeftRemove = true;
            databaseConnectionSettings5.ConnectionString = null;
            databaseConnectionSettings5.DatabaseProvider = null;
            ctlServiceStartFilter.DatabaseConfiguration = databaseConnectionSettings5;
            ctlServiceStartFilter.DisplayMember = "StartServiceColumn";
            ctlServiceStartFilter.Grayed = false;
            ctlServiceStartFilter.IdValue = null;
            ctlServiceStartFilter.MaximumSize = new System.Drawing.Size(500, 200);
            ctlServiceStartFilter.Name = "ctlServiceStartFilter";
            ctlServiceStartFilter.ParentDisplayName = null;
            ctlServiceStartFilter.Query = null;
            ctlServiceStartFilter.ReceiveNotifications = true;
            ctlServiceStartFilter.SelectedIndex = -1;
            ctlServiceStartFilter.SelectedText = "";
            ctlServiceStartFilter.SendNotifications = true;
            ctlServiceStartFilter.TextEditDisabled = false;
            ctlServiceStartFilter.UseInternalValue = false;
            // 
            // ServiceErrorsSection
            // 
            AccessibleDescription = null;
            AccessibleName = null;
            resources.ApplyResources(this, "$this");
            BackgroundImage = null;
            Controls.Add(splitContainer1);
            Name = "ServiceErrorsSection";
            ReceiveNotifications = true;
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            splitContainer1.ResumeLayout(false);
            ((ISupportInitialize)(ctlInternalStart)).EndInit();
            ((ISupportInitialize)(ctlStopFiltered)).EndInit();
            ((ISupportInitialize)(ctlStartFiltered)).EndInit();
            ((ISupportInitialize)(ctlServiceStopFilter)).EndInit();
            ((ISupportInitialize)(ctlServiceStartFilter)).EndInit();
            ResumeLayout(false);
        }
    }
}
