/*
 * Tests the event-log reports. Each test inserts rows into ET_Events through TestDatabase, sets
 * filters on a report's configuration form in the callback passed to TestDatabase.Configure,
 * renders the document as text and checks which rows and values appear. The constructor and
 * Dispose both empty ET_Events, and xUnit builds a new instance for each test, so every test
 * starts from an empty table and leaves it empty. Several tests reach private controls of pages
 * and reports through reflection by field name, so renaming one of those fields breaks the test at
 * run time, not at compile time.
 */
using System;
using System.Linq;
using ObtaTia.EventReportLibrary.DocumentConfigurations;
using Xunit;

namespace ObtaTia.Tests
{
    public class SessionReportTests : IDisposable
    {
        public SessionReportTests()
        {
            TestDatabase.Execute("DELETE FROM ET_Events");
        }

        public void Dispose()
        {
            TestDatabase.Execute("DELETE FROM ET_Events");
        }

        [Fact]
        public void SessionHistoryPrintsTheSessionsOfTheChosenUser()
        {
            // Windows security audit events: 528 is a successful logon, 538 a logoff and 529 a
            // failed logon. The 528 and 538 rows share the logon ID 0x1001, which the document is
            // expected to print for the session.
            TestDatabase.AddEvent("SRV1", "alice", new DateTime(2026, 12, 1, 8, 0, 0), "Security", "Logon/Logoff", 528, "Security", "AuditSuccess", "alice", "DOM", "0x1001", "2", "", "", "WS1");
            TestDatabase.AddEvent("SRV1", "alice", new DateTime(2026, 12, 1, 9, 30, 0), "Security", "Logon/Logoff", 538, "Security", "AuditSuccess", "alice", "DOM", "0x1001", "2");
            TestDatabase.AddEvent("SRV1", "alice", new DateTime(2026, 12, 2, 8, 0, 0), "Security", "Logon/Logoff", 529, "Security", "AuditFailure", "alice", "DOM", "0x1002", "2", "", "", "WS1");
            TestDatabase.AddEvent("SRV1", "bob", new DateTime(2026, 12, 1, 10, 0, 0), "Security", "Logon/Logoff", 528, "Security", "AuditSuccess", "bob", "DOM", "0x2001", "2", "", "", "WS2");
            TestDatabase.AddEvent("SRV1", "bob", new DateTime(2026, 12, 1, 11, 0, 0), "Security", "Logon/Logoff", 538, "Security", "AuditSuccess", "bob", "DOM", "0x2001", "2");

            SessionHistoryConfig configuration = TestDatabase.Configure<SessionHistoryConfig>(form =>
            {
                // The user filter of the page: its name is a hidden string, the placeholder 85972.
                TestDatabase.Set(form, "85972", "alice");
            });
            string document = TestDatabase.Document(configuration);

            // The failed 529 logon must print as Denied, and no row of the other user may appear
            // once the user filter is set.
            Assert.Contains("0x1001", document);
            Assert.Contains("Denied", document);
            Assert.DoesNotContain("bob", document);
        }

