/*
 * A configuration control that lets the user pick a process snapshot from a lookup list filled
 * from the ISMcProcessSnapshots table. Assigning DatabaseConfiguration, directly or through a
 * change notification carrying database settings, reloads the table, adds a DisplayMember text
 * column, binds it to the editor and reapplies the stored relative position. That position counts
 * back from the last row, so it keeps pointing at the newest entries as rows are added. Picking an
 * entry recomputes the position, while LoadConfig restores only the position and SaveConfig writes
 * both it and the selected id.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using System.Xml;

using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.ConfigurationControls;

namespace ObtaTia.ConfigurationItems
{
    public partial class SnapshotConfig : ConfigurationItem
    {
        /// <summary>
        /// Offset from the last row of m_dtbSnapshot, where 0 means the last row; it is kept even
        /// when it matches no row, so a later load can apply it.
        /// </summary>
        int m_RelativePosition;
        DatabaseConnectionSettings m_DbSetting;
        DataTable m_dtbSnapshot;

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit txtSnapshot;

        public SnapshotConfig()
        {
            m_dtbSnapshot = new DataTable();
            InitializeComponent();
            m_DbSetting = new DatabaseConnectionSettings();
            Disposed += OnSnapshotConfigDisposed;
        }

        public int Snapshot
        {
            get
            {
                // Any EditValue that is not a boxed int, including null, reads as 0.
                return (txtSnapshot.EditValue as int?) ?? 0;
            }
            set
            {
                txtSnapshot.EditValue = value;
            }
        }

        public int RelativePosition
        {
            get
            {
                return m_RelativePosition;
            }
            set
            {
                m_RelativePosition = value;
                if (m_dtbSnapshot.Rows.Count > m_RelativePosition)
                {
                    // Converts the offset to an item index; with 5 rows, offset 0 selects index 4
                    // and offset 2 selects index 2.
                    txtSnapshot.ItemIndex = m_dtbSnapshot.Rows.Count - m_RelativePosition - 1;

                    // If setting the index did not select anything, the id from column 0 of that
                    // row is assigned directly.
                    if (txtSnapshot.ItemIndex == -1)
                    {
                        this.Snapshot = (int)m_dtbSnapshot.Rows[m_dtbSnapshot.Rows.Count - m_RelativePosition - 1][0];
                    }
                    // Pumps pending window messages, so events queued by the selection change run
                    // before the setter returns.
                    Application.DoEvents();
                }
                else
                {
                    // An offset at or past the row count, such as 3 with 3 rows, or an empty table
                    // clears the selection.
                    txtSnapshot.ItemIndex = -1;
                    txtSnapshot.EditValue = null;
                }
            }
        }

        public DatabaseConnectionSettings DatabaseConfiguration
        {
            get
            {
                return m_DbSetting;
            }
            set
            {
                m_DbSetting = value;
                // Reloads on every assignment, even when the same settings object is passed again.
                LoadSnapshotList();                
            }
        }

        private void LoadSnapshotList()
        {
            try
            {
                // Columns are cleared too, because Fill rebuilds them and adding DisplayMember a
                // second time would throw a duplicate-name exception.
                this.m_dtbSnapshot.Rows.Clear();
                this.m_dtbSnapshot.Columns.Clear();

                using (DbConnection conn = m_DbSetting.GetConnection())
                {
                    // Returns with the table emptied; the current selection is not reset on this
                    // path.
                    if (conn == null)
                    {
                        return;
                    }
                    conn.Open();

                    using (DbCommand cmm = conn.CreateCommand())
                    {
                        cmm.CommandText = "select * from ISMcProcessSnapshots";

                        // An unknown provider name makes GetFactory throw, which lands in the
                        // catch below.
                        using (DbDataAdapter dad = DbProviderFactories.GetFactory(m_DbSetting.DatabaseProvider).CreateDataAdapter())
                        {
                            dad.SelectCommand = cmm;
                            dad.Fill(this.m_dtbSnapshot);
                        }
                    }
                }

                // Columns are read by position, so the table needs at least four; fewer throws and
                // is caught below.
                this.m_dtbSnapshot.Columns.Add("DisplayMember", typeof(string));

                foreach (DataRow r in this.m_dtbSnapshot.Rows)
                {
                    string strProcessName = "";
                    if (r[3] is string && !string.IsNullOrEmpty((string)r[3]))
                        strProcessName = (string)r[3];
                    else if (r[2] is string && !string.IsNullOrEmpty((string)r[2]))
                        strProcessName = (string)r[2];

                    // The name prefers a non-empty string in column 3, then column 2, else stays
                    // empty; row (7, x, "Alpha", DBNull) gives "7 (x) - Alpha".
                    r["DisplayMember"] = string.Format("{0} ({1}) - {2}", r[0], r[1], strProcessName);
                }

                this.txtSnapshot.Properties.DataSource = this.m_dtbSnapshot;

                // Reapplies the stored offset against the freshly bound rows.
                if (m_dtbSnapshot.Rows.Count > m_RelativePosition)
                {
                    RelativePosition = m_RelativePosition;
                }
                else
                {
                    txtSnapshot.ItemIndex = -1;
                    txtSnapshot.EditValue = null;
                }
            }
            catch
            {
                // Any failure clears the selection and the exception is discarded.
                txtSnapshot.ItemIndex = -1;
                txtSnapshot.EditValue = null;
            }
        }

        public override void LoadConfig(XmlNode xmlRptCfg)
        {
            XmlNode xmlMyNode = this.GetMyNode(xmlRptCfg);
            // The saved Snapshot id is not read back; the selection comes only from the offset
            // against whatever rows are loaded, defaulting to 0, the last row.
            RelativePosition = XmlDataHelper.ReadInt(xmlMyNode, "RelativePosition", 0);
        }

        public override void SaveConfig(XmlNode xmlRptCfg)
        {
            XmlNode xmlMyNode = this.GetCreateMyNode(xmlRptCfg);
            // Writes 0 when nothing is selected.
            XmlDataHelper.WriteInt(xmlMyNode, "Snapshot", this.Snapshot);
            XmlDataHelper.WriteInt(xmlMyNode, "RelativePosition", this.RelativePosition);
        }

        void OnSnapshotTextChanged(object sender, EventArgs e)
        {
            // Text edits are pushed to the other configuration items.
            this.TriggerChangeNotification();
        }

        public override void ReceiveChangeNotification(string SourceItem, ConfigurationControl configControl, object param)
        {
            // Only database settings from the Database page trigger a reload, and a null or
            // mistyped parameter is ignored.
            if (SourceItem == DocumentLibrary.DatabaseHelper.SqlGenerator.ChangeNotificationSourceTypeName)
            {
                DatabaseConnectionSettings temp = param as DatabaseConnectionSettings;
                if (temp != null)
                {
                    DatabaseConfiguration = temp;
                }
            }
        }

        public override bool Grayed
        {
            get
            {
                return m_Grayed;
            }
            set
            {
                // Only an actual change touches the child controls.
                if (m_Grayed != value)
                {
                    m_Grayed = value;

                    this.labelControl1.Enabled = !value;
                    this.txtSnapshot.Enabled = !value;
                }
            }
        }

        [Localizable(true)]
        public string TextLabel
        {
            get
            {
                return labelControl1.Text;
            }
            set
            {
                labelControl1.Text = value;
            }
        }

        public string ToolTip
        {
            get
            {
                return txtSnapshot.ToolTip;
            }
            set
            {
                txtSnapshot.ToolTip = value;
            }
        }

        public override string ParentDisplayName
        {
            get
            {
                return base.ParentDisplayName;
            }
            set
            {
                base.ParentDisplayName = value;
                // The parent's display name doubles as the editor's tooltip title.
                this.txtSnapshot.ToolTipTitle = value;
            }
        }

        private void OnSnapshotConfigDisposed(object sender, EventArgs e)
        {
            // After a load the bound table is m_dtbSnapshot; it is detached from the editor before
            // being disposed.
            DataTable dtbTemp = this.txtSnapshot.Properties.DataSource as DataTable;
            this.txtSnapshot.Properties.DataSource = null;
            if (dtbTemp != null)
            {
                dtbTemp.Dispose();
            }

            this.Disposed -= OnSnapshotConfigDisposed;
        }

        private void txtSnapshot_EditValueChanged(object sender, EventArgs e)
        {
            // No rows or no selection leaves the stored offset untouched, so clearing the editor
            // keeps the last offset.
            if (m_dtbSnapshot.Rows.Count == 0 || txtSnapshot.ItemIndex == -1)
                return;

            // Inverse of the RelativePosition setter; with 5 rows, index 1 gives offset 3.
            m_RelativePosition = m_dtbSnapshot.Rows.Count - txtSnapshot.ItemIndex - 1;
        }

        /// <summary>
        /// Each subscriber is also attached straight to the editor's EditValueChanged, so it fires
        /// on every value change as well as on base notifications.
        /// </summary>
        public override event EventHandler OnChanged
        {
            add
            {
                base.OnChanged += value;
                txtSnapshot.EditValueChanged += value;
            }
            remove
            {
                base.OnChanged -= value;
                txtSnapshot.EditValueChanged -= value;
            }
        }
    }
}
