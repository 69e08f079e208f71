/*
 * Runs ScanCoordinator against an InventoryDatabase that already holds snapshots 41 and 42, then
 * checks which snapshot it picks, the rows it writes and its counters. Coordinator turns item text
 * into NetworkItems through NetworkItem.Build and fills a ScanConfig with two threads. Scan runs
 * the coordinator through ScanForm.Run with a 60 second limit; StartAndWait calls StartScan then
 * WaitFinal directly with a 10 second limit. Only loopback addresses, names of this machine and
 * domains or OUs that do not exist are scanned. The last test checks ScanWorkerPool's duplicate
 * rule without a database.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using NativeLibrary;
using NetworkScan;
using ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions;
using ObtaTia.WinReporterLibrary.Scanner;
using Xunit;

namespace ObtaTia.Tests
{
    /// <summary>
    /// Scans through ScanCoordinator into a database of their own (snapshots 41 and 42 there
    /// before): the agent answers for this machine alone.
    /// </summary>
    public class NetworkScanTests
    {
        private static ScanCoordinator Coordinator(InventoryDatabase database, ScanConfig.SnapshotMode mode, params string[] items)
        {
            ScanConfig config = new ScanConfig();
            // Text with an unknown prefix becomes a null entry in ScanItems.
            config.ScanItems = items.Select(NetworkItem.Build).ToArray();
            config.ConnectionString = database.ConnectionString;
            config.DatabaseProvider = TestDatabase.Provider;
            config.ScanMode = mode;
            // Two threads let items overlap, which the counter tests depend on.
            config.ThreadCount = 2;
            return new ScanCoordinator(config);
        }

        private static ScanCoordinator Scan(InventoryDatabase database, ScanConfig.SnapshotMode mode, params string[] items)
        {
            ScanCoordinator scan = Coordinator(database, mode, items);
            // Waiting through a task with a timeout makes a scan that never ends fail the test
            // instead of hanging it.
            Assert.True(Task.Run(() => ScanForm.Run(scan)).Wait(TimeSpan.FromSeconds(60)), "the scan did not end");
            return scan;
        }

        /// <summary>
        /// StartScan and WaitFinal alone: nothing but the scan's own notifications stops it.
        /// </summary>
        private static int[] StartAndWait(ScanCoordinator scan)
        {
            Assert.True(Task.Run(() => { scan.StartScan(); scan.WaitFinal(); }).Wait(TimeSpan.FromSeconds(10)), "the scan did not end");
            // The three counters come back as one array, so one assert compares them all.
            return new[] { scan.CompletedCount, scan.ActiveItems, scan.CompletedConnections };
        }

        [Fact]
        public void LoopbackRangeGoesIntoANewSnapshotAndTheOtherAddressesFail()
        {
            using (InventoryDatabase database = new InventoryDatabase())
            {
                ScanCoordinator scan = Scan(database, ScanConfig.SnapshotMode.New, "IPRANGE:127.0.0.1:127.0.0.3");

                // The database already holds 41 and 42, so the new snapshot is 43.
                Assert.Equal(43, scan.SnapshotId);
                Assert.Equal(new[] { "Network scan" }, database.Column("SELECT mcpsProcessName FROM ISMcProcessSnapshots WHERE mcpsSnapshotId = 43"));
                Assert.Equal(new[] { Environment.MachineName }, database.Column("SELECT server_name FROM vis_Computers WHERE id_snapshot = 43"));
                string id = new netcards().Fields[9].Name;
                // Both sides are sorted ids of this machine's non-loopback interfaces, read from
                // the column netcards' primary key ends with.
                Assert.Equal(NetworkInterface.GetAllNetworkInterfaces().Where(card => card.NetworkInterfaceType != NetworkInterfaceType.Loopback).Select(card => card.Id).OrderBy(i => i),
                    database.Column("SELECT `" + id + "` FROM netcards WHERE id_snapshot = 43 AND server_name = '" + Environment.MachineName + "' ORDER BY 1"));
                // Snapshot 42 keeps its single netcards row; a new snapshot leaves older rows
                // alone.
                Assert.Equal(new[] { "10.0.2.10" }, database.Column("SELECT `" + new netcards().Fields[4].Name + "` FROM netcards WHERE id_snapshot = 42"));
                // 127.0.0.2 and .3 refuse: their errors count with the skipped items and reach the writer.
                Assert.Equal(new[] { 3, 1, 2, 0, 3 }, new[] { scan.ComputersSeen, scan.CompletedCount, scan.SkippedItems, scan.ActiveItems, scan.CompletedConnections });
            }
        }

        [Fact]
        public void ThisMachineReachedUnderSeveralItemsIsPolledOnceAndEveryItemIsCounted()
        {
            using (InventoryDatabase database = new InventoryDatabase())
            {
                // This machine is reached three ways: by address, by name, and as the first
                // address of the range; the range's second address adds a fourth computer that
                // refuses.
                ScanCoordinator scan = Scan(database, ScanConfig.SnapshotMode.New,
                    "COMPUTER:127.0.0.1:", "COMPUTER:localhost:", "IPRANGE:127.0.0.1:127.0.0.2");

                // Four computers are seen but only one is polled, and the single skip is the
                // refused address, as in the test above.
                Assert.Equal(new[] { 4, 1, 1, 0, 0, 4, 2 }, new[] { scan.ComputersSeen, scan.CompletedCount, scan.SkippedItems, scan.ActiveItems,
                    scan.QueuedWorkItems, scan.CompletedWorkItems, scan.CompletedConnections });
                // The machine is written once although three items reach it.
                Assert.Equal(new[] { "1" }, database.Column("SELECT COUNT(*) FROM vis_Computers WHERE id_snapshot = 43"));
            }
        }

        [Fact]
        public void DomainsAndOusThatCannotBeBrowsedAreReportedToTheWriter()
        {
            using (InventoryDatabase database = new InventoryDatabase())
            {
                // The domain and the OU cannot be browsed; with the loopback computer that makes
                // three connections counted.
                ScanCoordinator scan = Scan(database, ScanConfig.SnapshotMode.New, "DOMAIN:NODOMAIN:nodomain.test", "OU:OU=Sales,DC=nodomain,DC=test:", "COMPUTER:127.0.0.1:");

                Assert.Equal(new[] { 1, 1, 3 }, new[] { scan.ComputersSeen, scan.CompletedCount, scan.CompletedConnections });
            }
        }

        [Fact]
        public void AScanWhoseComputersAreDoneBeforeItsLastItemIsListedEnds()
        {
            using (InventoryDatabase database = new InventoryDatabase())
            {
                // The computer is mostly polled while the OUs after it are still browsed; the threads choose, so it runs five times.
                for (int scan = 0; scan < 5; scan++)
                {
                    // Expects one computer completed, none active and four connections, one per
                    // item, whatever order the threads take.
                    Assert.Equal(new[] { 1, 0, 4 }, StartAndWait(Coordinator(database, ScanConfig.SnapshotMode.New, "COMPUTER:127.0.0.1:",
                        "OU:OU=Sales,DC=nodomain,DC=test:", "OU:OU=Lab,DC=nodomain,DC=test:", "OU:OU=Servers,DC=nodomain,DC=test:")));
                }
            }
        }

        [Fact]
        public void SnapshotModeFallsBackToANewSnapshotWithoutSnapshotsAndToTheFirstWithoutTheList()
        {
            using (InventoryDatabase database = new InventoryDatabase())
            {
                // With an empty snapshot table, Complete mode still creates snapshot 1 and records
                // it.
                database.Execute("DELETE FROM ISMcProcessSnapshots");
                Assert.Equal(1, Scan(database, ScanConfig.SnapshotMode.Complete, "COMPUTER:127.0.0.1:").SnapshotId);
                Assert.Equal(new[] { "1" }, database.Column("SELECT mcpsSnapshotId FROM ISMcProcessSnapshots"));

                // Without the snapshot table, New mode numbers from 1; vis_Computers is emptied
                // first so the only row left is this scan's.
                database.Execute("DROP TABLE ISMcProcessSnapshots");
                database.Execute("DELETE FROM vis_Computers");
                Assert.Equal(1, Scan(database, ScanConfig.SnapshotMode.New, "COMPUTER:127.0.0.1:").SnapshotId);
                Assert.Equal(new[] { "1" }, database.Column("SELECT id_snapshot FROM vis_Computers"));
            }
        }

        [Fact]
        public void OnlyCompletingASnapshotSkipsTheComputersItHolds()
        {
            foreach (ScanConfig.SnapshotMode mode in new[] { ScanConfig.SnapshotMode.Complete, ScanConfig.SnapshotMode.Update })
            {
                // A pool without a database; AlreadyDone holds names already in the snapshot, and
                // lookups ignore case, so "pc01" finds PC01.
                ScanWorkerPool pool = new ScanWorkerPool(1, null, mode);
                pool.AlreadyDone["PC01"] = null;

                // Only Complete treats a computer already in the snapshot as done; Update polls it
                // again.
                Assert.Equal(mode != ScanConfig.SnapshotMode.Complete, pool.IsNew("pc01", false));
                // Passing true records the name, so the next lookup of "pc02", in any case, is no
                // longer new.
                Assert.True(pool.IsNew("PC02", true));
                Assert.False(pool.IsNew("pc02", false));
            }
        }
    }
}
