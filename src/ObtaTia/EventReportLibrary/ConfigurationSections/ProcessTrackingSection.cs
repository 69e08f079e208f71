/*
 * Lets the user set up a process tracking section of an event report: filter combos over ET_Events
 * columns, plus a list of approved process entries for each entry of cmbProcessActionName.
 * UpdateQueries turns the combos into local conditions and builds each combo's lookup query. A
 * database notification starts a BackgroundWorker that loads process definitions and computer
 * names into myDisplayedEvents and myComputerNames. The two add buttons are enabled only once both
 * loads return rows. The add, remove and clear buttons edit the list in myApprovedEventLists
 * chosen by cmbProcessActionName's index, and SaveConfig and LoadConfig write and read those lists
 * as delimited strings in the section's XML.
 */
#region Using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

using ObtaTia.DocumentLibrary;
using ObtaTia.WinReporterLibrary;
using ObtaTia.EventReportLibrary;
using DevExpress.XtraEditors.Controls;
using System.Collections;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using System.Data;

using ObtaTia.DocumentLibrary.DatabaseHelper;

using ObtaTia.ConfigurationItems;
using ObtaTia.WinReporterLibrary.Forms;
using Licensing;
#endregion

namespace ObtaTia.EventReportLibrary.ConfigurationSections
{
    /// <summary>
    /// Summary description for ProcessTrackingSection.
    /// </summary>
    public partial class ProcessTrackingSection : EventReportSectionBase
    {
        /// <summary>
        /// Format for each combo's lookup query: {0} is the select list, {1} the condition text
        /// from GetLocalCondition and {2} the column to order by.
        /// </summary>
        private const string queryOrderHelper = "SELECT DISTINCT {0} FROM ET_Events {1} ORDER BY {2} ASC";

        /// <summary>
        /// Settings from the last FilterSQLDatabase notification that carried them; the
        /// computer-process lookup and the deferred reload on DateRangeStyle both use them.
        /// </summary>
        private DatabaseConnectionSettings myDatabaseSettings;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// One list per entry of cmbProcessActionName, indexed by its SelectedIndex and keyed by
        /// DisplayName, so an entry whose display name is already present is skipped or merged
        /// rather than duplicated.
        /// </summary>
        SortedList<string, ApprovedItem>[] myApprovedEventLists =
            new SortedList<string, ApprovedItem>[4];
        /// <summary>
        /// Choices offered by the list selection form; set to null on each database notification
        /// and refilled by the worker only when the process query returns rows.
        /// </summary>
        private ApprovedItem[] myDisplayedEvents;
        private CheckComboConfig cmbUser;
        private CheckComboConfig cmbMachine;
        private CheckComboConfig cmbApplication;
        private CheckComboConfig cmbTable;
        private CheckBoxConfig chkShowChildren;
        private CheckComboConfig cmbDisplayedOn;
        private CheckComboConfig cmbProcessActionName;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraEditors.SimpleButton btnGetEventsFromComputers;
        private DevExpress.XtraEditors.SimpleButton btnGetEventsFromList;
        private DevExpress.XtraEditors.ImageListBoxControl lbxEvents;
        private System.Windows.Forms.ImageList imageList1;
        private CheckComboConfig cmbProcDefn;

        // Used to load the process definitions and computer names from the database in the background
        private System.ComponentModel.BackgroundWorker bw;
        /// <summary>
        /// True only when the last background load returned both process rows and computer rows;
        /// gates the two add buttons.
        /// </summary>
        private bool myHasData;
        /// <summary>
        /// Set when a database notification arrives while the worker is busy or the list is
        /// switched off, so that the next DateRangeStyle notification starts the load instead.
        /// </summary>
        private bool myRefreshNeeded;
        /// <summary>
        /// Computer names passed to the computer selection form; kept from an earlier load if the
        /// latest computer query returns no rows.
        /// </summary>
        private string[] myComputerNames;

        /// <summary>
        /// Default Constructor Method
        /// </summary>
        public ProcessTrackingSection()
        {
            InitializeComponent();

            // Create the worker thread
            this.bw = new System.ComponentModel.BackgroundWorker();

            myHasData = false;
            
            // Hook up the worker events
            this.bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            this.bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            // The Disposed handler detaches the worker's handlers and disposes it, since the
            // worker is not added to components.
            this.Disposed += new EventHandler(ProcessTrackingSection_Disposed);

            // cmbDisplayedOn rows are reordered numerically by SortWorkstationIds after
            // they are loaded.
            cmbDisplayedOn.PostProcessData = new CheckComboConfig.PostProcessingRoutine(SortWorkstationIds);
        }