        [Fact]
        public void SessionHistoryShowsTheIconsOfItsSessions()
        {
            TestDatabase.AddEvent("SRV1", "alice", new DateTime(2026, 12, 1, 8, 0, 0), "Security", "Logon/Logoff", 528, "Security", "AuditSuccess", "alice", "DOM", "0x1001", "2");
            TestDatabase.AddEvent("SRV1", "alice", new DateTime(2026, 12, 1, 9, 30, 0), "Security", "Logon/Logoff", 538, "Security", "AuditSuccess", "alice", "DOM", "0x1001", "2");

            // GetDocument returns object, so it is cast to XtraReport; CreateDocument builds the
            // pages, after which DocumentText holds the printed text.
            DevExpress.XtraReports.UI.XtraReport report = (DevExpress.XtraReports.UI.XtraReport)TestDatabase.Configure<SessionHistoryConfig>(form => { }).GetDocument();
            report.CreateDocument();

            Assert.Contains("0x1001", report.DocumentText);
            // iconPicture and statusPicture are private fields of the report class, read by
            // reflection; each must hold an image.
            foreach (string picture in new[] { "iconPicture", "statusPicture" })
            {
                Assert.NotNull(((DevExpress.XtraReports.UI.XRPictureBox)report.GetType()
                    .GetField(picture, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(report)).Image);
            }
        }

        /// <summary>
        /// A remote access session that ended at the time given: user, port, minutes and seconds,
        /// bytes sent and received.
        /// </summary>
        private static void AddRasSession(string server, DateTime end, string user, string port, int minutes, int seconds, int sent, int received)
        {
            // Writes the RemoteAccess 20048 event without a user column. The user and port are the
            // first two parameters, four empty strings follow, and then come the minutes, seconds,
            // bytes sent and bytes received as text.
            TestDatabase.AddEvent(server, null, end, "RemoteAccess", "None", 20048, "System", "Information",
                user, port, "", "", "", "", minutes.ToString(), seconds.ToString(), sent.ToString(), received.ToString());
        }

        [Fact]
        public void RasSessionHistoryPrintsTheSessionsOfTheChosenUser()
        {
            // The start is the end minus the duration: 10:30:00 minus 30 minutes 15 seconds gives
            // 09:59:45. The duration column shows whole minutes, 30, and 3145728 bytes sent and
            // 1048576 received print as 3 and 1 megabytes, as the asserted row shows.
            AddRasSession("RAS1", new DateTime(2026, 12, 1, 10, 30, 0), "alice", "VPN1-0", 30, 15, 3145728, 1048576);
            AddRasSession("RAS1", new DateTime(2026, 12, 1, 11, 0, 0), "bob", "VPN1-1", 5, 0, 0, 0);

            RasSessionHistoryConfig configuration = TestDatabase.Configure<RasSessionHistoryConfig>(form =>
            {
                TestDatabase.Set(form, "rgconUser", "alice");
            });
            string document = TestDatabase.Document(configuration);

            Assert.Contains("12/01/2026 09:59:45\t\t12/01/2026 10:30:00\t30\tRAS1\talice\tVPN1-0\t3.00000000\t1.0", document);
            Assert.DoesNotContain("bob", document);
        }

        [Fact]
        public void RasSessionUserStatisticsChartsTheSessionCountOfTheChosenUser()
        {
            // Two sessions of the chosen user and one of another user: the chart must show a count
            // of 2 and no count of 1.
            AddRasSession("RAS1", new DateTime(2026, 12, 1, 10, 30, 0), "alice", "VPN1-0", 30, 0, 1048576, 0);
            AddRasSession("RAS1", new DateTime(2026, 12, 2, 10, 30, 0), "alice", "VPN1-0", 60, 0, 1048576, 0);
            AddRasSession("RAS1", new DateTime(2026, 12, 1, 11, 0, 0), "bob", "VPN1-1", 5, 0, 0, 0);

            RASSessionUserStatistics configuration = TestDatabase.Configure<RASSessionUserStatistics>(form =>
            {
                TestDatabase.Set(form, "UserIDCheckComboConfigBase1", "alice");
            });
            string document = TestDatabase.Document(configuration);

            // The expected label text holds two spaces after the colon.
            Assert.Contains("User:  = 2", document);
            Assert.DoesNotContain("User:  = 1", document);
        }

        [Fact]
        public void RasSessionStatisticsPrintsTheMonthlyTotalsOfTheChosenServer()
        {
            // RAS1 has two sessions in month 12, of 30 and 60 minutes, and one in month 11 of 5
            // minutes; the RAS2 session must not count once the server filter is RAS1.
            AddRasSession("RAS1", new DateTime(2026, 12, 1, 10, 30, 0), "alice", "VPN1-0", 30, 0, 1048576, 2097152);
            AddRasSession("RAS1", new DateTime(2026, 12, 2, 10, 30, 0), "alice", "VPN1-0", 60, 0, 1048576, 0);
            AddRasSession("RAS1", new DateTime(2026, 11, 3, 11, 0, 0), "bob", "VPN1-1", 5, 0, 0, 0);
            AddRasSession("RAS2", new DateTime(2026, 12, 3, 11, 0, 0), "carol", "VPN2-0", 7, 0, 0, 0);

            RasSessionStatisticsConfig configuration = TestDatabase.Configure<RasSessionStatisticsConfig>(form =>
            {
                TestDatabase.Set(form, "cbServerName", "RAS1");
                // Index 2 of the reporting period list; the assertions expect rows keyed by month
                // number, so month 11 shows 00:05:00 and month 12 sums 30 + 60 minutes to
                // 01:30:00.
                TestDatabase.Item<ObtaTia.ConfigurationItems.CheckComboConfig>(form, "cbReportingPer").SelectedIndex = 2;
            });
            string document = TestDatabase.Document(configuration);

            // The RAS2 session falls in month 12 too, so a wrong server filter would change the
            // 01:30:00 total below.
            Assert.Contains("11\t00:05:00", document);
            Assert.Contains("12\t01:30:00", document);
        }

        /// <summary>
        /// Checks an operator list item and gives it "= value".
        /// </summary>
        private static void SetEqual(ObtaTia.DocumentLibrary.ConfigurationForm form, string name, string value)
        {
            // The item is checked to turn the filter on, and Operator 0 picks the first operator
            // entry, which the summary calls "=".
            ObtaTia.ConfigurationItems.CheckOperatorListConfig item = TestDatabase.Item<ObtaTia.ConfigurationItems.CheckOperatorListConfig>(form, name);
            item.Checked = true;
            item.Operator = 0;
            item.SelectedText = value;
        }

        [Fact]
        public void RasSessionStatisticsPrintsTheTotalsOfTheChosenUser()
        {
            // The chosen user's sessions on both servers count: 30 + 60 minutes gives 01:30:00 for
            // month 12. The other user's 5 minutes would raise that sum if the user filter failed.
            AddRasSession("RAS1", new DateTime(2026, 12, 1, 10, 30, 0), "alice", "VPN1-0", 30, 0, 0, 0);
            AddRasSession("RAS2", new DateTime(2026, 12, 2, 10, 30, 0), "alice", "VPN2-0", 60, 0, 0, 0);
            AddRasSession("RAS1", new DateTime(2026, 12, 3, 11, 0, 0), "bob", "VPN1-1", 5, 0, 0, 0);

            RasSessionStatisticsConfig configuration = TestDatabase.Configure<RasSessionStatisticsConfig>(form =>
            {
                SetEqual(form, "userNameOperatorList", "alice");
                TestDatabase.Item<ObtaTia.ConfigurationItems.CheckComboConfig>(form, "cbReportingPer").SelectedIndex = 2;
            });

            Assert.Contains("12\t01:30:00", TestDatabase.Document(configuration));
        }

        [Fact]
        public void RasSessionHistoryComparesWholeMinutesAndMegabytes()
        {
            // Three equal-filters are set, one to 30 and two to 0. The first session passes: its
            // 30 minutes 15 seconds compare as 30 whole minutes, and its 524288 bytes, half a
            // megabyte, compare as 0 megabytes. The other sessions fail on 3 megabytes sent, on 45
            // minutes, and on 2 megabytes received.
            AddRasSession("RAS1", new DateTime(2026, 12, 1, 10, 30, 0), "alice", "VPN1-0", 30, 15, 524288, 0);
            AddRasSession("RAS2", new DateTime(2026, 12, 2, 11, 0, 0), "bob", "VPN2-0", 30, 0, 3145728, 0);
            AddRasSession("RAS1", new DateTime(2026, 12, 2, 12, 0, 0), "carol", "VPN1-1", 45, 0, 0, 0);
            AddRasSession("RAS1", new DateTime(2026, 12, 3, 12, 0, 0), "dave", "VPN1-2", 30, 0, 0, 2097152);

            RasSessionHistoryConfig configuration = TestDatabase.Configure<RasSessionHistoryConfig>(form =>
            {
                SetEqual(form, "rgOperatorStartDate", "30");
                SetEqual(form, "rgOperatorZaman", "0");
                SetEqual(form, "rgOperatorSessionTime", "0");
            });
            string document = TestDatabase.Document(configuration);

            Assert.Contains("\t30\tRAS1\talice", document);
            Assert.DoesNotContain("bob", document);
            Assert.DoesNotContain("carol", document);
            Assert.DoesNotContain("dave", document);
        }

        [Fact]
        public void SessionHistoryKeepsTheSessionsLongerThanTheMinimumDuration()
        {
            // The first session runs from 08:00 to 09:30, 90 minutes; the second runs from 10:00
            // to 11:00, exactly 60 minutes.
            TestDatabase.AddEvent("SRV1", "alice", new DateTime(2026, 12, 1, 8, 0, 0), "Security", "Logon/Logoff", 528, "Security", "AuditSuccess", "alice", "DOM", "0x1001", "2");
            TestDatabase.AddEvent("SRV1", "alice", new DateTime(2026, 12, 1, 9, 30, 0), "Security", "Logon/Logoff", 538, "Security", "AuditSuccess", "alice", "DOM", "0x1001", "2");
            TestDatabase.AddEvent("SRV2", "bob", new DateTime(2026, 12, 2, 10, 0, 0), "Security", "Logon/Logoff", 528, "Security", "AuditSuccess", "bob", "DOM", "0x2001", "2");
            TestDatabase.AddEvent("SRV2", "bob", new DateTime(2026, 12, 2, 11, 0, 0), "Security", "Logon/Logoff", 538, "Security", "AuditSuccess", "bob", "DOM", "0x2001", "2");

            SessionHistoryConfig configuration = TestDatabase.Configure<SessionHistoryConfig>(form =>
            {
                // The check box of the minimum duration: its name is a hidden string, the placeholder 85690.
                TestDatabase.Check(form, "85690");
                // timeThresholdEdit is a private TimeEdit of the session history page, reached by
                // reflection; DateTime.MinValue plus one hour gives it a time of 01:00.
                object page = form.ConfigurationPages.First(p => p is ObtaTia.EventReportLibrary.ConfigurationSections.SessionHistorySection);
                ((DevExpress.XtraEditors.TimeEdit)page.GetType().GetField("timeThresholdEdit", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .GetValue(page)).EditValue = DateTime.MinValue.AddHours(1);
            });
            string document = TestDatabase.Document(configuration);

            // With a one hour minimum, the 90 minute session stays and the session of exactly one
            // hour is dropped, so a session must be longer than the threshold to be kept.
            Assert.Contains("0x1001", document);
            Assert.DoesNotContain("0x2001", document);
        }

        [Fact]
        public void ProcessTrackingPrintsTheCompletedProcessesOfTheChosenUser()
        {
            // Event 592 logs a process start with process ID 100 and its image path, and 593 logs
            // its end with the same ID, so the shared ID pairs each start with its end.
            TestDatabase.AddEvent("PC1", "alice", new DateTime(2026, 12, 1, 10, 0, 0), "Security", "Detailed Tracking", 592, "Security", "AuditSuccess", "100", "C:\\Windows\\notepad.exe", "4", "alice", "DOM", "0x1001");
            TestDatabase.AddEvent("PC1", "alice", new DateTime(2026, 12, 1, 10, 5, 0), "Security", "Detailed Tracking", 593, "Security", "AuditSuccess", "100", "alice", "DOM", "0x1001");
            TestDatabase.AddEvent("PC1", "bob", new DateTime(2026, 12, 1, 11, 0, 0), "Security", "Detailed Tracking", 592, "Security", "AuditSuccess", "200", "C:\\Windows\\calc.exe", "4", "bob", "DOM", "0x2001");
            TestDatabase.AddEvent("PC1", "bob", new DateTime(2026, 12, 1, 11, 5, 0), "Security", "Detailed Tracking", 593, "Security", "AuditSuccess", "200", "bob", "DOM", "0x2001");

            ProcessTrackingConfig configuration = TestDatabase.Configure<ProcessTrackingConfig>(form =>
            {
                TestDatabase.Set(form, "cmbUser", "alice");
                // Index 1 of the process definition list; together with the user filter this must
                // leave only the chosen user's notepad row.
                TestDatabase.Item<ObtaTia.ConfigurationItems.CheckComboConfig>(form, "cmbProcDefn").SelectedIndex = 1;
            });
            string document = TestDatabase.Document(configuration);

            // The row prints the start time, an empty column, the computer, the process ID, the
            // image path, the user and the domain.
            Assert.Contains("12/01/2026 10:00:00\t\tPC1\t100\tC:\\Windows\\notepad.exe\talice\tDOM", document);
            Assert.DoesNotContain("calc", document);
        }

        /// <summary>
        /// Checks a kind list of the service errors page and chooses its entry.
        /// </summary>
        private static void SetServiceKind(ObtaTia.DocumentLibrary.ConfigurationForm form, string name, int index)
        {
            ObtaTia.ConfigurationItems.CheckComboConfig item = TestDatabase.Item<ObtaTia.ConfigurationItems.CheckComboConfig>(form, name);
            item.Checked = true;
            item.SelectedIndex = index;
        }

        [Fact]
        public void ServiceErrorsPageListsTheStoppedServicesOfTheChosenKinds()
        {
            TestDatabase.AddEvent("SRV1", null, new DateTime(2026, 12, 1, 10, 0, 0), "Service Control Manager", "None", 7034, "System", "Error", "Spooler", "1");
            TestDatabase.AddEvent("SRV1", null, new DateTime(2026, 12, 2, 10, 0, 0), "Service Control Manager", "None", 7031, "System", "Error", "W32Time", "1");
            // Sets StopServiceColumn from Param1 on both rows, so each row also names its service
            // in that column.
            TestDatabase.Execute("UPDATE ET_Events SET StopServiceColumn = Param1");

            TestDatabase.Configure<ServiceErrorsConfig>(form =>
            {
                // All starts and the crashes.
                SetServiceKind(form, "ctlStartFiltered", 0);
                SetServiceKind(form, "ctlStopFiltered", 1);
                // After crashes are chosen as the stop kind, the stop filter list must hold only
                // Spooler, the service of the 7034 row, and not W32Time of the 7031 row.
                Assert.Equal(new[] { "Spooler" }, TestDatabase.Item<ObtaTia.ConfigurationItems.CheckComboConfig>(form, "ctlServiceStopFilter")
                    .ComboBoxItems.Cast<object>().Select(item => item.ToString()));
            });
        }

        [Fact]
        public void ServiceErrorsCountsTheChosenKindOfStopByService()
        {
            TestDatabase.AddEvent("SRV1", null, new DateTime(2026, 12, 1, 10, 0, 0), "Service Control Manager", "None", 7034, "System", "Error", "Spooler", "1");
            TestDatabase.AddEvent("SRV1", null, new DateTime(2026, 12, 2, 10, 0, 0), "Service Control Manager", "None", 7034, "System", "Error", "Spooler", "2");
            TestDatabase.AddEvent("SRV1", null, new DateTime(2026, 12, 3, 10, 0, 0), "Service Control Manager", "None", 7024, "System", "Error", "W32Time", "1290");
            TestDatabase.AddEvent("SRV1", null, new DateTime(2026, 12, 3, 11, 0, 0), "Service Control Manager", "None", 7036, "System", "Information", "Spooler", "stopped");

            // Only the stop kind is set; the start and internal start kinds stay unchecked.
            ServiceErrorsConfig configuration = TestDatabase.Configure<ServiceErrorsConfig>(form => SetServiceKind(form, "ctlStopFiltered", 1));
            string document = TestDatabase.Document(configuration);

            // Both 7034 rows of Spooler are counted as 2 in one column. The 7036 stopped row is
            // not of the chosen kind, and the only W32Time row, a 7024 event, leaves that service
            // out of the document.
            Assert.Contains("Spooler\t\t0\t0\t0\t2\t0\t0", document);
            Assert.DoesNotContain("W32Time", document);
        }

        [Fact]
        public void ServiceErrorsCountsTheChosenStartsAndStopsOfTheChosenServices()
        {
            TestDatabase.AddEvent("SRV1", null, new DateTime(2026, 12, 1, 10, 0, 0), "Service Control Manager", "None", 7036, "System", "Information", "Spooler", "running");
            TestDatabase.AddEvent("SRV2", null, new DateTime(2026, 12, 2, 10, 0, 0), "Service Control Manager", "None", 7036, "System", "Information", "Spooler", "running");
            TestDatabase.AddEvent("SRV1", null, new DateTime(2026, 12, 2, 11, 0, 0), "Service Control Manager", "None", 1001, "System", "Error", "Spooler");
            TestDatabase.AddEvent("SRV1", null, new DateTime(2026, 12, 2, 12, 0, 0), "Service Control Manager", "None", 7036, "System", "Information", "Spooler", "stopped");
            TestDatabase.AddEvent("SRV1", null, new DateTime(2026, 12, 3, 10, 0, 0), "Service Control Manager", "None", 7036, "System", "Information", "W32Time", "running");
            TestDatabase.AddEvent("SRV2", null, new DateTime(2026, 12, 3, 11, 0, 0), "Service Control Manager", "None", 7036, "System", "Information", "W32Time", "stopped");
            TestDatabase.AddEvent("SRV2", null, new DateTime(2026, 12, 3, 12, 0, 0), "Service Control Manager", "None", 7034, "System", "Error", "W32Time", "1");

            ServiceErrorsConfig configuration = TestDatabase.Configure<ServiceErrorsConfig>(form =>
            {
                // All starts, internal start errors, and the stops into the stopped state.
                SetServiceKind(form, "ctlStartFiltered", 0);
                SetServiceKind(form, "ctlInternalStart", 0);
                // Index 4 picks the stops into the stopped state, and the start filter limits the
                // counted starts to Spooler.
                SetServiceKind(form, "ctlStopFiltered", 4);
                TestDatabase.Set(form, "ctlServiceStartFilter", "Spooler");
            });
            string document = TestDatabase.Document(configuration);

            // Spooler's 3 fits its two running rows plus the 1001 internal start error, and its 1
            // fits the single stopped row. For W32Time, the start filter leaves out its running
            // row, the stopped row counts as 1, and the 7034 crash is not of the chosen stop kind.
            Assert.Contains("Spooler\t\t0\t0\t0\t0\t0\t0\t3\t1", document);
            Assert.Contains("W32Time\t\t0\t0\t0\t0\t0\t0\t0\t1", document);
        }

        [Fact]
        public void EventFilterSectionListsTheSourcesOfTheCheckedLogsFromTheRegistry()
        {
            const string eventLogKey = "SYSTEM\\CurrentControlSet\\Services\\EventLog";
            // Records whether SYSTEM existed before the keys are created, which decides how much
            // the finally block deletes.
            bool hadSystemKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SYSTEM") != null;
            // Adds source TestSourceA under the ObtaTia log and TestSourceB under the Setup log;
            // Close releases each handle that CreateSubKey returns.
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(eventLogKey + "\\ObtaTia\\TestSourceA").Close();
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(eventLogKey + "\\Setup\\TestSourceB").Close();
            try
            {
                using (ObtaTia.EventReportLibrary.ConfigurationSections.EventFilterSection page = new ObtaTia.EventReportLibrary.ConfigurationSections.EventFilterSection())
                {
                    System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                    // Logs and Source are private fields declared on GenericEventSection, so they
                    // are read through that type rather than through the page's own type.
                    var logs = (DevExpress.XtraEditors.CheckedListBoxControl)typeof(ObtaTia.EventReportLibrary.ConfigurationSections.GenericEventSection).GetField("Logs", flags).GetValue(page);
                    var source = (ObtaTia.ConfigurationItems.CheckComboConfig)typeof(ObtaTia.EventReportLibrary.ConfigurationSections.GenericEventSection).GetField("Source", flags).GetValue(page);
                    for (int i = 0; i < logs.Items.Count; i++)
                    {
                        // Checks only the ObtaTia log and unchecks every other log, so the source
                        // list is built from that one log.
                        logs.Items[i].CheckState = logs.Items[i].Value.ToString() == "ObtaTia" ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
                    }

                    // TestSourceA under the checked log must appear and TestSourceB under the
                    // unchecked Setup log must not; names compare without case.
                    Assert.Contains("TestSourceA", source.ComboBoxItems.Cast<object>().Select(item => item.ToString()), StringComparer.OrdinalIgnoreCase);
                    Assert.DoesNotContain("TestSourceB", source.ComboBoxItems.Cast<object>().Select(item => item.ToString()), StringComparer.OrdinalIgnoreCase);
                }
            }
            finally
            {
                // When SYSTEM already existed, only the added subkeys are removed; otherwise the
                // whole SYSTEM tree made by CreateSubKey is removed.
                if (hadSystemKey)
                {
                    Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(eventLogKey + "\\ObtaTia");
                    Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(eventLogKey + "\\Setup\\TestSourceB");
                }
                else
                {
                    Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree("SYSTEM");
                }
            }
        }

        [Fact]
        public void RasSessionHistoryPrintsASessionStillOpenOnceAtItsLogon()
        {
            AddRasSession("RAS1", new DateTime(2026, 12, 1, 11, 0, 0), "bob", "VPN1-2", 5, 0, 0, 0);
            // A 20142 row on port VPN1-2 at 12:00 has no end event after it; it must print once,
            // at its logon time, with empty end, minute and byte columns.
            TestDatabase.AddEvent("RAS1", null, new DateTime(2026, 12, 1, 12, 0, 0), "RemoteAccess", "None", 20142, "System", "Information", "dave", "VPN1-2");

            RasSessionHistoryConfig configuration = TestDatabase.Configure<RasSessionHistoryConfig>(form =>
            {
                TestDatabase.Check(form, "rgchkUsePrefix");
            });
            string document = TestDatabase.Document(configuration);

            Assert.Contains("\t12/01/2026 12:00:00\t\t\t\tRAS1\tdave\tVPN1-2", document);
            // The 5 minute session ending at 11:00 prints its start as 10:55:00.
            Assert.Contains("\t12/01/2026 10:55:00\t\t12/01/2026 11:00:00\t5\tRAS1\tbob", document);
        }

        [Fact]
        public void RasSessionUserStatisticsAveragesOverTheChosenPeriod()
        {
            AddRasSession("RAS1", new DateTime(2026, 12, 1, 10, 30, 0), "alice", "VPN1-0", 30, 0, 0, 0);
            AddRasSession("RAS1", new DateTime(2026, 12, 10, 10, 30, 0), "alice", "VPN1-0", 60, 0, 0, 0);

            RASSessionUserStatistics configuration = TestDatabase.Configure<RASSessionUserStatistics>(form =>
            {
                // The period, from and to controls are private fields of the EventSection page,
                // set through reflection.
                object events = form.ConfigurationPages.First(page => page is ObtaTia.EventReportLibrary.ConfigurationSections.EventSection);
                System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                ((DevExpress.XtraEditors.ComboBoxEdit)events.GetType().GetField("period", flags).GetValue(events)).SelectedIndex = 2;
                ((DevExpress.XtraEditors.DateEdit)events.GetType().GetField("from", flags).GetValue(events)).DateTime = new DateTime(2026, 12, 5);
                ((DevExpress.XtraEditors.DateEdit)events.GetType().GetField("to", flags).GetValue(events)).DateTime = new DateTime(2026, 12, 31);
                // The graph of the average time per week: the session's time over the weeks of the period.
                TestDatabase.Item<ObtaTia.ConfigurationItems.CheckComboConfig>(form, "CalledStationIDCheckComboConfigBase1").SelectedIndex = 4;
            });
            string document = TestDatabase.Document(configuration);

            // The from and to dates are 26 days apart, 26/7 weeks; the one hour in range is 1/24
            // of a day, so 7/624 gives the expected 0.0112.
            Assert.Contains("User:  = 0.0112", document);
        }

        [Fact]
        public void SessionHistorySavedWithItsHiddenNamesLoadsAgainWithItsFilter()
        {
            SessionHistoryConfig configuration = TestDatabase.Configure<SessionHistoryConfig>(form =>
            {
                TestDatabase.Set(form, "85972", "alice");
            });
            System.Xml.XmlDocument saved = new System.Xml.XmlDocument();
            // The configuration is written out as XML and loaded into a new instance, so only what
            // the XML holds can reach the loaded query.
            saved.LoadXml(configuration.GetConfiguration().OuterXml);
            SessionHistoryConfig loaded = new SessionHistoryConfig();
            loaded.Load(saved);

            // The user filter set by its item name must survive the round trip as a condition on
            // LogonTable.Param1.
            Assert.Contains("AND LogonTable.Param1 = 'alice'", loaded.Query);
        }
    }
}
