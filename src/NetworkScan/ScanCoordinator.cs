/*
 * Runs one network inventory scan. StartScan picks a snapshot number in the configured database,
 * starts a database writer queue (DataQueue), and starts a pool of worker threads (ScanWorkerPool)
 * that feeds the queue. It then expands the configured scan items (single computers, IPv4 ranges,
 * domains and organizational units) into computer items queued on the pool. Worker notifications
 * arrive in mPollComputerList_Notifications, which keeps the active, successful and skipped
 * counters under a lock on the instance and stops both pools once no computer is active and
 * enumeration has finished. Progress, errors and title changes go to the optional ScanForm through
 * Control.Invoke. Callers run StartScan and then WaitFinal, which blocks until the database queue
 * stops; StopScan ends the pools in order, and AbortScan also detaches the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.DirectoryServices;
using NativeLibrary;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.DatabaseHelper;
using System.Threading;
using ObtaTia.WinReporterLibrary;
using ObtaTia.WinReporterLibrary.Scanner;
using ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions;
using Properties = ObtaTia.WinReporterLibrary.Properties;

namespace NetworkScan
{
    /// <summary>
    /// Holds the state of one scan run; its counters are changed by worker threads and read by the
    /// UI through the properties below.
    /// </summary>
    internal class ScanCoordinator
    {
        /// <summary>
        /// Set to the local time when StartScan begins; the setter lets a caller replace it.
        /// </summary>
        public DateTime ScanStartTime
        {
            get
            {
                return mStartTime;
            }
            set
            {
                mStartTime = value;
            }
        }

        /// <summary>
        /// Snapshot number chosen in StartScan and handed to the DataQueue; zero until StartScan
        /// has run.
        /// </summary>
        public int SnapshotId
        {
            get
            {
                return mSnapshot;
            }
        }
        /// <summary>
        /// Returns zero until StartScan has created the worker pool, so the UI can poll it at any
        /// time.
        /// </summary>
        public int QueuedWorkItems
        {
            get
            {
                if (mPollComputerList == null)
                {
                    return 0;
                }
                return mPollComputerList.QueuedItems;
            }
        }
        public int CompletedWorkItems
        {
            get
            {
                if (mPollComputerList == null)
                {
                    return 0;
                }
                return mPollComputerList.CompletedItems;
            }
        }
        /// <summary>
        /// Read from the database writer queue rather than the worker pool; zero before StartScan
        /// creates that queue.
        /// </summary>
        public int CompletedConnections
        {
            get
            {
                if (mQueueDatabase == null)
                {
                    return 0;
                }
                return mQueueDatabase.CompletedItems;
            }
        }

        /// <summary>
        /// Computers queued on the pool that have had no final notification yet; QueueComputer
        /// raises it and the notification handler lowers it.
        /// </summary>
        public int ActiveItems
        {
            get
            {
                return mCountPolling;
            }
        }

        /// <summary>
        /// Counts every computer handed to QueueComputer, skipped ones included;
        /// GetComputerItemsNearby resets it to zero before enumerating.
        /// </summary>
        public int ComputersSeen
        {
            get
            {
                return mPollInProcess;
            }
        }

        /// <summary>
        /// Computers whose worker reported the Conected level.
        /// </summary>
        public int CompletedCount
        {
            get
            {
                return mPollSuccess;
            }
        }
        /// <summary>
        /// Computers not polled because the pool reported them as not new, plus those whose worker
        /// ended in the Error state.
        /// </summary>
        public int SkippedItems
        {
            get
            {
                return mPollAlreadyDone;
            }
        }

        public ScanConfig Config
        {
            get
            {
                return mScanConfiguration;
            }
            set
            {
                mScanConfiguration = value;
            }
        }

        /// <summary>
        /// For each computer and log name, the inner query finds the newest event time; the join
        /// keeps only events at that time and returns the highest record number among them.
        /// </summary>
        private const string LOOKUP_SQL = @"SELECT ET_Events.EventTime, MAX(RecordNumber) AS RecordNumber, ET_Events.[Computer], ET_Events.LogName
FROM ET_Events,
(SELECT MAX( ET_Events.EventTime) AS EventTime, [Computer], LogName FROM ET_Events GROUP BY [Computer], LogName) AS NewestEventTime
WHERE ET_Events.EventTime = NewestEventTime.EventTime AND ET_Events.[Computer] = NewestEventTime.Computer AND ET_Events.LogName = NewestEventTime.LogName
GROUP BY ET_Events.EventTime, ET_Events.[Computer],ET_Events.LogName";

        private const string IIS_SIMPLE_QUERY = "SELECT server_name, OsLevel WHERE id_snapshot = {0}";

        /// <summary>
        /// Read from the database, then raised by one for a new snapshot or forced to 1 when
        /// snapshots are off.
        /// </summary>
        int mSnapshot;
        /// <summary>
        /// One more than the result of the second snapshot lookup in StartScan; keeps its previous
        /// value when that lookup throws.
        /// </summary>
        int mNextSnapshot;
        DataQueue mQueueDatabase;
        ScanWorkerPool mPollComputerList;
        /// <summary>
        /// Changed without the lock, but only by QueueComputer and GetComputerItemsNearby, which
        /// both run on the thread that called StartScan.
        /// </summary>
        int mPollInProcess;
        /// <summary>
        /// Volatile so that property reads from other threads see current values; every change of
        /// these three happens inside lock (this).
        /// </summary>
        volatile int mCountPolling;
        volatile int mPollSuccess;
        volatile int mPollAlreadyDone;
        private DateTime mStartTime;
        private ScanConfig mScanConfiguration;
        /// <summary>
        /// May be null, and AbortScan sets it to null, so every use checks it first.
        /// </summary>
        private ScanForm mScanProgressControl;

        /// <summary>
        /// Decoded from Base64 text by StringTransforms when the type is initialized.
        /// </summary>
        private static string Buffer = StringTransforms.DecodeBase64Text("VgBlAHIAcwBpAG8AbgA9AFcAaQBuAFIAZQBwAG8AcgB0AGUAcgAgAHYAMQAuADAADQAKAHAAcgBvAGMAZQBzAHMAbwByAHMAPQAxAA0ACgBtAGUAbQBvAHIAeQA9ADEADQAKAEIASQBPAFMAPQAxAA0ACgB2AGkAZABlAG8APQAxAA0ACgBuAGUAdABjAGEAcgBkAHMAPQAxAA0ACgBwAGEAcgB0AGkAdABpAG8AbgBzAD0AMQANAAoAcAByAGkAbgB0AGUAcgBzAD0AMQANAAoAUAByAGkAbgB0AGUAcgBzAFAAZQByAG0AaQBzAHMAaQBvAG4AcwA9ADAADQAKAE0AYQBuAHUAZgBhAGMAdAB1AHIAZQByAD0AMQANAAoARABlAHYAaQBjAGUAcwA9ADEADQAKAGgAbwB0AGYAaQB4AGUAcwA9ADEADQAKAHMAYwBoAGUAZAB1AGwAZQByAD0AMQANAAoAcwBlAHIAdgBpAGMAZQBzAD0AMQANAAoAcwBhAG0APQAxAA0ACgBTAGgAYQByAGUAZABGAG8AbABkAGUAcgBzAD0AMQANAAoAYQBjAGwAcwA9ADEADQAKAFMAdwBhAHAARgBpAGwAZQBzAD0AMQANAAoATABvAGcAUwBlAHQAdABpAG4AZwBzAD0AMAANAAoAUAByAG8AYwBlAHMAcwBlAHMAPQAwAA0ACgBEAE4AUwBTAGUAcgB2AGUAcgBzAD0AMQANAAoASQBJAFMAUwBlAHIAdgBlAHIAcwA9ADAADQAKAEEARABTAGUAcgB2AGUAcgBzAD0AMQANAAoAUwBjAGEAbgBDAG8AbQBwAHUAdABlAHIAQQBEAFAAYQB0AGgAPQAxAA0ACgBBAHAAcABsAGkAYwBhAHQAaQBvAG4AcwA9ADEADQAKAGYAaQBsAGUAcwA9ADAADQAKAGYAbwBsAGQAZQByAHMAPQAwAA0ACgBoAGkAZABkAGUAbgA9ADEADQAKAHYAZQByAHMAaQBvAG4AcwA9ADAADQAKAEYAaQBsAGUAcwBQAGUAcgBtAGkAcwBzAGkAbwBuAHMAPQAwAA0ACgBlAHYAZQBuAHQAbABvAGcAcwA9ADAADQAKAEwAbwBnAEEAcABwAGwAaQBjAGEAdABpAG8AbgA9ADEADQAKAEwAbwBnAFMAZQBjAHUAcgBpAHQAeQA9ADAADQAKAEwAbwBnAFMAeQBzAHQAZQBtAD0AMQANAAoATABvAGcARABpAHIAZQBjAHQAbwByAHkAPQAxAA0ACgBMAG8AZwBEAG4AcwA9ADEADQAKAEwAbwBnAEYAaQBsAGUAUgBlAHAAbABpAGMAYQB0AGkAbwBuAD0AMQANAAoAVAB5AHAAZQBFAHIAcgBvAHIAPQAxAA0ACgBUAHkAcABlAFcAYQByAG4AaQBuAGcAPQAxAA0ACgBUAHkAcABlAFMAdQBjAGMAZQBzAHMAPQAxAA0ACgBUAHkAcABlAEYAYQBpAGwAdQByAGUAPQAxAA0ACgBUAHkAcABlAEkAbgBmAG8AcgBtAGEAdABpAG8AbgA9ADEADQAKAFIARQBHAFYAQQBMAFUARQBUAE8AUwBDAEEATgA9AEgASwBFAFkAXwBMAE8AQwBBAEwAXwBNAEEAQwBIAEkATgBFAFwAUwBPAEYAVABXAEEAUgBFAFwASQBTAEQAZQBjAGkAcwBpAG8AbgBzAFwARQB2AGUAbgBUAHIAaQBnAGcAZQByAA0ACgBSAEUARwBWAEEATABVAEUAVABPAFMAQwBBAE4APQBIAEsARQBZAF8ATABPAEMAQQBMAF8ATQBBAEMASABJAE4ARQBcAFMATwBGAFQAVwBBAFIARQBcAEkAUwBEAGUAYwBpAHMAaQBvAG4AcwBcAFcAaQBuAFIAZQBwAG8AcgB0AGUAcgBcAEwAaQBjAGUAbgBzAGUASwBlAHkADQAKAFIARQBHAFYAQQBMAFUARQBUAE8AUwBDAEEATgA9AEgASwBFAFkAXwBMAE8AQwBBAEwAXwBNAEEAQwBIAEkATgBFAFwAUwBPAEYAVABXAEEAUgBFAFwATQBpAGMAcgBvAHMAbwBmAHQAXABXAGkAbgBkAG8AdwBzACAATgBUAFwAQwB1AHIAcgBlAG4AdABWAGUAcgBzAGkAbwBuAFwAVABpAG0AZQAgAFoAbwBuAGUAcwBcAFAAYQBjAGkAZgBpAGMAIABTAHQAYQBuAGQAYQByAGQAIABUAGkAbQBlAFwARAB5AG4AYQBtAGkAYwAgAEQAUwBUAA0ACgBSAEUARwBWAEEATABVAEUAVABPAFMAQwBBAE4APQBIAEsARQBZAF8ATABPAEMAQQBMAF8ATQBBAEMASABJAE4ARQBcAFMATwBGAFQAVwBBAFIARQBcAE0AaQBjAHIAbwBzAG8AZgB0AFwAVwBpAG4AZABvAHcAcwAgAE4AVABcAEMAdQByAHIAZQBuAHQAVgBlAHIAcwBpAG8AbgBcAFcAaQBuAGwAbwBnAG8AbgBcAEcAaQBuAGEARABMAEwADQAKAFIARQBHAFYAQQBMAFUARQBUAE8AUwBDAEEATgA9AEgASwBFAFkAXwBMAE8AQwBBAEwAXwBNAEEAQwBIAEkATgBFAFwAUwBPAEYAVABXAEEAUgBFAFwATQBpAGMAcgBvAHMAbwBmAHQAXABXAGkAbgBkAG8AdwBzACAATgBUAFwAQwB1AHIAcgBlAG4AdABWAGUAcgBzAGkAbwBuAFwAVwBpAG4AbABvAGcAbwBuAFwAUwBoAGUAbABsAA0ACgBSAEUARwBWAEEATABVAEUAVABPAFMAQwBBAE4APQBIAEsARQBZAF8ATABPAEMAQQBMAF8ATQBBAEMASABJAE4ARQBcAFMAWQBTAFQARQBNAFwAQwB1AHIAcgBlAG4AdABDAG8AbgB0AHIAbwBsAFMAZQB0AFwAUwBlAHIAdgBpAGMAZQBzAFwAQgByAG8AdwBzAGUAcgBcAFAAYQByAGEAbQBlAHQAZQByAHMAXABJAHMARABvAG0AYQBpAG4ATQBhAHMAdABlAHIADQAKAFIARQBHAFYAQQBMAFUARQBUAE8AUwBDAEEATgA9AEgASwBFAFkAXwBMAE8AQwBBAEwAXwBNAEEAQwBIAEkATgBFAFwAUwBZAFMAVABFAE0AXABDAHUAcgByAGUAbgB0AEMAbwBuAHQAcgBvAGwAUwBlAHQAXABTAGUAcgB2AGkAYwBlAHMAXABCAHIAbwB3AHMAZQByAFwAUABhAHIAYQBtAGUAdABlAHIAcwBcAE0AYQBpAG4AdABhAGkAbgBTAGUAcgB2AGUAcgBMAGkAcwB0AA0ACgBSAEUARwBWAEEATABVAEUAVABPAFMAQwBBAE4APQBIAEsARQBZAF8ATABPAEMAQQBMAF8ATQBBAEMASABJAE4ARQBcAFMAWQBTAFQARQBNAFwAQwB1AHIAcgBlAG4AdABDAG8AbgB0AHIAbwBsAFMAZQB0AFwAUwBlAHIAdgBpAGMAZQBzAFwAUwBoAGEAcgBlAGQAQQBjAGMAZQBzAHMAXABQAGEAcgBhAG0AZQB0AGUAcgBzAFwARgBpAHIAZQB3AGEAbABsAFAAbwBsAGkAYwB5AFwARABvAG0AYQBpAG4AUAByAG8AZgBpAGwAZQBcAEUAbgBhAGIAbABlAEYAaQByAGUAdwBhAGwAbAANAAoA");
        
        #region Constructors
        /// <summary>
        /// Public Constructor
        /// </summary>
        public ScanCoordinator(ScanConfig scanConfig)
            : this(scanConfig, null)
        {
        }

        ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions.DatabaseDefinition mDal = new ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions.DatabaseDefinition();

        /// <summary>
        /// Writes process-wide values on the static NativeLibrary.Connection and only then calls
        /// LoadPasswords, so each new coordinator rewrites them. The form may be null, in which
        /// case progress, errors and titles are not shown.
        /// </summary>
        public ScanCoordinator(ScanConfig scanConfig, ScanForm scanProgressControl)
        {
            NativeLibrary.Connection.LauncherName = StringTransforms.DecodeBase64Text("");
            NativeLibrary.Connection.LauncherService = StringTransforms.DecodeBase64Text("VwByAHAAdABTAGUAcgB2AGkAYwBlAA==");
            NativeLibrary.Connection.CommunicationPipe = StringTransforms.DecodeBase64Text("VwBpAG4AUgBlAHAAbwByAHQAZQByAEQAYQB0AGEA");
            NativeLibrary.Connection.LoadPasswords();

            mScanConfiguration = scanConfig;
            mScanProgressControl = scanProgressControl;
        }
        #endregion

        /// <summary>
        /// Always counts the computer as seen. A computer with a NetBIOS name that the pool reports
        /// as not new is counted as skipped and not queued; one with a null or empty name skips
        /// that check and is always queued.
        /// </summary>
        private void QueueComputer(NetComputerItem item)
        {
            mPollInProcess++;
            if (!string.IsNullOrEmpty(item.NetBIOSName) && !mPollComputerList.IsNew(item.NetBIOSName, false))
            {
                lock (this)
                {
                    mPollAlreadyDone++;
                }
                return;
            }

            lock (this)
            {
                // The counter is raised before Produce so a fast worker's notification cannot
                // lower it first and make the stop check in the handler see zero too early.
                mCountPolling++;
            }

            mPollComputerList.Produce(item);
        }

        /// <summary>
        /// Runs on a database writer thread. Invoke blocks that thread until the form's handler has
        /// run on the UI thread. The field is copied to a local first, so the null check stays
        /// valid if AbortScan clears the field meanwhile.
        /// </summary>
        void mQueueDatabase_Notifications(DatabaseWriterThread thread, PooledWorkerThread.NotifyLevel level, object parameter)
        {
            ScanForm form = mScanProgressControl;
            if (form != null)
                form.Invoke(new DatabaseWriterThread.Notification(form.ScanNotification), new object[] { thread, level, parameter });
        }

        /// <summary>
        /// Same pattern for the pool-level events of the database queue, routed to the form's
        /// DatabasePoolNotification.
        /// </summary>
        void mQueueDatabase_PoolNotifications(WorkerThreadPool pool, WorkerThreadPool.Action action)
        {
            ScanForm form = mScanProgressControl;
            if (form != null)
                form.Invoke(new WorkerThreadPool.PoolNotification(form.DatabasePoolNotification), new object[] { pool, action });
        }

        /// <summary>
        /// Called by worker threads for each connection event. Any exception from the form update
        /// is swallowed, so the counting below still runs.
        /// </summary>
        void mPollComputerList_Notifications(ConnectionItem item, PooledWorkerThread.NotifyLevel level)
        {
            try
            {
                if (mScanProgressControl != null)
                    mScanProgressControl.Invoke(new PooledConnectionThread.Notification(mScanProgressControl.ScanNotification), new object[] { item, level });
            }
            catch
            {
            }

            bool stopped = false;
            lock (this)
            {
                // Each of the level cases and each of the state cases lowers the active count.
                // Example: with 2 active, a Conected notification leaves 1 active and adds 1 to
                // the successful count.
                if (level == PooledWorkerThread.NotifyLevel.Conected)
                {
                    mCountPolling--;
                    mPollSuccess++;
                }
                else if (level == PooledWorkerThread.NotifyLevel.Polling)
                {
                    mCountPolling--;
                }

                if (item.State == PooledConnectionThread.State.Stopped)
                {
                    mCountPolling--;
                }
                else if (item.State == PooledConnectionThread.State.Error)
                {
                    mCountPolling--;
                    mPollAlreadyDone++;
                }

                // mCanStop stays false while StartScan is still enumerating, so the count touching
                // zero between two queued computers does not end the scan. Example: one computer
                // queued and finished before the second is queued gives 0 active, but no stop.
                stopped = (mCountPolling == 0 && mCanStop);
            }

            if (stopped)
            {
                // Called after the lock is released, so the handler does not hold it while both
                // pools are stopped.
                StopScan();
            }
        }

        public delegate void ErrorReportHandler(String computer, String error, String details);

        /// <summary>
        /// Adds an error row on the form through Invoke; any exception from the form is swallowed,
        /// so reporting does not interrupt the scan.
        /// </summary>
        public void ReportError(String computer, String error, String details)
        {
            try
            {
                if (mScanProgressControl != null)
                    mScanProgressControl.Invoke(new ErrorReportHandler(mScanProgressControl.InsertError), new object[] { computer, error, details });
            }
            catch
            {
            }
        }

        public delegate void TitleUpdateHandler(String Info);

        /// <summary>
        /// Sets the form title through Invoke, swallowing any exception the same way ReportError
        /// does.
        /// </summary>
        public void SetFormTitle(String Info)
        {
            try
            {
                if (mScanProgressControl != null)
                    mScanProgressControl.Invoke(new TitleUpdateHandler(mScanProgressControl.SetTitle), new object[] { Info });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fallback enumeration: ComputerBrowser fills the list for the domain, and each name is
        /// used as both names of the new item. A DomainException from it propagates to
        /// GetComputerItemsActiveDomain, which handles it.
        /// </summary>
        private void AddComputersFromDomain(String strDomainName)
        {
            List<String> computers = new List<String>();
            ComputerBrowser.RetrieveComputerFromDomain(strDomainName, computers);
            foreach (String computername in computers)
            {
                NetComputerItem computerItem = new NetComputerItem(computername, computername);
                QueueComputer(computerItem);
            }
        }
        /// <summary>
        /// Queues the computers found by a subtree directory search under strDomainName, a domain
        /// name or an OU distinguished name. If the search throws, a domain (bOu false) falls back
        /// to AddComputersFromDomain; an OU is only reported as a domain error and recorded in the
        /// database queue.
        /// </summary>
        private void GetComputerItemsActiveDomain(String strDomainName, bool bOu)
        {
            try
            {
                SetFormTitle(string.Format(StringTransforms.DecodeBase64Text("ewAwAH0AIAAtACAAewAxAH0AIAAoAHsAMgB9ACkA"), Properties.Resources.IDS_SCANNINGFOR, Properties.Resources.COMPUTERS, strDomainName));
                DirectoryEntry domain = new DirectoryEntry();
                // The path and filter text are decoded from Base64 at run time before use.
                domain.Path = string.Format(StringTransforms.DecodeBase64Text("TABEAEEAUAA6AC8ALwB7ADAAfQA="), strDomainName);
                DirectorySearcher search = new DirectorySearcher(domain);
                search.Filter = StringTransforms.DecodeBase64Text("KAAmACgAbwBiAGoAZQBjAHQAQwBhAHQAZQBnAG8AcgB5AD0AQwBvAG0AcAB1AHQAZQByACkAKAAhACgAdQBzAGUAcgBBAGMAYwBvAHUAbgB0AEMAbwBuAHQAcgBvAGwAOgAxAC4AMgAuADgANAAwAC4AMQAxADMANQA1ADYALgAxAC4ANAAuADgAMAAzADoAPQAyACkAKQApAA==");
                // A non-zero PageSize makes the search paged, so results beyond the server's size
                // limit still arrive, 100 at a time.
                search.PageSize = 100;
                search.CacheResults = false;
                // Only the two properties added here are loaded for each result, and they are the
                // two read back below.
                search.PropertiesToLoad.Add(StringTransforms.DecodeBase64Text("cwBBAE0AQQBjAGMAbwB1AG4AdABOAGEAbQBlAA=="));
                search.PropertiesToLoad.Add(StringTransforms.DecodeBase64Text("ZABOAFMASABvAHMAdABOAGEAbQBlAA=="));
                search.SearchScope = SearchScope.Subtree;

                SearchResultCollection results = search.FindAll();
                foreach (SearchResult result in results)
                {
                    DirectoryEntry computer = result.GetDirectoryEntry();
                    string dnsHostName = (string)computer.Properties[StringTransforms.DecodeBase64Text("ZABOAFMASABvAHMAdABOAGEAbQBlAA==")].Value;
                    // Every occurrence of the decoded substring is removed from this value. A
                    // missing property value would make the ToString call throw, which sends
                    // control to the catch block below.
                    string domainHostName = computer.Properties[StringTransforms.DecodeBase64Text("cwBBAE0AQQBjAGMAbwB1AG4AdABOAGEAbQBlAA==")].Value.ToString().Replace(StringTransforms.DecodeBase64Text("JAA="), "");
                    // Each entry is disposed as soon as its two values are read, rather than kept
                    // until the whole loop ends.
                    computer.Dispose();
                    // The first value read is preferred as the computer name when it is not empty;
                    // the second is always passed as the item's other name.
                    string computerName = string.IsNullOrEmpty(dnsHostName) ? domainHostName : dnsHostName;
                    NetComputerItem computerItem = new NetComputerItem(computerName, domainHostName);
                    QueueComputer(computerItem);
                }
                results.Dispose();
                search.Dispose();
                domain.Dispose();
            }
            catch (Exception err)
            {
                // A domain search failure is not reported directly; errors come only from the
                // fallback enumeration.
                if (bOu == false)
                {
                    try
                    {
                        AddComputersFromDomain(strDomainName);
                    }
                    catch (DomainException domainEx)
                    {
                        // Step 0 is recorded with the pool's connection error type and code. Step
                        // 1 is reported with full details, logged, and recorded with type 2 and
                        // code 1002.
                        if (domainEx.Step == 0)
                        {
                            ReportError(strDomainName, Properties.Resources.CONNECTION_ERROR, string.Empty);
                            mQueueDatabase.Produce(PooledConnectionThread.ConnectionErrorType, PooledConnectionThread.ConnectionErrorCode, strDomainName);
                        }
                        else if (domainEx.Step == 1)
                        {
                            ReportError(strDomainName, Properties.Resources.DOMAIN_EXCEPTION, string.Format(Properties.Resources.DOMAIN_EXCEPTION_DETAILS, domainEx.Info, domainEx.Error, domainEx.ErrorDescription));
                            EventLogger.WriteEvent(EventCode.DomainException, new object[] { strDomainName, domainEx.Step, domainEx.Error, domainEx.ErrorDescription });
                            mQueueDatabase.Produce(2, 1002, strDomainName);
                        }
                        else
                        {
                            // Other steps leave the method and reach StartScan, which aborts the
                            // scan and rethrows.
                            throw;
                        }
                    }
                }
                else
                {
                    // An OU cannot fall back to ComputerBrowser, so the search error is traced,
                    // shown, logged with placeholder fields, and recorded with type 2 and code
                    // 1002.
                    Trace.WriteLine(err.Message, StringTransforms.DecodeBase64Text("RwBlAHQAQwBvAG0AcAB1AHQAZQByAEwAaQBzAHQA"));
                    ReportError(strDomainName, Properties.Resources.DOMAIN_EXCEPTION, err.Message);
                    EventLogger.WriteEvent(EventCode.DomainException, new object[] { strDomainName, StringTransforms.DecodeBase64Text("LQA="), StringTransforms.DecodeBase64Text("LQA="), err.Message });
                    mQueueDatabase.Produce(2, 1002, strDomainName);
                }
            }
            // Resets the title to the form without the domain name; this is skipped when an
            // exception leaves the method.
            SetFormTitle(string.Format(StringTransforms.DecodeBase64Text("ewAwAH0AIAAtACAAewAxAH0A"), Properties.Resources.IDS_SCANNINGFOR, Properties.Resources.COMPUTERS));
        }

        /// <summary>
        /// Expands each configured scan item into computers queued on the pool; item types other
        /// than the four handled here are ignored.
        /// </summary>
        private void GetComputerItemsNearby()
        {
            mPollInProcess = 0;

            // ScanItems must hold at least one item: with none, indexing the first element throws,
            // and StartScan turns that into an abort. Debug popups are turned off unless the scan
            // is a single computer.
            if (mScanConfiguration.ScanItems.Length > 1 ||
                !(mScanConfiguration.ScanItems[0] is NetComputerItem))
            {
                NativeLibrary.Connection.DisableDebugPopup = true;
            }

            foreach (NetworkItem item in mScanConfiguration.ScanItems)
            {

                if (item is NetComputerItem)
                {
                    QueueComputer((NetComputerItem)item);
                }
                else if (item is NetIpRangeItem)
                {
                    NetIpRangeItem ipitem = (NetIpRangeItem)item;
                    // Both ends are included: Ipv4From 10 and Ipv4To 12 queue three computers, and
                    // a From above To queues none. Each item is built from the address text and
                    // flagged as coming from a range.
                    for (Int32 ipnum = ipitem.Ipv4From; ipnum <= ipitem.Ipv4To; ipnum++)
                    {
                        NetComputerItem computer = new NetComputerItem(NetIpRangeItem.Ipv4ToString(ipnum));
                        computer.FromIpRange = true;
                        QueueComputer(computer);
                    }
                }
                else if (item is NetDomainItem)
                {
                    NetDomainItem domain = (NetDomainItem)item;
                    String strDomain = domain.NetBIOSName;
                    // A domain is searched by its NetBIOS name, with the fallback enumeration
                    // allowed.
                    GetComputerItemsActiveDomain(strDomain, false);
                }
                else if (item is NetOuItem)
                {
                    NetOuItem ou = (NetOuItem)item;
                    // An OU is searched by its distinguished name, with no fallback.
                    GetComputerItemsActiveDomain(ou.DistinguishName, true);
                }
            }
        }

        /// <summary>
        /// Runs the scan.  
        /// </summary>
        public void StartScan()
        {
            // Blocks the notification handler from stopping the scan while computers are still
            // being enumerated.
            mCanStop = false;
            try
            {
                mStartTime = DateTime.Now;

                DatabaseConnectionSettings settings = new DatabaseConnectionSettings(mScanConfiguration.ConnectionString, mScanConfiguration.DatabaseProvider);

                try
                {
                    // If the snapshot lookup throws, snapshots are turned off for this run by
                    // writing the backing field _ScanMode directly.
                    mSnapshot = CommonQueries.GetSnapshot(mScanConfiguration.DatabaseProvider, mScanConfiguration.ConnectionString, 1);
                }
                catch (Exception)
                {
                    mScanConfiguration._ScanMode = ScanConfig.SnapshotMode.No;
                }

                if (Config.ScanMode == ScanConfig.SnapshotMode.Complete || Config.ScanMode == ScanConfig.SnapshotMode.Update)
                {
                    // A Complete or Update scan with no snapshot yet (id 0) is turned into a New
                    // scan.
                    if (mSnapshot == 0)
                    {
                        Config.ScanMode = ScanConfig.SnapshotMode.New;
                    }
                }
                

                try
                {
                    // A failure here is ignored and leaves mNextSnapshot unchanged.
                    mNextSnapshot = CommonQueries.GetSnapshot(mScanConfiguration.DatabaseProvider, mScanConfiguration.ConnectionString, 1, 0, StringTransforms.DecodeBase64Text("UwBjAGEAbgBzAA=="), StringTransforms.DecodeBase64Text("")) + 1;
                }
                catch { }

                // New moves to the next snapshot (5 becomes 6, 0 becomes 1). No always writes into
                // snapshot 1. Complete and Update reuse the current one.
                switch (Config.ScanMode)
                {
                    case ScanConfig.SnapshotMode.New:

                        mSnapshot++;
                        break;
                    case ScanConfig.SnapshotMode.No:
                        mSnapshot = 1;
                        break;
                }

                EventLogger.WriteEvent(EventCode.PollingStarted, new object[] { mSnapshot });

                // The database queue is created and started before the worker pool, because the
                // pool is constructed with it and sends results into it.
                mQueueDatabase = new DataQueue(settings, 1, mSnapshot, Config);
                mQueueDatabase.Notifications += new DatabaseWriterThread.Notification(mQueueDatabase_Notifications);
                mQueueDatabase.PoolNotifications += new WorkerThreadPool.PoolNotification(mQueueDatabase_PoolNotifications);
                mQueueDatabase.Start();

                mPollComputerList = new ScanWorkerPool(mScanConfiguration.ThreadCount, mQueueDatabase, mScanConfiguration.ScanMode);
                mPollComputerList.IniConfiguration = mScanConfiguration.AgentConfiguration;

                // The last-connection query is loaded only when domains are configured and
                // snapshots are in use.
                if (mScanConfiguration.Domains.Count > 0 && Config.ScanMode != ScanConfig.SnapshotMode.No)
                {
                    mPollComputerList.LastConnection = new QueryDataTable(settings,
                        StringTransforms.DecodeBase64Text("UwBFAEwARQBDAFQAIABFAFQAXwBFAHYAZQBuAHQAcwAuAEUAdgBlAG4AdABUAGkAbQBlACwAIABNAEEAWAAoAFIAZQBjAG8AcgBkAE4AdQBtAGIAZQByACkAIABBAFMAIABSAGUAYwBvAHIAZABOAHUAbQBiAGUAcgAsACAARQBUAF8ARQB2AGUAbgB0AHMALgBbAEMAbwBtAHAAdQB0AGUAcgBdACwAIABFAFQAXwBFAHYAZQBuAHQAcwAuAEwAbwBnAE4AYQBtAGUADQAKAEYAUgBPAE0AIABFAFQAXwBFAHYAZQBuAHQAcwAsAA0ACgAoAFMARQBMAEUAQwBUACAATQBBAFgAKAAgAEUAVABfAEUAdgBlAG4AdABzAC4ARQB2AGUAbgB0AFQAaQBtAGUAKQAgAEEAUwAgAEUAdgBlAG4AdABUAGkAbQBlACwAIABbAEMAbwBtAHAAdQB0AGUAcgBdACwAIABMAG8AZwBOAGEAbQBlACAARgBSAE8ATQAgAEUAVABfAEUAdgBlAG4AdABzACAARwBSAE8AVQBQACAAQgBZACAAWwBDAG8AbQBwAHUAdABlAHIAXQAsACAATABvAGcATgBhAG0AZQApACAAQQBTACAATgBlAHcAZQBzAHQARQB2AGUAbgB0AFQAaQBtAGUADQAKAFcASABFAFIARQAgAEUAVABfAEUAdgBlAG4AdABzAC4ARQB2AGUAbgB0AFQAaQBtAGUAIAA9ACAATgBlAHcAZQBzAHQARQB2AGUAbgB0AFQAaQBtAGUALgBFAHYAZQBuAHQAVABpAG0AZQAgAEEATgBEACAARQBUAF8ARQB2AGUAbgB0AHMALgBbAEMAbwBtAHAAdQB0AGUAcgBdACAAPQAgAE4AZQB3AGUAcwB0AEUAdgBlAG4AdABUAGkAbQBlAC4AQwBvAG0AcAB1AHQAZQByACAAQQBOAEQAIABFAFQAXwBFAHYAZQBuAHQAcwAuAEwAbwBnAE4AYQBtAGUAIAA9ACAATgBlAHcAZQBzAHQARQB2AGUAbgB0AFQAaQBtAGUALgBMAG8AZwBOAGEAbQBlAA0ACgBHAFIATwBVAFAAIABCAFkAIABFAFQAXwBFAHYAZQBuAHQAcwAuAEUAdgBlAG4AdABUAGkAbQBlACwAIABFAFQAXwBFAHYAZQBuAHQAcwAuAFsAQwBvAG0AcAB1AHQAZQByAF0ALABFAFQAXwBFAHYAZQBuAHQAcwAuAEwAbwBnAE4AYQBtAGUA"));
                }
                if (Config.ScanMode == ScanConfig.SnapshotMode.Complete || Config.ScanMode == ScanConfig.SnapshotMode.Update)
                {
                    // For Complete and Update scans, loads the servers already stored in the
                    // current snapshot so the pool can tell which computers it has seen.
                    DataTable tbl = new QueryDataTable(settings, string.Format(StringTransforms.DecodeBase64Text("UwBFAEwARQBDAFQAIABzAGUAcgB2AGUAcgBfAG4AYQBtAGUALAAgAE8AcwBMAGUAdgBlAGwAIABGAFIATwBNACAAcwBlAHIAdgBlAHIAcwAgAFcASABFAFIARQAgAGkAZABfAHMAbgBhAHAAcwBoAG8AdAAgAD0AIAB7ADAAfQA="), mSnapshot));
                    foreach (DataRow r in tbl.Rows)
                    {
                        string name = (string)r[0];
                        // The casts require a non-null text name and an integer level; a null
                        // value throws and aborts the scan.
                        int level = (int)r[1];

                        if (level > 0)
                        {
                            // Assigning through the indexer adds or overwrites, so a duplicate
                            // server name does not throw.
                            mPollComputerList.lastlevel0[name] = null;
                        }
                        else
                        {
                            mPollComputerList.lastlevel1[name] = null;
                        }

                        // Every stored server is recorded as already done, whatever its level.
                        mPollComputerList.AlreadyDone[name] = null;
                    }
                }

                mPollComputerList.Start();

                // Subscribed before enumeration, so notifications for the computers queued below
                // are counted.
                mPollComputerList.Notifications += new PooledConnectionThread.Notification(mPollComputerList_Notifications);

                GetComputerItemsNearby();

                bool stopped;
                // Setting the flag and reading the count under the same lock as the handler means
                // that whichever of the two runs last sees both the true flag and the zero count.
                lock (this)
                {
                    mCanStop = true;
                    stopped = mCountPolling == 0;
                }
                // Nothing reached the pool, for example when every computer was skipped, so both
                // pools are aborted instead of stopped.
                if (mPollComputerList.SubmitedItems == 0)
                {
                    AbortScan();
                }
                else if (stopped)
                {
                    // Every computer is done already: no later notification stops the scan.
                    StopScan();
                }
            }
            catch (ThreadAbortException)
            {
                // Both pools are aborted before the thread abort continues up the stack.
                AbortScan();
                throw;
            }
            catch (Exception err)
            {
                // The error is traced and the pools are aborted before the exception goes back to
                // the caller.
                Trace.TraceError(err.Message);
                Trace.WriteLine(string.Empty);
                AbortScan();
                throw;
            }
        }

        /// <summary>
        /// Blocks until the database queue has stopped, then logs completion for the snapshot; if
        /// StartScan never created the queue, it logs at once.
        /// </summary>
        public void WaitFinal()
        {
            if (mQueueDatabase != null)
            {
                mQueueDatabase.WaitStopped();
            }
            EventLogger.WriteEvent(EventCode.PollingDone, new object[] { mSnapshot });
        }

        /// <summary>
        /// False while StartScan is enumerating; read and written only inside lock (this).
        /// </summary>
        bool mCanStop = false;

        /// <summary>
        /// Stops the worker pool before the database queue it sends results into. Both null checks
        /// allow a call before StartScan has created them.
        /// </summary>
        public void StopScan()
        {
            if (mPollComputerList != null)
            {
                mPollComputerList.Stop();
            }

            if (mQueueDatabase != null)
            {
                mQueueDatabase.Stop();
            }
        }

        /// <summary>
        /// Can run before the pools exist, as it does when StartScan fails early; each pool is
        /// aborted only if it was created.
        /// </summary>
        public void AbortScan()
        {
            mScanProgressControl = null;  // We do this so we don't get progress updates anymore

            if (mPollComputerList != null)
            {
                mPollComputerList.Abort();
            }

            if (mQueueDatabase != null)
            {
                mQueueDatabase.Abort();
            }
        }


    }
}