        /// <summary>
        /// Builds the conditions and the lookup queries for the section's controls.
        /// </summary>
        protected override void UpdateQueries()
        {
            // Set local conditions
            ResetLocalConditions();
            // Each filter combo maps to one ET_Events column; cmbMachine and cmbDisplayedOn both
            // filter IS_QMachineName.
            AddLocalCondition(cmbUser, string.Empty, "ET_Events.IS_Username");
            AddLocalCondition(cmbApplication, string.Empty, "ET_Events.IS_ApplicationName");
            AddLocalCondition(cmbMachine, string.Empty, "ET_Events.IS_QMachineName");

            // The table filter applies only while the process list is switched off, matching
            // cmbTable being disabled in cmbProcessActionName_OnChanged whenever the list is on.
            if (!cmbProcessActionName.Checked)
                AddLocalCondition(cmbTable, string.Empty, "ET_Events.IS_TableName");

            AddLocalCondition(cmbDisplayedOn, string.Empty, "ET_Events.IS_QMachineName");

            // Configuration queries for each control
            ConfigRelationship(cmbUser, "ET_Events.IS_Username");
            ConfigRelationship(cmbApplication, "ET_Events.IS_ApplicationName");
            ConfigRelationship(cmbMachine, "ET_Events.IS_QMachineName");
            ConfigRelationship(cmbTable, "ET_Events.IS_TableName");
            ConfigRelationship(cmbDisplayedOn, "ET_Events.IS_QMachineName", "IS_QMachineName");

        }

        /// <summary>
        /// Overload with no alias, used for every combo except cmbDisplayedOn.
        /// </summary>
        private void ConfigRelationship(CheckComboConfig item, string field)
        {
            ConfigRelationship(item, field, string.Empty);
        }

        /// <summary>
        /// Sets item.Query to a DISTINCT lookup of field over ET_Events, filtered by the condition
        /// text GetLocalCondition returns for item, and ordered by the unaliased field.
        /// </summary>
        private void ConfigRelationship(CheckComboConfig item, string field, string alias)
        {
            string local = string.Empty;

            // An alias is added only when one is given, so the result column matches the control's
            // DisplayMember, as with cmbDisplayedOn.
            string selectField = string.IsNullOrEmpty(alias) ? field : String.Format("{0} As {1}", field, alias);

            // An extra ConditionListItem is appended to LocalConditions before GetLocalCondition
            // is called, with one value for cmbTable and another for every other combo.
            if (item != cmbTable)
            {
                LocalConditions.Add(new ObtaTia.DocumentLibrary.ConfigurationControls.ConfigurationSection.ConditionListItem(NativeLoader.DecryptString(21134)));
            }
            else
            {
                LocalConditions.Add(new ObtaTia.DocumentLibrary.ConfigurationControls.ConfigurationSection.ConditionListItem(NativeLoader.DecryptString(21218)));
            }
            local = GetLocalCondition(item);
            // The extra condition is the last entry, so removing it restores LocalConditions to
            // what UpdateQueries built and the next call starts from the same list; without it
            // each call would leave one more entry behind.
            LocalConditions.RemoveAt(LocalConditions.Count - 1);

            // For example, with field = "ET_Events.IS_Username" and no alias, the query is "SELECT
            // DISTINCT ET_Events.IS_Username FROM ET_Events <conditions> ORDER BY
            // ET_Events.IS_Username ASC".
            item.Query = string.Format(queryOrderHelper, selectField, local, field);
        }


        /// <summary>
        /// Saves the configuration information to the xmlConfiguration fragment passed in.
        /// </summary>
        /// <param name="xmlConfiguration">XmlNode object that represents the XML fragment for the current page</param>
        public override void SaveConfig(System.Xml.XmlNode xmlConfiguration)
        {
            XmlNode xmlNode;
            // base.SaveConfig hands back the node that the loop below writes into.
            base.SaveConfig(xmlConfiguration, out xmlNode);

            // One XML value per entry of cmbProcessActionName, named myConfigName followed by the
            // entry's index, e.g. index 1 gives myConfigName + "1".
            for (int i = 0; i < cmbProcessActionName.ComboBoxItems.Count; i++)
            {
                MergeableString mergeString = new MergeableString();
                foreach (KeyValuePair<string, ApprovedItem> pair in myApprovedEventLists[i])
                {
                    // Each entry becomes "DisplayName]]InternalName", and entries are separated by
                    // "|"; LoadConfig splits on the same two separators, so names must not contain
                    // either for the round trip to hold.
                    mergeString.MergeWithSeparator(pair.Value.DisplayName + "]]" + pair.Value.InternalName, "|");
                }

                XmlDataHelper.WriteString(xmlNode, this.myConfigName + i, (string)mergeString);
            }
        }

        /// <summary>
        /// Restores the configuration information from the xmlConfiguration fragment passed in.  Also re-enables the page changed notification
        /// </summary>
        /// <param name="xmlConfiguration">XmlNode object that represents the XML fragment for the current page</param>
        public override void LoadConfig(System.Xml.XmlNode xmlConfiguration)
        {
            XmlNode xmlNode;
            base.LoadConfig(xmlConfiguration, out xmlNode);

            // Every list is recreated here, even when its stored value is empty, so later lookups
            // by SelectedIndex find a list for each combo entry.
            for (int i = 0; i < cmbProcessActionName.ComboBoxItems.Count; i++)
            {
                myApprovedEventLists[i] = new SortedList<string, ApprovedItem>();
                string[] items = XmlDataHelper.ReadString(xmlNode, this.myConfigName + i, "").Split(
                    new Char[] { '|' });
                foreach (string s in items)
                {
                    // Splitting an empty stored value gives one empty string, which is skipped
                    // here.
                    if (s != string.Empty)
                    {
                        string[] vars = s.Split(new string[] { "]]" }, StringSplitOptions.None);
                        // For example, stored "A]]x|B" gives A with internal name x and B with a
                        // null internal name, since only a two-part split keeps the second part; a
                        // repeated display name overwrites the earlier entry.
                        myApprovedEventLists[i][vars[0]] = new ApprovedItem(vars[0], vars.Length == 2 ? vars[1] : null);
                    }
                }
            }

            // Now update the listbox to display the default list sources.
            FillEventList();
            // Refilling and refreshing here makes the list box and button states match the lists
            // just loaded for the current entry.
            UpdateListBox();


        }

