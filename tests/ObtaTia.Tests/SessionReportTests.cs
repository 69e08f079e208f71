using System;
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
            System.IO.File.WriteAllText("/tmp/s8/session.txt", configuration.Query + "\n-----\n" + document);

            Assert.Contains("0x1001", document);
            Assert.Contains("Denied", document);
            Assert.DoesNotContain("bob", document);
        }
    
        /// <summary>
        /// A remote access session that ended at the time given: user, port, minutes and seconds,
        /// bytes sent and received.
        /// </summary>
        private static void AddRasSession(string server, DateTime end, string user, string port, int minutes, int seconds, int sent, int received)
        {
            TestDatabase.AddEvent(server, null, end, "RemoteAccess", "None", 20048, "System", "Information",
                user, port, "", "", "", "", minutes.ToString(), seconds.ToString(), sent.ToString(), received.ToString());
        }

        [Fact]
        public void RasSessionHistoryPrintsTheSessionsOfTheChosenUser()
        {
            AddRasSession("RAS1", new DateTime(2026, 12, 1, 10, 30, 0), "alice", "VPN1-0", 30, 15, 3145728, 1048576);
            AddRasSession("RAS1", new DateTime(2026, 12, 1, 11, 0, 0), "bob", "VPN1-1", 5, 0, 0, 0);

            RasSessionHistoryConfig configuration = TestDatabase.Configure<RasSessionHistoryConfig>(form =>
            {
                TestDatabase.Set(form, "rgconUser", "alice");
            });
            string document = TestDatabase.Document(configuration);
            System.IO.File.WriteAllText("/tmp/s8/rashistory.txt", configuration.Query + "\n-----\n" + document);

            Assert.Contains("12/01/2026 09:59:45\t\t12/01/2026 10:30:00\t30\tRAS1\talice\tVPN1-0\t3.0", document);
            Assert.DoesNotContain("bob", document);
        }
    
        [Fact]
        public void RasSessionUserStatisticsChartsTheSessionCountOfTheChosenUser()
        {
            AddRasSession("RAS1", new DateTime(2026, 12, 1, 10, 30, 0), "alice", "VPN1-0", 30, 0, 1048576, 0);
            AddRasSession("RAS1", new DateTime(2026, 12, 2, 10, 30, 0), "alice", "VPN1-0", 60, 0, 1048576, 0);
            AddRasSession("RAS1", new DateTime(2026, 12, 1, 11, 0, 0), "bob", "VPN1-1", 5, 0, 0, 0);

            RASSessionUserStatistics configuration = TestDatabase.Configure<RASSessionUserStatistics>(form =>
            {
                TestDatabase.Set(form, "UserIDCheckComboConfigBase1", "alice");
            });
            string document = TestDatabase.Document(configuration);
            System.IO.File.WriteAllText("/tmp/s8/rasuser.txt", configuration.Query + "\n-----\n" + document);

            Assert.Contains("User:  = 2", document);
        }
    
        [Fact]
        public void RasSessionStatisticsPrintsTheMonthlyTotalsOfTheChosenServer()
        {
            AddRasSession("RAS1", new DateTime(2026, 12, 1, 10, 30, 0), "alice", "VPN1-0", 30, 0, 1048576, 2097152);
            AddRasSession("RAS1", new DateTime(2026, 12, 2, 10, 30, 0), "alice", "VPN1-0", 60, 0, 1048576, 0);
            AddRasSession("RAS1", new DateTime(2026, 11, 3, 11, 0, 0), "bob", "VPN1-1", 5, 0, 0, 0);
            AddRasSession("RAS2", new DateTime(2026, 12, 3, 11, 0, 0), "carol", "VPN2-0", 7, 0, 0, 0);

            RasSessionStatisticsConfig configuration = TestDatabase.Configure<RasSessionStatisticsConfig>(form =>
            {
                TestDatabase.Set(form, "cbServerName", "RAS1");
                TestDatabase.Item<ObtaTia.ConfigurationItems.CheckComboConfig>(form, "cbReportingPer").SelectedIndex = 2;
            });
            string document = TestDatabase.Document(configuration);
            System.IO.File.WriteAllText("/tmp/s8/rasstat.txt", configuration.Query + "\n-----\n" + document);

            Assert.Contains("11\t00:05:00", document);
            Assert.Contains("12\t01:30:00", document);
        }
    }
}
