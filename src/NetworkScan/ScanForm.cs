/*
 * Lets the user build a list of network items from a type and two texts, choose the database,
 * snapshot mode and thread count, and start or stop a scan. Starting reads a ScanConfig from the
 * controls and saves it to the settings file that the next window loads. It then runs a
 * ScanCoordinator on a background thread until the database writer ends, and sends the result back
 * through BeginInvoke. While the scan runs, a half-second timer refreshes the counters, and the
 * public notification methods fill the progress list, the error list and the record label. The
 * coordinator field is set from start until ScanEnded, and stopping and closing test it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NativeLibrary;
using ObtaTia.DocumentConfigurations.ConfigurationSections;
using ObtaTia.DocumentLibrary;
using ObtaTia.WinReporterLibrary.Scanner;
using Properties = ObtaTia.WinReporterLibrary.Properties;

namespace NetworkScan
{
    /// <summary>
    /// The scan window: the network items to scan, the database and snapshot they go to, and,
    /// while the scan runs, its progress, its errors and what the pool and the database writer
    /// tell. The items and settings are kept for the next time when a scan starts.
    /// </summary>
    public class ScanForm : XtraForm
    {
        /// <summary>
        /// The tags of the saved item lines, in the order of the item types offered.
        /// </summary>
        private static readonly string[] ItemTags = { "COMPUTER", "IPRANGE", "DOMAIN", "OU" };

        private readonly ComboBoxEdit itemTypeEdit;
        private readonly LabelControl firstLabel;
        private readonly LabelControl secondLabel;
        private readonly TextEdit firstEdit;
        private readonly TextEdit secondEdit;
        private readonly SimpleButton addButton;
        private readonly SimpleButton removeButton;
        private readonly ImageListBoxControl itemList;
        private readonly DatabaseSettingsControl databaseControl;
        private readonly ComboBoxEdit snapshotModeEdit;
        private readonly SpinEdit threadCountEdit;
        private readonly SimpleButton startButton;
        private readonly SimpleButton stopButton;
        private readonly LabelControl countersLabel;
        private readonly LabelControl recordLabel;
        private readonly ListBoxControl progressList;
        private readonly ListView errorList;
        /// <summary>
        /// A Windows Forms timer, so its ticks run on the window's thread and can set the counters
        /// label directly.
        /// </summary>
        private readonly System.Windows.Forms.Timer counterTimer;

        /// <summary>
        /// Set when a scan starts and cleared in ScanEnded; the stop button, closing and the
        /// counters treat non-null as a running scan.
        /// </summary>
        private ScanCoordinator coordinator;
        /// <summary>
        /// Set when closing is asked for during a scan, so that ScanEnded closes the window once
        /// the scan has ended.
        /// </summary>
        private bool closeWhenEnded;

        public ScanForm()
        {
            Text = Properties.Resources.ScanTitle;
            Name = "ScanForm";
            ClientSize = new Size(820, 660);
            StartPosition = FormStartPosition.CenterParent;

            AddLabel(Properties.Resources.ItemsToScan, 8, 10);
            itemTypeEdit = new ComboBoxEdit();
            itemTypeEdit.Name = "itemTypeEdit";
            itemTypeEdit.SetBounds(130, 8, 120, 20);
            itemTypeEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // The order here matches ItemTags and the caption pairs in
            // itemTypeEdit_EditValueChanged; one selected index picks from all three.
            itemTypeEdit.Properties.Items.AddRange(new object[] { Properties.Resources.ItemComputer, Properties.Resources.ItemIpRange,
                Properties.Resources.ItemDomain, Properties.Resources.ItemOu });
            itemTypeEdit.EditValueChanged += new EventHandler(itemTypeEdit_EditValueChanged);
            firstLabel = AddLabel(string.Empty, 260, 10);
            firstEdit = new TextEdit();
            firstEdit.Name = "firstEdit";
            firstEdit.SetBounds(370, 8, 150, 20);
            secondLabel = AddLabel(string.Empty, 530, 10);
            secondEdit = new TextEdit();
            secondEdit.Name = "secondEdit";
            secondEdit.SetBounds(620, 8, 110, 20);
            addButton = AddButton(Properties.Resources.AddItem, 740, 6, new EventHandler(addButton_Click));
            itemList = new ImageListBoxControl();
            itemList.Name = "itemList";
            itemList.SetBounds(8, 36, 722, 96);
            itemList.SelectionMode = SelectionMode.MultiExtended;
            removeButton = AddButton(Properties.Resources.RemoveItems, 740, 36, new EventHandler(removeButton_Click));

            databaseControl = new DatabaseSettingsControl();
            databaseControl.Name = "databaseControl";
            databaseControl.Location = new Point(0, 140);
            AddLabel(Properties.Resources.SnapshotMode, 8, 222);
            snapshotModeEdit = new ComboBoxEdit();
            snapshotModeEdit.Name = "snapshotModeEdit";
            snapshotModeEdit.SetBounds(130, 218, 120, 20);
            snapshotModeEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // The modes are added in enum order, so GetConfig can cast the selected index straight
            // to SnapshotMode, and the saved int maps back to the same entry.
            snapshotModeEdit.Properties.Items.AddRange(new object[] { ScanConfig.SnapshotMode.New, ScanConfig.SnapshotMode.Update,
                ScanConfig.SnapshotMode.Complete, ScanConfig.SnapshotMode.No });
            AddLabel(Properties.Resources.ThreadCount, 270, 222);
            threadCountEdit = new SpinEdit();
            threadCountEdit.Name = "threadCountEdit";
            threadCountEdit.SetBounds(370, 218, 60, 20);
            threadCountEdit.Properties.MinValue = 1;
            threadCountEdit.Properties.MaxValue = 100;
            startButton = AddButton(Properties.Resources.StartScan, 530, 216, new EventHandler(startButton_Click));
            stopButton = AddButton(Properties.Resources.StopScan, 620, 216, new EventHandler(stopButton_Click));
            // Stop is enabled only while a scan runs; startButton_Click and ScanEnded swap the two
            // buttons.
            stopButton.Enabled = false;

            countersLabel = AddLabel(string.Empty, 8, 252);
            countersLabel.AutoSize = false;
            countersLabel.SetBounds(8, 252, 800, 18);
            recordLabel = AddLabel(string.Empty, 8, 272);
            recordLabel.AutoSize = false;
            recordLabel.SetBounds(8, 272, 800, 18);
            progressList = new ListBoxControl();
            progressList.Name = "progressList";
            progressList.SetBounds(8, 294, 804, 170);
            AddLabel(Properties.Resources.Errors, 8, 470);
            errorList = new ListView();
            errorList.Name = "errorList";
            errorList.View = View.Details;
            errorList.FullRowSelect = true;
            errorList.SetBounds(8, 488, 804, 164);
            errorList.Columns.Add(Properties.Resources.ColumnComputer, 180);
            errorList.Columns.Add(Properties.Resources.ColumnError, 180);
            errorList.Columns.Add(Properties.Resources.ColumnDetails, 420);

            // Labels and buttons were already added by AddLabel and AddButton; this adds the
            // remaining controls.
            Controls.AddRange(new Control[] { itemTypeEdit, firstEdit, secondEdit, itemList, databaseControl, snapshotModeEdit,
                threadCountEdit, progressList, errorList });

            counterTimer = new System.Windows.Forms.Timer();
            // At 500 ms the counters refresh twice a second while a scan runs.
            counterTimer.Interval = 500;
            counterTimer.Tick += new EventHandler(counterTimer_Tick);

            // Settings load first; the change to index 0 then sets the two field captions through
            // itemTypeEdit_EditValueChanged.
            LoadSettings();
            itemTypeEdit.SelectedIndex = 0;
        }

        /// <summary>
        /// Adds a self-sizing label at the given point and returns it, so that labels whose text
        /// changes later can be kept.
        /// </summary>
        private LabelControl AddLabel(string text, int x, int y)
        {
            LabelControl label = new LabelControl();
            label.Text = text;
            label.AutoSize = true;
            label.Location = new Point(x, y);
            Controls.Add(label);
            return label;
        }

        /// <summary>
        /// Every button gets the same 80 by 24 size and its click handler here.
        /// </summary>
        private SimpleButton AddButton(string text, int x, int y, EventHandler click)
        {
            SimpleButton button = new SimpleButton();
            button.Text = text;
            button.SetBounds(x, y, 80, 24);
            button.Click += click;
            Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Where the items and settings of the last scan are kept.
        /// </summary>
        public static string SettingsFile
        {
            // The path is the ObtaTia folder under the user's application data folder, ending in
            // Scan.xml; SaveSettings creates the folder when it is missing.
            get { return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ObtaTia"), "Scan.xml"); }
        }

        private void LoadSettings()
        {
            XmlDocument xml = new XmlDocument();
            // With no file the document stays empty, so node is null, no items are read, and the
            // reads below are given a null node with their defaults.
            if (File.Exists(SettingsFile))
            {
                xml.Load(SettingsFile);
            }
            XmlNode node = xml.DocumentElement;
            List<string> items = new List<string>();
            if (node != null)
            {
                foreach (XmlNode item in node.SelectNodes("Item"))
                {
                    items.Add(item.InnerText);
                }
            }
            // Each saved line is parsed by NetworkItem.Build, the same parser addButton_Click
            // feeds, so saved and typed items are built the same way.
            ImageListBoxHelper.AddRange(itemList, items.ToArray(), new BuildItem(NetworkItem.Build));
            databaseControl.DatabaseSettings = new DatabaseConnectionSettings(
                XmlDataHelper.ReadString(node, "ConnectionString", string.Empty),
                XmlDataHelper.ReadString(node, "DatabaseProvider", DatabaseSettingsControl.SqlServerProvider));
            // The saved int is used as the list index, which matches SnapshotMode because the list
            // holds the modes in enum order.
            snapshotModeEdit.SelectedIndex = XmlDataHelper.ReadInt(node, "SnapshotMode", (int)ScanConfig.SnapshotMode.New);
            // The default thread count comes from a new ScanConfig, which sets it to 10.
            threadCountEdit.Value = XmlDataHelper.ReadInt(node, "ThreadCount", new ScanConfig().ThreadCount);
        }

        private void SaveSettings(ScanConfig config)
        {
            XmlDocument xml = new XmlDocument();
            XmlNode node = xml.AppendChild(xml.CreateElement("ScanSettings"));
            foreach (NetworkItem item in config.ScanItems)
            {
                // Each item is stored as its TextInfo, which LoadSettings later hands back to
                // NetworkItem.Build.
                node.AppendChild(xml.CreateElement("Item")).InnerText = item.TextInfo;
            }
            XmlDataHelper.WriteString(node, "ConnectionString", config.ConnectionString);
            XmlDataHelper.WriteString(node, "DatabaseProvider", config.DatabaseProvider);
            XmlDataHelper.WriteInt(node, "SnapshotMode", (int)config.ScanMode);
            XmlDataHelper.WriteInt(node, "ThreadCount", config.ThreadCount);
            // Creates the ObtaTia folder on first use, so that Save has a folder to write into.
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            xml.Save(SettingsFile);
        }

        private void itemTypeEdit_EditValueChanged(object sender, EventArgs e)
        {
            // One pair of captions for each item type, in the list's order, for the first and
            // second field labels.
            string[][] captions = {
                new string[] { Properties.Resources.ComputerAddress, Properties.Resources.ComputerName },
                new string[] { Properties.Resources.IpRangeFrom, Properties.Resources.IpRangeTo },
                new string[] { Properties.Resources.DomainNetBIOSName, Properties.Resources.DomainFQDN },
                new string[] { Properties.Resources.OuDistinguishedName, Properties.Resources.OuCanonicalName } };
            // Math.Max maps no selection (-1) to the first type, so the lookup stays in range.
            firstLabel.Text = captions[Math.Max(0, itemTypeEdit.SelectedIndex)][0];
            secondLabel.Text = captions[Math.Max(0, itemTypeEdit.SelectedIndex)][1];
        }

        /// <summary>
        /// Adds the item that the type and the two texts make, as a saved line of that type
        /// would give it.
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            // With the first type and the texts a and b this builds from COMPUTER:a:b; empty texts
            // still give both colons.
            NetworkItem item = NetworkItem.Build(ItemTags[Math.Max(0, itemTypeEdit.SelectedIndex)] + ":" + firstEdit.Text + ":" + secondEdit.Text);
            itemList.Items.Add(new ImageListBoxItem(item, item.ItemType));
            // The fields are emptied after each add, ready for the next item.
            firstEdit.Text = string.Empty;
            secondEdit.Text = string.Empty;
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            ImageListBoxHelper.DeleteSelectedItems(itemList);
        }

        private ScanConfig GetConfig()
        {
            ScanConfig config = new ScanConfig();
            List<NetworkItem> items = new List<NetworkItem>();
            foreach (object item in itemList.Items)
            {
                // Each entry holds its NetworkItem as Value, as both the loader and
                // addButton_Click put it there.
                items.Add((NetworkItem)((ImageListBoxItem)item).Value);
            }
            config.ScanItems = items.ToArray();
            config.ConnectionString = databaseControl.DatabaseSettings.ConnectionString;
            config.DatabaseProvider = databaseControl.DatabaseSettings.DatabaseProvider;
            config.ScanMode = (ScanConfig.SnapshotMode)snapshotModeEdit.SelectedIndex;
            config.ThreadCount = (int)threadCountEdit.Value;
            return config;
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            ScanConfig config = GetConfig();
            // With no items nothing is saved and no scan starts.
            if (config.ScanItems.Length == 0)
            {
                return;
            }
            // Settings are saved before the run, so they are kept even when the scan fails.
            SaveSettings(config);
            progressList.Items.Clear();
            errorList.Items.Clear();
            recordLabel.Text = string.Empty;
            startButton.Enabled = false;
            stopButton.Enabled = true;
            // Created before the thread starts, so RunScan and the timer find it already set.
            coordinator = new ScanCoordinator(config, this);
            Thread thread = new Thread(new ThreadStart(RunScan));
            // A background thread does not keep the process alive if the application exits during
            // a scan.
            thread.IsBackground = true;
            thread.Start();
            counterTimer.Start();
        }

        /// <summary>
        /// Runs the scan to its end, off the window's thread, so that the window shows what the
        /// scan tells while it waits.
        /// </summary>
        private void RunScan()
        {
            string result;
            try
            {
                // Blocks this thread until the writer ends; an exception from either starting or
                // waiting becomes the failure text.
                Run(coordinator);
                result = string.Format(Properties.Resources.ScanFinished, coordinator.SnapshotId);
            }
            catch (Exception err)
            {
                result = string.Format(Properties.Resources.ScanFailed, err.Message);
            }
            // BeginInvoke queues ScanEnded on the window's thread without blocking this one;
            // ScanEnded changes controls and clears the coordinator.
            BeginInvoke(new ScanCoordinator.TitleUpdateHandler(ScanEnded), new object[] { result });
        }

        /// <summary>
        /// Starts the scan and waits for the database writer to end.
        /// </summary>
        internal static void Run(ScanCoordinator scan)
        {
            scan.StartScan();
            scan.WaitFinal();
        }

        private void ScanEnded(string result)
        {
            // The timer stops first, then one last UpdateCounters shows the final numbers while
            // the coordinator is still set.
            counterTimer.Stop();
            UpdateCounters();
            AddProgress(result);
            SetTitle(result);
            startButton.Enabled = true;
            stopButton.Enabled = false;
            // Clearing the coordinator lets the window close and makes Stop do nothing.
            coordinator = null;
            if (closeWhenEnded)
            {
                // Close runs OnFormClosing again, which now finds no coordinator and lets the
                // window close.
                Close();
            }
        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            if (coordinator != null)
            {
                AddProgress(Properties.Resources.ScanStopping);
                // The buttons stay as they are until ScanEnded runs after RunScan returns.
                coordinator.AbortScan();
            }
        }

        /// <summary>
        /// A window closed while its scan runs stops the scan and closes once it has ended.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (coordinator != null)
            {
                // The close is cancelled here and repeated from ScanEnded, so the window stays
                // open until the scan thread has reported its result.
                e.Cancel = true;
                closeWhenEnded = true;
                coordinator.AbortScan();
            }
            base.OnFormClosing(e);
        }

        private void counterTimer_Tick(object sender, EventArgs e)
        {
            UpdateCounters();
        }

        private void UpdateCounters()
        {
            if (coordinator != null)
            {
                // Seven counters fill the resource text in this order: computers seen, active
                // items, completed, skipped, queued work items, completed work items and completed
                // connections.
                countersLabel.Text = string.Format(Properties.Resources.ScanCounters, coordinator.ComputersSeen, coordinator.ActiveItems,
                    coordinator.CompletedCount, coordinator.SkippedItems, coordinator.QueuedWorkItems, coordinator.CompletedWorkItems,
                    coordinator.CompletedConnections);
            }
        }

        private void AddProgress(string text)
        {
            progressList.Items.Add(text);
            // Selecting the last line scrolls the list so that the newest entry stays in view.
            progressList.SelectedIndex = progressList.Items.Count - 1;
        }

        public void ScanNotification(ConnectionItem item, PooledWorkerThread.NotifyLevel level)
        {
            string text;
            switch (level)
            {
                // Each level picks a resource text; an error also adds a row to the error list
                // with the item's message.
                case PooledWorkerThread.NotifyLevel.Conected:
                    text = Properties.Resources.ComputerPolled;
                    break;
                case PooledWorkerThread.NotifyLevel.Polling:
                    text = Properties.Resources.ComputerPolledAlready;
                    break;
                case PooledWorkerThread.NotifyLevel.Error:
                    text = Properties.Resources.CONNECTION_ERROR;
                    InsertError(item.ToString(), Properties.Resources.CONNECTION_ERROR, item.ErrorMessage);
                    break;
                default:
                    // For other levels the text follows the item's state: connecting, polling, or
                    // else stopped.
                    text = item.State == PooledConnectionThread.State.Connecting ? Properties.Resources.ComputerConnecting
                        : item.State == PooledConnectionThread.State.Polling ? Properties.Resources.ComputerPolling
                        : Properties.Resources.ComputerStopped;
                    break;
            }
            // The item is written through its ToString, the same text the error row uses for the
            // computer.
            AddProgress(item + ": " + text);
        }

        public void ScanNotification(DatabaseWriterThread thread, PooledWorkerThread.NotifyLevel level, object parameter)
        {
            if (level == PooledWorkerThread.NotifyLevel.Info)
            {
                // Info replaces the record label instead of adding a progress line.
                recordLabel.Text = Convert.ToString(parameter);
            }
            else if (level == PooledWorkerThread.NotifyLevel.Error)
            {
                AddProgress(string.Format(Properties.Resources.DatabaseError, parameter));
            }
            else
            {
                // Any level other than Info and Error is reported as a written computer, with the
                // parameter in the text.
                AddProgress(string.Format(Properties.Resources.ComputerWritten, parameter));
            }
        }

        public void DatabasePoolNotification(WorkerThreadPool pool, WorkerThreadPool.Action action)
        {
            AddProgress(string.Format(Properties.Resources.DatabaseWriterAction, action));
        }

        public void InsertError(string computer, string error, string details)
        {
            errorList.Items.Add(new ListViewItem(new string[] { computer, error, details }));
        }

        public void SetTitle(string info)
        {
            // The title always starts again from ScanTitle, so repeated calls replace the suffix
            // instead of adding to it.
            Text = Properties.Resources.ScanTitle + " - " + info;
        }
    }
}