        private void cmbProcessActionName_OnChanged(object obj, EventArgs args)
        {
            // This handler also runs on the control's Load event, so these enabled states are set
            // before the user first touches the combo. The add buttons also need myHasData, since
            // the forms they open show the worker's results.
            bool listEnabled = cmbProcessActionName.Checked;
            lbxEvents.Enabled = listEnabled;
            btnGetEventsFromList.Enabled = listEnabled && myHasData;
            btnGetEventsFromComputers.Enabled = listEnabled && myHasData;
            btnRemove.Enabled = listEnabled;
            btnClear.Enabled = listEnabled;
            cmbTable.Enabled = !listEnabled;

            // Turning the list on, or switching entries while it is on, refills the list box from
            // the list kept for the selected entry.
            if (cmbProcessActionName.Checked)
            {
                FillEventList();
                UpdateListBox();
            }
        }

        private void cmbDisplayedOn_OnChanged(object obj, EventArgs args)
        {
            // The child option only applies while the displayed-on filter is active.
            chkShowChildren.Enabled = cmbDisplayedOn.Checked;
        }

        private void btnGetEventsFromList_Click(object sender, EventArgs e)
        {
            // Show the item selection form
            using ItemSelectionForm f = new ItemSelectionForm(myDisplayedEvents, NativeLoader.DecryptString(21502));
            f.ImageList = imageList1;
            f.Text = NativeLoader.DecryptString(21512);
            if (f.ShowDialog() == DialogResult.OK)
            {
                using (HourGlass h = new HourGlass())
                {
                    // The chosen items go into the list for the current entry; those whose display
                    // name is already there are skipped, so the list box gains only new rows.
                    int selectedControl = cmbProcessActionName.SelectedIndex;
                    List<ApprovedItem> processesToAdd = new List<ApprovedItem>();
                    foreach (ApprovedItem item in f.SelectedItems)
                    {
                        ApprovedItem existing;
                        if (!myApprovedEventLists[selectedControl].TryGetValue(item.DisplayName, out existing))
                        {
                            processesToAdd.Add(item);
                            myApprovedEventLists[selectedControl][item.DisplayName] = item;
                        }
                    }
                    ImageListBoxItem[] itemsToAdd = new ImageListBoxItem[processesToAdd.Count];
                    for (int i = 0; i < processesToAdd.Count; i++)
                    {
                        // Each row holds the ApprovedItem itself with image index 0 of imageList1.
                        itemsToAdd[i] = new ImageListBoxItem(processesToAdd[i], 0);
                    }

                    // New rows are added in one AddRange; lbxEvents sorts ascending, so their
                    // place follows its sort order.
                    lbxEvents.Items.AddRange(itemsToAdd);
                    UpdateListBox();
                }
            }
        }

        private void btnGetEventsFromComputers_Click(object sender, EventArgs e)
        {
            // Show the computer selection form
            using ComputerSelectionForm f = new ComputerSelectionForm(myComputerNames);
            if (f.ShowDialog() == DialogResult.OK)
            {
                using (HourGlass h = new HourGlass())
                {

                    // The query is COMPUTER_PROCESSES_QUERY with a line break, the condition with
                    // the chosen computer formatted in, and the ordering clause substituted in.
                    QueryDataTable dt = new QueryDataTable(myDatabaseSettings, string.Format(COMPUTER_PROCESSES_QUERY,
                        Environment.NewLine, string.Format(COMPUTER_PROCESSES_CONDITION,
                         f.SelectedComputer), COMPUTER_PROCESSES_ORDER));

                    if (dt.Rows.Count > 0)
                    {
                        int selectedControl = cmbProcessActionName.SelectedIndex;
                        List<ApprovedItem> processesToAdd = new List<ApprovedItem>();
                        foreach (DataRow row in dt.Rows)
                        {
                            // Rows whose first cell is DBNull are skipped.
                            if (!(row[0] is DBNull))
                            {
                                // The display name is the text after the last hyphen:
                                // "Sales-Invoice" gives LastIndexOf 5, Remove(0, 6) and "Invoice".
                                // Without a hyphen LastIndexOf is -1, and the whole text is kept.
                                // The internal name is the full text.
                                ApprovedItem defn = new ApprovedItem(
                                    row[0].ToString().Remove(0, row[0].ToString().LastIndexOf("-") + 1), row[0].ToString());
                                ApprovedItem existing;
                                if (!myApprovedEventLists[selectedControl].TryGetValue(defn.DisplayName, out existing))
                                {
                                    processesToAdd.Add(defn);
                                    myApprovedEventLists[selectedControl][defn.DisplayName] = defn;
                                }
                                else
                                {
                                    // A row whose display name already exists is folded into that
                                    // entry, so "A-X" and "B-X" give internal name "A-X OR B-X"
                                    // under display name "X". This holds even when the entry came
                                    // from an earlier add or a loaded config.
                                    existing.InternalName = existing.InternalName + " OR " + defn.InternalName;
                                }

                            }
                        }
                        ImageListBoxItem[] itemsToAdd = new ImageListBoxItem[processesToAdd.Count];
                        for (int i = 0; i < processesToAdd.Count; i++)
                        {
                            itemsToAdd[i] = new ImageListBoxItem(processesToAdd[i], 0);
                        }

                        lbxEvents.Items.AddRange(itemsToAdd);
                    }
                    // Now update the listbox to display the default list sources.
                    UpdateListBox();
                }

            }

        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Only the list for the current entry is emptied; the lists for the other entries are
            // kept.
            myApprovedEventLists[cmbProcessActionName.SelectedIndex].Clear();
            lbxEvents.Items.Clear();

        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Selected items are copied first, because removing from Items while enumerating
            // SelectedItems would change the collection being enumerated.
            List<object> removeList = new List<object>();
            foreach (object selected in lbxEvents.SelectedItems)
            {
                if (selected != null)
                {
                    removeList.Add(selected);
                }
            }
            foreach (object remove in removeList)
            {
                lbxEvents.Items.Remove(remove);
                // The stored list is keyed by display name, so the item's ToString() result is
                // used as the key; if it is not a key, SortedList.Remove leaves the list
                // unchanged.
                myApprovedEventLists[cmbProcessActionName.SelectedIndex].Remove(remove.ToString());
            }
        }

