using System.Collections.Generic;
using NativeLibrary;

namespace NetworkScan
{
    /// <summary>
    /// What a scan polls and where it writes: the network items, the threads that poll them, what
    /// the agents collect, the database and the snapshot the inventory goes to.
    /// </summary>
    public class ScanConfig
    {
        /// <summary>
        /// The snapshot a scan writes to: a new one after the newest; the newest, its computers
        /// polled again (Update) or only those it lacks (Complete); or always the first, where the
        /// database keeps no snapshot list (No).
        /// </summary>
        public enum SnapshotMode
        {
            New,
            Update,
            Complete,
            No
        }

        public NetworkItem[] ScanItems = new NetworkItem[0];

        /// <summary>
        /// With any domain here, and a snapshot, the scan pool is given the newest event of each
        /// computer and log that the database holds.
        /// </summary>
        public List<string> Domains = new List<string>();

        public int ThreadCount = 10;

        /// <summary>
        /// What the agents are asked to collect.
        /// </summary>
        public string AgentConfiguration;

        public string ConnectionString;

        public string DatabaseProvider;

        public SnapshotMode _ScanMode = SnapshotMode.New;

        public SnapshotMode ScanMode
        {
            get { return _ScanMode; }
            set { _ScanMode = value; }
        }
    }
}
