using System;
using System.Collections;
using System.Data;
using NativeLibrary;
using NetworkScan;

namespace ObtaTia.WinReporterLibrary.Scanner
{
    /// <summary>
    /// The pool of threads that poll the computers of a scan and queue their answers to the
    /// database writer. A computer is polled once a scan, under whichever item reaches it first;
    /// when a snapshot is completed, the computers it holds already are not polled again.
    /// </summary>
    public class ScanWorkerPool : WorkerThreadPool
    {
        /// <summary>
        /// The computers of the snapshot by the level their last poll reached, and all of them,
        /// as the coordinator reads them from the snapshot.
        /// </summary>
        public Hashtable lastlevel0 = new Hashtable(StringComparer.OrdinalIgnoreCase);
        public Hashtable lastlevel1 = new Hashtable(StringComparer.OrdinalIgnoreCase);
        public Hashtable AlreadyDone = new Hashtable(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The newest event of each computer and log that the database holds.
        /// </summary>
        public DataTable LastConnection;

        /// <summary>
        /// What the agents are asked to collect.
        /// </summary>
        public string IniConfiguration;

        public event PooledConnectionThread.Notification Notifications;

        private readonly DataQueue mQueue;
        private readonly ScanConfig.SnapshotMode mMode;
        private readonly Hashtable mPolled = new Hashtable(StringComparer.OrdinalIgnoreCase);

        public ScanWorkerPool(int threadCount, DataQueue queue, ScanConfig.SnapshotMode mode)
            : base(threadCount)
        {
            mQueue = queue;
            mMode = mode;
        }

        internal DataQueue Queue
        {
            get { return mQueue; }
        }

        public void Produce(NetComputerItem item)
        {
            Enqueue(new ConnectionItem(item));
        }

        /// <summary>
        /// Whether the computer is still to be polled: not polled in this scan yet, nor, when
        /// the snapshot is completed, held by it. With mark, it counts as polled from now on.
        /// </summary>
        public bool IsNew(string name, bool mark)
        {
            lock (mPolled)
            {
                if (mPolled.ContainsKey(name) || (mMode == ScanConfig.SnapshotMode.Complete && AlreadyDone.ContainsKey(name)))
                {
                    return false;
                }
                if (mark)
                {
                    mPolled[name] = null;
                }
                return true;
            }
        }

        internal void Notify(ConnectionItem item, PooledWorkerThread.NotifyLevel level)
        {
            if (Notifications != null)
            {
                Notifications(item, level);
            }
        }

        protected override PooledWorkerThread CreateThread()
        {
            return new PooledConnectionThread(this);
        }

        protected override void OnDropped(object item)
        {
            ConnectionItem connection = (ConnectionItem)item;
            connection.State = PooledConnectionThread.State.Stopped;
            Notify(connection, PooledWorkerThread.NotifyLevel.Info);
        }
    }
}