        /// <summary>
        /// Mouse-up and selection changes both refresh the button states.
        /// </summary>
        private void lbxEvents_MouseUp(object sender, MouseEventArgs e)
        {
            UpdateListBox();
        }

        private void lbxEvents_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateListBox();
        }

        private void UpdateListBox()
        {
            // Remove needs at least one selected row and Clear at least one row; both also need
            // the process list switched on.
            btnRemove.Enabled = lbxEvents.SelectedItems.Count > 0 && cmbProcessActionName.Checked;
            btnClear.Enabled = lbxEvents.Items.Count > 0 && cmbProcessActionName.Checked;
        }

        private void FillEventList()
        {
            int selectedComboIndex = cmbProcessActionName.SelectedIndex;
            // -1 means no entry is selected, so there is no list to show.
            if (selectedComboIndex == -1)
                return;
            // A list that has not been created leaves the list box as it is.
            if (myApprovedEventLists[selectedComboIndex] != null)
            {
                lbxEvents.Items.Clear();
                ImageListBoxItem[] itemsToAdd = new ImageListBoxItem[myApprovedEventLists[selectedComboIndex].Count];
                for (int i = 0; i < myApprovedEventLists[selectedComboIndex].Count; i++)
                {
                    // Rows are built from Values in key order and hold display names only.
                    itemsToAdd[i] = new ImageListBoxItem(myApprovedEventLists[selectedComboIndex].Values[i].DisplayName, 0);
                }
                lbxEvents.Items.AddRange(itemsToAdd);
            }
        }


        /// <summary>
        /// Notification received telling the section what the current database is
        /// </summary>
        /// <param name="SourceItem"></param>
        /// <param name="configControl"></param>
        /// <param name="param"></param>
        public override void ReceiveChangeNotification(string SourceItem, ObtaTia.DocumentLibrary.ConfigurationControls.ConfigurationControl configControl, object param)
        {
            switch (SourceItem)
            {
                case "FilterSQLDatabase":
                    // The process choices are dropped on every database notification, so the list
                    // form never shows choices loaded for an earlier database.
                    myDisplayedEvents = null;
                    DatabaseConnectionSettings settings = param as DatabaseConnectionSettings;
                    if (settings != null)
                    {
                        myDatabaseSettings = settings;
                        // A load starts only if the worker is idle and the process list is on,
                        // because RunWorkerAsync throws on a busy worker; otherwise the reload is
                        // deferred through myRefreshNeeded.
                        if (!bw.IsBusy  && cmbProcessActionName.Checked)
                        {
                            // Clearing myHasData first disables both add buttons until the worker
                            // finishes.
                            myHasData = false;
                            ResetAddButtons();
                            bw.RunWorkerAsync(settings);
                        }
                        else
                        {
                            myRefreshNeeded = true;

                        }
                    }
                    break;
                case "DateRangeStyle":
                    // A deferred reload runs on a DateRangeStyle notification once the worker is
                    // idle and the list is on; the flag is cleared only when a load actually
                    // starts.
                    if (myDatabaseSettings != null && myRefreshNeeded && !bw.IsBusy && cmbProcessActionName.Checked)
                    {
                        myHasData = false;
                        ResetAddButtons();
                        bw.RunWorkerAsync(myDatabaseSettings);
                        myRefreshNeeded = false;
                    }
                    break;
            }

            // The base class gets every notification after this handling, including those not
            // matched above.
            base.ReceiveChangeNotification(SourceItem, configControl, param);
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // This is a long running task, so it runs on the worker thread, on the settings it
            // was started with.
            LoadProcessesAndComputers((DatabaseConnectionSettings)e.Argument);
        }

