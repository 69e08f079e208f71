/*
 * A configuration page that lets the user pick which execution snapshots to graph: a hand-chosen
 * set (index 0), every stored snapshot (index 1), or those from the last N days (index 2). A
 * database-settings notification loads every row of ExecutionSnapshotInfo into an array of
 * SnapshotInfo, and the period combo filters that array into the visible list. The hand-chosen set
 * is held as the keys of a sorted list, which the selection dialog and LoadConfig fill and
 * SaveConfig writes back. Each change ends by notifying listeners and recomputing readiness from
 * the period and the visible list's count.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ObtaTia.DocumentLibrary.ConfigurationControls;
using ObtaTia.DocumentLibrary.DatabaseHelper;
using System.Xml;
using System.Data;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentConfigurations.Forms;
using System.Collections;

namespace ObtaTia.DocumentConfigurations.ConfigurationSections
{
    public partial class SnapshotEvolutionSection : ConfigurationSection
	{
		// The names the configuration reads the page's choices under: the page's node, the period
		// (its index), the day count typed for the last days, and the oldest time of the rows.
		public const string SectionName = "SnapshotEvolutionSection";
		public const string SectionTimeCondition = "comboSnapshotPeriod";
		public const string SectionDaysBefore = "comboAvailableSnapshots";
		public const string SectionDatetimeOlder = "DatetimeOlder";

		private DatabaseConnectionSettings _databaseConfiguration;
		/// <summary>
		/// Every loaded snapshot in query order; null until a database notification returns at
		/// least one row, and reset to null by every later database notification.
		/// </summary>
		SnapshotInfo[] _snapshotList;
		/// <summary>
		/// Keys are the chosen snapshot ids and values are always stored as null, so only the keys
		/// matter; the sorting keeps them ascending for SaveConfig and LastSnapshot.
		/// </summary>
		SortedList<int, SnapshotInfo> _snapshotListToBeGraphed;

		public SnapshotEvolutionSection()
		{
			_snapshotListToBeGraphed = new SortedList<int,SnapshotInfo>();
            InitializeComponent();

			// The page starts as not ready, with the period set to index 1, which lists every
			// loaded snapshot.
			_IsReady = false;
			comboSnapshotPeriod.SelectedIndex = 1;
		}

		private void SnapshotPeriodChange(object sender, EventArgs e)
		{
            // The day count box is usable only for the "recent days" choice (index 2); the list
            // and its buttons only for the chosen-snapshots choice (index 0).
            comboAvailableSnapshots.Grayed = comboSnapshotPeriod.SelectedIndex != 2;
			bool enableControls = comboSnapshotPeriod.SelectedIndex == 0;
			btGetSnapshots.Enabled = enableControls;
			btDelete.Enabled = enableControls;
			btDeleteAll.Enabled = enableControls;
			listSavedSnapshots.Enabled = enableControls;

			// Rebuilds the visible list for the new period; with no snapshots loaded it returns
			// early and the list keeps its old entries.
			FillSnapshotChosenList();
			TriggerChangeNotification();
			ReevaluateIfIsReady();
		}

        public override void ReceiveChangeNotification(string SourceItem, DocumentLibrary.ConfigurationControls.ConfigurationControl configControl, object param)
        {
            // Only database notifications are handled; any other source is ignored.
            if (SourceItem == DocumentLibrary.DatabaseHelper.SqlGenerator.ChangeNotificationSourceTypeName)
            {
                listSavedSnapshots.Items.Clear();
                // A new database makes the old snapshot list invalid, so it is dropped even if the
                // new settings are not usable.
                _snapshotList = null;

                DatabaseConnectionSettings dbInfo = param as DatabaseConnectionSettings;
                if (dbInfo != null)
                {
                    _databaseConfiguration = dbInfo;
                    QueryDataSet snapshots = new QueryDataSet(_databaseConfiguration, "SELECT * FROM ExecutionSnapshotInfo");
                    // With no table or no rows, _snapshotList stays null and the cleared list
                    // stays empty, and readiness is not recomputed here.
                    if (snapshots.Tables.Count > 0 && snapshots.Tables[0].Rows.Count > 0)
                    {
                        _snapshotList = new SnapshotInfo[snapshots.Tables[0].Rows.Count];
                        int i = 0;
                        foreach (DataRow row in snapshots.Tables[0].Rows)
                        {
                            _snapshotList[i++] = new SnapshotInfo(row);
                        }
                        FillSnapshotChosenList();
						ReevaluateIfIsReady();
                    }
                }
            }
        }

		private void FillSnapshotChosenList()
		{
			if (_snapshotList == null)
				return;

			listSavedSnapshots.Items.Clear();
			switch (comboSnapshotPeriod.SelectedIndex)
			{
				// Shows only loaded snapshots whose id is in the chosen set; a chosen id with no
				// loaded row stays chosen but is not displayed.
				case 0:
					SnapshotInfo temp;
					foreach (SnapshotInfo sn in _snapshotList)
						if (_snapshotListToBeGraphed.TryGetValue(sn.Snapshot, out temp))
							listSavedSnapshots.Items.Add(sn);
					break;
				case 1:
					listSavedSnapshots.Items.AddRange(_snapshotList);
					break;
				case 2:
					// If the text does not parse, dayCount stays 0, the span is zero, and only
					// snapshots timed later than now pass. For example, "7" keeps snapshots taken
					// less than seven days ago.
					int dayCount = 0;
					try
					{
						dayCount = Convert.ToInt32(comboAvailableSnapshots.SelectedText);
					}
					catch { }
					foreach (SnapshotInfo sn in _snapshotList)
						if (DateTime.Now - sn.ShotTime < new TimeSpan(dayCount, 0, 0, 0))
							listSavedSnapshots.Items.Add(sn);
					break;
			}
		}

        public override void LoadConfig(XmlNode xmlConfiguration)
        {
            XmlNode informationNode;
            base.LoadConfig(xmlConfiguration, out informationNode);
			string savedSnapshots = XmlDataHelper.ReadString(informationNode, "SnapshotsIdsToBeGraphed", "");
			// An empty saved string splits into one empty item, which is skipped; a non-numeric
			// item makes Convert.ToInt32 throw. Ids are added without clearing earlier entries.
			foreach (string snapshot in savedSnapshots.Split(','))
				if (snapshot != string.Empty)
					_snapshotListToBeGraphed[Convert.ToInt32(snapshot)] = null;

			// The loaded ids are not displayed here; they appear when FillSnapshotChosenList next
			// runs on a period change or a database load.
			TriggerChangeNotification();
			ReevaluateIfIsReady();
        }

        public override void SaveConfig(XmlNode xmlConfiguration)
        {
            XmlNode informationNode;
            base.SaveConfig(xmlConfiguration, out informationNode);
			MergeableString snapshotsBuilder = new MergeableString();
			// Keys are written in ascending order as a comma-separated list, e.g. "3,7,12", which
			// LoadConfig reads back.
			foreach (KeyValuePair<int, SnapshotInfo> entry in _snapshotListToBeGraphed)
				snapshotsBuilder.MergeWithComa(entry.Key.ToString());

			XmlDataHelper.WriteString(informationNode, "SnapshotsIdsToBeGraphed", (string)snapshotsBuilder);
        }

		private void btDeleteAll_Click(object sender, EventArgs e)
		{
			// Empties both the chosen set and the visible list, so readiness under index 0 drops
			// to false.
			_snapshotListToBeGraphed.Clear();
			listSavedSnapshots.Items.Clear(); 
			TriggerChangeNotification();
			ReevaluateIfIsReady();
		}

		private void btDelete_Click(object sender, EventArgs e)
		{
			// Selected items are copied first because removing from Items while enumerating
			// SelectedItems would change the collection being walked.
			List<SnapshotInfo> itensToDelete = new List<SnapshotInfo>();
			foreach (object objentry in listSavedSnapshots.SelectedItems)
			{
				SnapshotInfo snt = objentry as SnapshotInfo;
				if (snt != null)
					itensToDelete.Add(snt);
			}

			foreach (SnapshotInfo sn in itensToDelete)
			{
				listSavedSnapshots.Items.Remove(sn);
				// Removing by id keeps the chosen set and the visible list in step, so a deleted
				// snapshot is not written by SaveConfig.
				_snapshotListToBeGraphed.Remove(sn.Snapshot);
			}

			TriggerChangeNotification();
			ReevaluateIfIsReady();
		}

		public int LastSnapshot
		{
			get
			{
				if (comboSnapshotPeriod.SelectedIndex == 0)
				{
					// Keys of the sorted list are ascending, so the last key is the highest chosen
					// snapshot; 1 is returned when nothing is chosen.
					if (_snapshotListToBeGraphed.Count > 0)
						return _snapshotListToBeGraphed.Keys[_snapshotListToBeGraphed.Count - 1];
					return 1;
				}
				// Outside index 0, the result comes from the loaded array rather than from the
				// visible list, so the day filter does not affect it.
				if (_snapshotList == null)
					return 1;
				// Assumes the query returned snapshots in ascending order, so the last array entry
				// is the newest one.
				return _snapshotList[_snapshotList.Length - 1].Snapshot;
			}
		}

        private void btGetSnapshots_Click(object sender, EventArgs e)
        {
            // The dialog receives the full loaded array, which is null if nothing has been loaded
            // yet.
            SnapshotSelectionForm form = new SnapshotSelectionForm(_snapshotList);
            if (form.ShowDialog() == DialogResult.OK && form.SelectedSnapshots.Length > 0)
            {
                SnapshotInfo temp;
                foreach (SnapshotInfo sn in form.SelectedSnapshots)
                    if (!_snapshotListToBeGraphed.TryGetValue(sn.Snapshot, out temp))
                    {
                        listSavedSnapshots.Items.Add(sn);
                        _snapshotListToBeGraphed[sn.Snapshot] = null;
                    }
                TriggerChangeNotification();
                ReevaluateIfIsReady();
            }
        }

        #region Snapshot Info 
        /// <summary>
        /// One row of ExecutionSnapshotInfo, shown in the list through ToString.
        /// </summary>
        public class SnapshotInfo
        {
            string _representation;
            string _processName;
            string _description;

            public SnapshotInfo(DataRow snapshotRow)
            {
                // The date and shot casts throw if a column holds DBNull or a different type; only
                // processName and description are checked for DBNull.
                ShotTime = (DateTime)snapshotRow["date"];
                Snapshot = (int)snapshotRow["shot"];
                object processName = snapshotRow["processName"];
                object description = snapshotRow["description"];
                _representation = string.Empty;
                if (processName is DBNull)
                {
                    if (!(description is DBNull))
                        _representation = _description = (string)description;
                }
                else
                    _representation = _processName = (string)processName;

                // Displayed as "id - date - name", using the process name when present, else the
                // description, else nothing.
                _representation = string.Format("{0} - {1} - {2}", Snapshot, ShotTime, _representation);

            }

            public override string ToString()
            {
                return _representation;
            }

            /// <summary>
            /// The snapshot id, used as the key in the chosen set.
            /// </summary>
            public int Snapshot;
            public DateTime ShotTime;
        }
        #endregion

        private void OnItemSelectedChange()
        {
            // Delete needs a selection, and Delete All needs at least one listed entry.
            btDelete.Enabled = listSavedSnapshots.SelectedItems.Count > 0;
			btDeleteAll.Enabled = listSavedSnapshots.Items.Count > 0;
        }

        private void ListSnapshotsChange(object sender, EventArgs e)
        {
            // Called on list selection changes and on load, so the button states follow the
            // current list.
            OnItemSelectedChange();
        }

        private void SnapshotEvolutionSection_Load(object sender, EventArgs e)
        {
            OnItemSelectedChange();
        }

		private void ReevaluateIfIsReady()
		{
            // Ready when a period other than "chosen snapshots" is picked, or when the chosen list
            // holds at least two entries.
            base.IsReady = comboSnapshotPeriod.SelectedIndex > 0 || listSavedSnapshots.Items.Count > 1;
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Frees the designer-created components before the base control disposes itself.
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
