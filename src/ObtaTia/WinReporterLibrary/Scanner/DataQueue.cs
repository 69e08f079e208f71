using System;
using System.Collections.Generic;
using System.Data.Common;
using NativeLibrary;
using NetworkScan;
using ObtaTia.DocumentLibrary;
using ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions;

namespace ObtaTia.WinReporterLibrary.Scanner
{
    /// <summary>
    /// The queue of what the scan pool hands to the database: the answers of the computers,
    /// which the writer threads write into the snapshot, and the errors of those that could not
    /// be polled, which they report. Starting it brings the inventory tables up to their
    /// definitions and, for a new snapshot, adds the snapshot to the snapshot list.
    /// </summary>
    public class DataQueue : WorkerThreadPool
    {
        /// <summary>
        /// A computer or domain that could not be polled, with the event type and code it was
        /// queued with.
        /// </summary>
        public class ScanError
        {
            public readonly int Type;
            public readonly int Code;
            public readonly string Name;

            public ScanError(int type, int code, string name)
            {
                Type = type;
                Code = code;
                Name = name;
            }

            public override string ToString()
            {
                return string.Format(Properties.Resources.ScanErrorItem, Name, Code);
            }
        }

        public event DatabaseWriterThread.Notification Notifications;

        private readonly DatabaseConnectionSettings mSettings;
        private readonly int mSnapshot;
        private readonly ScanConfig mConfig;

        public DataQueue(DatabaseConnectionSettings settings, int threadCount, int snapshot, ScanConfig config)
            : base(threadCount)
        {
            mSettings = settings;
            mSnapshot = snapshot;
            mConfig = config;
        }

        public DatabaseConnectionSettings Settings
        {
            get { return mSettings; }
        }

        public int Snapshot
        {
            get { return mSnapshot; }
        }

        public override void Start()
        {
            new DatabaseDefinition().UpdateSchema(mSettings);
            if (mConfig.ScanMode == ScanConfig.SnapshotMode.New)
            {
                AddSnapshot();
            }
            base.Start();
        }

        /// <summary>
        /// Adds the snapshot to the snapshot list: its time, the items scanned and the scan as
        /// the process that took it.
        /// </summary>
        private void AddSnapshot()
        {
            List<string> items = new List<string>();
            foreach (NetworkItem item in mConfig.ScanItems)
            {
                items.Add(item.ToString());
            }
            using (DbConnection connection = mSettings.GetConnection())
            {
                connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = "INSERT INTO ISMcProcessSnapshots (mcpsSnapshotId, mcpsSnapshotTime, mcpsDescription, mcpsProcessName) "
                        + "VALUES (@snapshot, @time, @description, @process)";
                    DatabaseWriterThread.AddParameter(command, "@snapshot", mSnapshot);
                    DatabaseWriterThread.AddParameter(command, "@time", DateTime.Now);
                    DatabaseWriterThread.AddParameter(command, "@description", string.Join(", ", items.ToArray()));
                    DatabaseWriterThread.AddParameter(command, "@process", Properties.Resources.NetworkScan);
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Queues the answer of a polled computer.
        /// </summary>
        public void Produce(ConnectionItem item)
        {
            Enqueue(item);
        }

        /// <summary>
        /// Queues the error of a computer or domain that could not be polled.
        /// </summary>
        public void Produce(int type, int code, string name)
        {
            Enqueue(new ScanError(type, code, name));
        }

        protected override PooledWorkerThread CreateThread()
        {
            return new DatabaseWriterThread(this);
        }

        internal void Notify(DatabaseWriterThread thread, PooledWorkerThread.NotifyLevel level, object parameter)
        {
            if (Notifications != null)
            {
                Notifications(thread, level, parameter);
            }
        }
    }
}