        /// <summary>
        /// Loads the list of process definitions and the list of computer names from the database.
        /// </summary>
        private void LoadProcessesAndComputers(DatabaseConnectionSettings databaseSettings)
        {
            // Load the process type lists
            QueryDataTable dt = new QueryDataTable(databaseSettings, string.Format(PROCESS_DEFINITIONS_QUERY,
                Environment.NewLine, PROCESS_DEFINITIONS_FILTER, PROCESS_DEFINITIONS_ORDER));

            // Without process rows, myDisplayedEvents keeps whatever value it had when the load
            // started.
            if (dt.Rows.Count > 0)
            {
                // Take the unsorted list and sort it.
                SortedList<string, string> processesToAdd = SortProcesses(dt);
                // Store the items and get everything out of the DataTable as quickly as possible.
                myDisplayedEvents = new ApprovedItem[processesToAdd.Count];
                for (int i = 0; i < processesToAdd.Count; i++)
                {
                    // Each key from SortProcesses becomes the display name, and its combined row
                    // text becomes the internal name.
                    myDisplayedEvents[i] = new ApprovedItem(processesToAdd.Keys[i], processesToAdd.Values[i]);
                }
            }

            // Now load the computers
            QueryDataTable computerTable = new QueryDataTable(databaseSettings, string.Format(COMPUTERS_QUERY,
                NativeLoader.DecryptString(22316), NativeLoader.DecryptString(22336), NativeLoader.DecryptString(22448)));

            DataRowCollection rows = computerTable.Rows;

            // Load the computer name lists
            if (rows.Count > 0)
            {
                myComputerNames = new string[rows.Count];
                for (int i = 0; i < rows.Count; i++)
                {
                    // The cast expects a string in the first column; a DBNull cell would throw,
                    // and that error reaches bw_RunWorkerCompleted through e.Error.
                    myComputerNames[i] = (string)rows[i][0];
                }


                myHasData = true;
            }

            // OK, data is loaded and sorted.
            myHasData = dt.Rows.Count > 0 && rows.Count > 0;
        }

        /// <summary>
        /// Builds a map from a display key to combined row text. The key is the row's text after
        /// the last occurrence of a string from NativeLoader.DecryptString, or the whole text when
        /// LastIndexOf returns -1. The result is ordered by key with the default string comparer.
        /// </summary>
        private SortedList<string, string> SortProcesses(QueryDataTable unsorted)
        {
            SortedList<string, string> sorted = new SortedList<string, string>();

            foreach (DataRow row in unsorted.Rows)
            {
                if (sorted.ContainsKey(row[0].ToString().Remove(0, row[0].ToString().LastIndexOf(NativeLoader.DecryptString(22468)) + 1).ToString()))
                {
                    string key = row[0].ToString().Remove(0, row[0].ToString().LastIndexOf(NativeLoader.DecryptString(22474)) + 1).ToString();
                    // A repeated key appends the new row's full text to the stored value, joined
                    // by another DecryptString result, so one display name can carry several rows.
                    sorted[key] = sorted[key] + NativeLoader.DecryptString(22480) + row[0].ToString();
                }
                else
                {
                    sorted[row[0].ToString().Remove(0, row[0].ToString().LastIndexOf(NativeLoader.DecryptString(22486)) + 1).ToString()] =
                        row[0].ToString();
                }
            }

            return sorted;
        }


        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Completion runs on the thread that started the worker, so the buttons are updated
            // and a failed load is shown here rather than in DoWork.
            ResetAddButtons();
            // e.Error is set when LoadProcessesAndComputers threw on the worker thread; the
            // message box uses the control's Text as its caption.
            if (e.Error != null)
                XtraMessageBox.Show(this, e.Error.Message, Text);

        }

        private void ResetAddButtons()
        {
            // Called before a load to disable both buttons and after it to reflect the result.
            btnGetEventsFromList.Enabled = (myHasData && cmbProcessActionName.Checked);
            btnGetEventsFromComputers.Enabled = (myHasData && cmbProcessActionName.Checked);

        }

        private void ProcessTrackingSection_Disposed(object sender, EventArgs e)
        {
            // Sniff out any memory leaks
            this.bw.DoWork -= new DoWorkEventHandler(bw_DoWork);
            this.bw.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            this.bw.Dispose();
            this.Disposed -= new EventHandler(ProcessTrackingSection_Disposed);
        }

        /// <summary>
        /// Reorders cmbDisplayedOn's loaded rows by the numeric value of the first column. Names
        /// starting with HEX_WORKSTATION_ID_PREFIX are read as base 16 and offset by 4294967296,
        /// and all others are read as decimal.
        /// </summary>
        private static void SortWorkstationIds(System.Data.DataTable dtTable)
        {
            SortedList<long, string> sortedNames = new SortedList<long, string>();
            // Reorder the box
            foreach (DataRow row in dtTable.Rows)
            {
                string machineName = row[0] as string;
                if (machineName != null)
                {
                    if (machineName.StartsWith(HEX_WORKSTATION_ID_PREFIX))
                    {
                        // For example, decimal "42" gets key 42, while a hex name whose digits are
                        // worth 10 gets 4294967306, so hex names follow every decimal name below
                        // 4294967296. Two names with the same value share a key, and only the last
                        // one is kept.
                        sortedNames[Convert.ToInt64(machineName, 16) + 4294967296] = machineName;
                    }
                    else
                    {
                        // A name that is not a decimal number makes Convert.ToInt64 throw before
                        // the rows are cleared, so the table is left as loaded.
                        sortedNames[Convert.ToInt64(machineName)] = machineName;
                    }
                }
            }

            // Clear it out and load it back in.
            dtTable.Rows.Clear();

            // Rows are rebuilt from Values in ascending key order, with only the first column set;
            // null names were skipped above and are gone.
            foreach (string name in sortedNames.Values)
            {
                DataRow row = dtTable.NewRow();
                row[0] = name;
                dtTable.Rows.Add(row);
            }
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only components is disposed here; the worker is disposed by the Disposed handler.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProcessTrackingSection));
            ObtaTia.DocumentLibrary.DatabaseConnectionSettings dbConnSettings = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
            ObtaTia.DocumentLibrary.DatabaseConnectionSettings dbConnSettings1 = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
            ObtaTia.DocumentLibrary.DatabaseConnectionSettings dbConnSettings2 = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
            ObtaTia.DocumentLibrary.DatabaseConnectionSettings dbConnSettings3 = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
            ObtaTia.DocumentLibrary.DatabaseConnectionSettings dbConnSettings4 = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
            ObtaTia.DocumentLibrary.DatabaseConnectionSettings dbConnSettings5 = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
            ObtaTia.DocumentLibrary.DatabaseConnectionSettings dbConnSettings6 = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cmbProcDefn = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.chkShowChildren = new ObtaTia.ConfigurationItems.CheckBoxConfig();
            this.cmbDisplayedOn = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.cmbUser = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.cmbMachine = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.cmbApplication = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.lbxEvents = new DevExpress.XtraEditors.ImageListBoxControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.btnGetEventsFromComputers = new DevExpress.XtraEditors.SimpleButton();
            this.btnGetEventsFromList = new DevExpress.XtraEditors.SimpleButton();
            this.cmbTable = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.cmbProcessActionName = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProcDefn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDisplayedOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMachine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbApplication)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbxEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProcessActionName)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.cmbProcDefn);
            this.splitContainer1.Panel1.Controls.Add(this.chkShowChildren);
            this.splitContainer1.Panel1.Controls.Add(this.cmbDisplayedOn);
            this.splitContainer1.Panel1.Controls.Add(this.cmbUser);
            this.splitContainer1.Panel1.Controls.Add(this.cmbMachine);
            this.splitContainer1.Panel1.Controls.Add(this.cmbApplication);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lbxEvents);
            this.splitContainer1.Panel2.Controls.Add(this.btnClear);
            this.splitContainer1.Panel2.Controls.Add(this.btnRemove);
            this.splitContainer1.Panel2.Controls.Add(this.btnGetEventsFromComputers);
            this.splitContainer1.Panel2.Controls.Add(this.btnGetEventsFromList);
            this.splitContainer1.Panel2.Controls.Add(this.cmbTable);
            this.splitContainer1.Panel2.Controls.Add(this.cmbProcessActionName);
            // 
            // cmbProcDefn
            // 
            resources.ApplyResources(this.cmbProcDefn, "cmbProcDefn");
            this.cmbProcDefn.CheckBox = false;
            this.cmbProcDefn.Checked = true;
            this.cmbProcDefn.ComboBox = true;
            this.cmbProcDefn.ComboBoxItems.AddRange(new object[] {
            resources.GetString("resource.ComboBoxItems"),
            resources.GetString("resource.ComboBoxItems1"),
            resources.GetString("resource.ComboBoxItems2")});
            this.cmbProcDefn.ComboBoxItemsSorted = false;
            this.cmbProcDefn.ComboBoxSubstringChar = "";
            this.cmbProcDefn.ComboBoxSubstringItems = false;
            this.cmbProcDefn.ComboBoxSubstringLeftRemove = true;
            dbConnSettings.ConnectionString = null;
            dbConnSettings.DatabaseProvider = null;
            this.cmbProcDefn.DatabaseConfiguration = dbConnSettings;
            this.cmbProcDefn.DisplayMember = null;
            this.cmbProcDefn.Grayed = false;
            this.cmbProcDefn.IdValue = null;
            this.cmbProcDefn.MaximumSize = new System.Drawing.Size(500, 200);
            this.cmbProcDefn.Name = "cmbProcDefn";
            this.cmbProcDefn.ParentDisplayName = null;
            this.cmbProcDefn.Query = null;
            this.cmbProcDefn.ReceiveNotifications = false;
            this.cmbProcDefn.SelectedIndex = 0;
            this.cmbProcDefn.SelectedText = "All processes";
            this.cmbProcDefn.SendNotifications = false;
            this.cmbProcDefn.TextEditDisabled = true;
            this.cmbProcDefn.UseInternalValue = false;
            // 
            // chkShowChildren
            // 
            resources.ApplyResources(this.chkShowChildren, "chkSpecifyTables");
            this.chkShowChildren.CheckBox = true;
            this.chkShowChildren.Checked = false;
            this.chkShowChildren.Grayed = false;
            this.chkShowChildren.MaximumSize = new System.Drawing.Size(500, 200);
            this.chkShowChildren.Name = "chkSpecifyTables";
            this.chkShowChildren.ParentDisplayName = null;
            this.chkShowChildren.ReceiveNotifications = false;
            this.chkShowChildren.SendNotifications = false;
            // 
            // cmbDisplayedOn
            // 
            resources.ApplyResources(this.cmbDisplayedOn, "cmbDisplayedOn");
            this.cmbDisplayedOn.CheckBox = true;
            this.cmbDisplayedOn.Checked = false;
            this.cmbDisplayedOn.ComboBox = true;
            this.cmbDisplayedOn.ComboBoxItemsSorted = false;
            this.cmbDisplayedOn.ComboBoxSubstringChar = "";
            this.cmbDisplayedOn.ComboBoxSubstringItems = false;
            this.cmbDisplayedOn.ComboBoxSubstringLeftRemove = true;
            dbConnSettings1.ConnectionString = null;
            dbConnSettings1.DatabaseProvider = null;
            this.cmbDisplayedOn.DatabaseConfiguration = dbConnSettings1;
            this.cmbDisplayedOn.DisplayMember = "IS_QMachineName";
            this.cmbDisplayedOn.Grayed = false;
            this.cmbDisplayedOn.IdValue = null;
            this.cmbDisplayedOn.MaximumSize = new System.Drawing.Size(500, 200);
            this.cmbDisplayedOn.Name = "cmbDisplayedOn";
            this.cmbDisplayedOn.ParentDisplayName = null;
            this.cmbDisplayedOn.Query = null;
            this.cmbDisplayedOn.ReceiveNotifications = true;
            this.cmbDisplayedOn.SelectedIndex = -1;
            this.cmbDisplayedOn.SelectedText = "";
            this.cmbDisplayedOn.SendNotifications = true;
            this.cmbDisplayedOn.TextEditDisabled = false;
            this.cmbDisplayedOn.UseInternalValue = false;
            this.cmbDisplayedOn.OnChanged += new System.EventHandler(this.cmbDisplayedOn_OnChanged);
            // 
            // cmbUser
            // 
            resources.ApplyResources(this.cmbUser, "cmbUser");
            this.cmbUser.CheckBox = true;
            this.cmbUser.Checked = false;
            this.cmbUser.ComboBox = true;
            this.cmbUser.ComboBoxItemsSorted = false;
            this.cmbUser.ComboBoxSubstringChar = "";
            this.cmbUser.ComboBoxSubstringItems = false;
            this.cmbUser.ComboBoxSubstringLeftRemove = true;
            dbConnSettings2.ConnectionString = null;
            dbConnSettings2.DatabaseProvider = null;
            this.cmbUser.DatabaseConfiguration = dbConnSettings2;
            this.cmbUser.DisplayMember = "IS_Username";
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
            // cmbMachine
            // 
            resources.ApplyResources(this.cmbMachine, "cmbMachine");
            this.cmbMachine.CheckBox = true;
            this.cmbMachine.Checked = false;
            this.cmbMachine.ComboBox = true;
            this.cmbMachine.ComboBoxItemsSorted = false;
            this.cmbMachine.ComboBoxSubstringChar = "";
            this.cmbMachine.ComboBoxSubstringItems = false;
            this.cmbMachine.ComboBoxSubstringLeftRemove = true;
            dbConnSettings3.ConnectionString = null;
            dbConnSettings3.DatabaseProvider = null;
            this.cmbMachine.DatabaseConfiguration = dbConnSettings3;
            this.cmbMachine.DisplayMember = "IS_QMachineName";
            this.cmbMachine.Grayed = false;
            this.cmbMachine.IdValue = null;
            this.cmbMachine.MaximumSize = new System.Drawing.Size(500, 200);
            this.cmbMachine.Name = "cmbMachine";
            this.cmbMachine.ParentDisplayName = null;
            this.cmbMachine.Query = null;
            this.cmbMachine.ReceiveNotifications = true;
            this.cmbMachine.SelectedIndex = -1;
            this.cmbMachine.SelectedText = "";
            this.cmbMachine.SendNotifications = true;
            this.cmbMachine.TextEditDisabled = false;
            this.cmbMachine.UseInternalValue = false;
            // 
            // cmbApplication
            // 
            resources.ApplyResources(this.cmbApplication, "cmbApplication");
            this.cmbApplication.CheckBox = true;
            this.cmbApplication.Checked = false;
            this.cmbApplication.ComboBox = true;
            this.cmbApplication.ComboBoxItemsSorted = false;
            this.cmbApplication.ComboBoxSubstringChar = "";
            this.cmbApplication.ComboBoxSubstringItems = false;
            this.cmbApplication.ComboBoxSubstringLeftRemove = true;
            dbConnSettings4.ConnectionString = null;
            dbConnSettings4.DatabaseProvider = null;
            this.cmbApplication.DatabaseConfiguration = dbConnSettings4;
            this.cmbApplication.DisplayMember = "IS_ApplicationName";
            this.cmbApplication.Grayed = false;
            this.cmbApplication.IdValue = null;
            this.cmbApplication.MaximumSize = new System.Drawing.Size(500, 200);
            this.cmbApplication.Name = "cmbApplication";
            this.cmbApplication.ParentDisplayName = null;
            this.cmbApplication.Query = null;
            this.cmbApplication.ReceiveNotifications = true;
            this.cmbApplication.SelectedIndex = -1;
            this.cmbApplication.SelectedText = "";
            this.cmbApplication.SendNotifications = true;
            this.cmbApplication.TextEditDisabled = false;
            this.cmbApplication.UseInternalValue = false;
            // 
            // lbxEvents
            // 
            resources.ApplyResources(this.lbxEvents, "lbxEvents");
            this.lbxEvents.ImageList = this.imageList1;
            this.lbxEvents.MultiColumn = true;
            this.lbxEvents.Name = "lbxEvents";
            this.lbxEvents.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbxEvents.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.lbxEvents.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbxEvents_MouseUp);
            this.lbxEvents.SelectedIndexChanged += new System.EventHandler(this.lbxEvents_SelectedIndexChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Computer10.ico");
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnGetEventsFromComputers
            // 
            resources.ApplyResources(this.btnGetEventsFromComputers, "btnGetEventsFromComputers");
            this.btnGetEventsFromComputers.Name = "btnGetEventsFromComputers";
            this.btnGetEventsFromComputers.Click += new System.EventHandler(this.btnGetEventsFromComputers_Click);
            // 
            // btnGetEventsFromList
            // 
            resources.ApplyResources(this.btnGetEventsFromList, "btnGetEventsFromList");
            this.btnGetEventsFromList.Name = "btnGetEventsFromList";
            this.btnGetEventsFromList.Click += new System.EventHandler(this.btnGetEventsFromList_Click);
            // 
            // cmbTable
            // 
            resources.ApplyResources(this.cmbTable, "cmbTable");
            this.cmbTable.CheckBox = true;
            this.cmbTable.Checked = false;
            this.cmbTable.ComboBox = true;
            this.cmbTable.ComboBoxItemsSorted = true;
            this.cmbTable.ComboBoxSubstringChar = "";
            this.cmbTable.ComboBoxSubstringItems = true;
            this.cmbTable.ComboBoxSubstringLeftRemove = true;
            dbConnSettings5.ConnectionString = null;
            dbConnSettings5.DatabaseProvider = null;
            this.cmbTable.DatabaseConfiguration = dbConnSettings5;
            this.cmbTable.DisplayMember = "IS_TableName";
            this.cmbTable.Grayed = false;
            this.cmbTable.IdValue = null;
            this.cmbTable.MaximumSize = new System.Drawing.Size(500, 200);
            this.cmbTable.Name = "cmbTable";
            this.cmbTable.ParentDisplayName = null;
            this.cmbTable.Query = null;
            this.cmbTable.ReceiveNotifications = true;
            this.cmbTable.SelectedIndex = -1;
            this.cmbTable.SelectedText = "";
            this.cmbTable.SendNotifications = true;
            this.cmbTable.TextEditDisabled = false;
            this.cmbTable.UseInternalValue = false;
            // 
            // cmbProcessActionName
            // 
            this.cmbProcessActionName.CheckBox = true;
            resources.ApplyResources(this.cmbProcessActionName, "cmbProcessActionName");
            this.cmbProcessActionName.Checked = false;
            this.cmbProcessActionName.ComboBox = true;
            this.cmbProcessActionName.ComboBoxItems.AddRange(new object[] {
            resources.GetString(NativeLoader.DecryptString(23612)),
            resources.GetString(NativeLoader.DecryptString(23656))});
            this.cmbProcessActionName.ComboBoxItemsSorted = false;
            this.cmbProcessActionName.ComboBoxSubstringChar = "";
            this.cmbProcessActionName.ComboBoxSubstringItems = false;
            this.cmbProcessActionName.ComboBoxSubstringLeftRemove = true;
            dbConnSettings6.ConnectionString = null;
            dbConnSettings6.DatabaseProvider = null;
            this.cmbProcessActionName.DatabaseConfiguration = dbConnSettings6;
            this.cmbProcessActionName.DisplayMember = null;
            this.cmbProcessActionName.Grayed = false;
            this.cmbProcessActionName.IdValue = null;
            this.cmbProcessActionName.MaximumSize = new System.Drawing.Size(500, 200);
            this.cmbProcessActionName.Name = "cmbProcessActionName";
            this.cmbProcessActionName.ParentDisplayName = null;
            this.cmbProcessActionName.Query = null;
            this.cmbProcessActionName.ReceiveNotifications = false;
            this.cmbProcessActionName.SelectedIndex = 0;
            this.cmbProcessActionName.SelectedText = "";
            this.cmbProcessActionName.SendNotifications = true;
            this.cmbProcessActionName.TextEditDisabled = true;
            this.cmbProcessActionName.UseInternalValue = false;
            this.cmbProcessActionName.OnChanged += new System.EventHandler(this.cmbProcessActionName_OnChanged);
            // 
            // ProcessTrackingSection
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splitContainer1);
            this.Name = "ProcessTrackingSection";
            this.ReceiveNotifications = true;
            this.Load += new System.EventHandler(this.cmbProcessActionName_OnChanged);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbProcDefn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDisplayedOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMachine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbApplication)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbxEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProcessActionName)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
