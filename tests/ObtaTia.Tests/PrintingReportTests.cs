/*
 * Checks the printing reports against the shared database's ET_Events table, which is emptied
 * before and after each test, and uses a temporary folder per test. Events are stored in two
 * parameter layouts: one read by PrintingReportConfig, the other by the statistics configurations.
 * Most tests set dialog items through TestDatabase.Configure and search the tab-separated document
 * for the rows they expect. The last test writes an XML configuration and runs it through
 * Program.RunUnattended into a file.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using ObtaTia.ConfigurationItems;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.DatabaseHelper;
using ObtaTia.EventReportLibrary.DocumentConfigurations;
using Xunit;

namespace ObtaTia.Tests
{
    public class PrintingReportTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own Guid-named folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "obtatia-printing-" + Guid.NewGuid().ToString("N"));

        public PrintingReportTests()
        {
            Directory.CreateDirectory(folder);
            // Clearing first means only this test's events are counted.
            TestDatabase.Execute("DELETE FROM ET_Events");
        }

        public void Dispose()
        {
            TestDatabase.Execute("DELETE FROM ET_Events");
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// A printing event as PrintingReportConfig's query reads it: Param2 the user, Param3 the
        /// printer, Param6 the size in bytes, Param7 the pages; the server is the event's computer.
        /// </summary>
        private static void AddPrintedDocument(string server, string user, DateTime time, string printer, int bytes, int pages)
        {
            TestDatabase.AddEvent(server, user, time, "Print", "None", 10, "System", "Information",
                "1", user, printer, "port", "IP_1", bytes.ToString(), pages.ToString());
        }

        /// <summary>
        /// A printing event as the statistics configurations read it: Param2 the document, Param3
        /// the user, Param9 the size in bytes, Param10 the pages, Param19 the printer, Param20 the
        /// server.
        /// </summary>
        private static void AddPrintStatistic(string user, DateTime time, string printer, int pages)
        {
            // The 20 parameters are filled with "-", so the unused ones are never empty. The
            // indexes are zero-based, so parameters[1] is Param2, and each document is 1048576
            // bytes.
            string[] parameters = Enumerable.Repeat("-", 20).ToArray();
            parameters[1] = "document";
            parameters[2] = user;
            parameters[8] = "1048576";
            parameters[9] = pages.ToString();
            parameters[18] = printer;
            parameters[19] = "SRV1";
            TestDatabase.AddEvent("SRV1", user, time, "Print", "None", 10, "System", "Information", parameters);
        }

        private static void SetOperator(ConfigurationForm form, string name, string op, int value)
        {
            CheckOperatorListConfig item = TestDatabase.Item<CheckOperatorListConfig>(form, name);
            item.Checked = true;
            // The operator is stored as its position in TypeBoolOp<int>.Operators; text not in
            // that list would give -1.
            item.Operator = Array.IndexOf(TypeBoolOp<int>.Operators, op);
            item.SelectedText = value.ToString();
        }

        [Fact]
        public void PrintingReportPrintsTheDocumentsOfTheChosenPrinterUserAndPages()
        {
            AddPrintedDocument("SRV1", "alice", new DateTime(2026, 12, 1, 10, 0, 0), "HP1", 20480, 3);
            AddPrintedDocument("SRV1", "alice", new DateTime(2026, 12, 1, 11, 0, 0), "HP2", 20480, 4);
            AddPrintedDocument("SRV1", "bob", new DateTime(2026, 12, 1, 12, 0, 0), "HP1", 20480, 5);
            AddPrintedDocument("SRV1", "alice", new DateTime(2026, 12, 1, 13, 0, 0), "HP1", 40960, 1);

            PrintingReportConfig configuration = TestDatabase.Configure<PrintingReportConfig>(form =>
            {
                // By what the asserts check, pageSize holds the printer, LandingPosition the user
                // and rptHeightOp the pages filter.
                TestDatabase.Set(form, "pageSize", "HP1");
                TestDatabase.Set(form, "LandingPosition", "alice");
                SetOperator(form, "rptHeightOp", ">=", 2);
            });
            string document = TestDatabase.Document(configuration);

            // Only the first event passes: HP1, alice, 3 pages meeting >= 2, with 20480 bytes
            // shown as 20. The others fail on printer HP2, on user bob, and on a single page,
            // which keeps 40 out.
            Assert.Contains("\talice\t20\t3\tHP1\tSRV1", document);
            Assert.DoesNotContain("HP2", document);
            Assert.DoesNotContain("bob", document);
            Assert.DoesNotContain("\t40\t", document);
        }

        [Fact]
        public void PrintingReportGroupedByPrinterPrintsEachPrinterBeforeItsDocuments()
        {
            AddPrintedDocument("SRV1", "alice", new DateTime(2026, 12, 1, 10, 0, 0), "HP2", 1024, 2);
            AddPrintedDocument("SRV1", "bob", new DateTime(2026, 12, 1, 11, 0, 0), "HP1", 2048, 3);
            AddPrintedDocument("SRV1", "carol", new DateTime(2026, 12, 1, 12, 0, 0), "HP2", 3072, 4);

            // Group index 2 groups by printer: each group starts with a line of the printer name
            // followed by the column titles.
            PrintingReportConfig configuration = TestDatabase.Configure<PrintingReportConfig>(form => TestDatabase.GroupBy(form, 2));
            // Splitting on \n and trimming \r accepts either line ending.
            string[] lines = TestDatabase.Document(configuration).Split('\n').Select(line => line.TrimEnd('\r')).ToArray();

            int hp1 = Array.FindIndex(lines, line => line.StartsWith("HP1\tUser name"));
            int hp2 = Array.FindIndex(lines, line => line.StartsWith("HP2\tUser name"));
            Assert.True(hp1 >= 0 && hp2 > hp1);
            // The document rows follow their header directly; 2048, 1024 and 3072 bytes show as 2,
            // 1 and 3.
            Assert.EndsWith("\tbob\t2\t3\tHP1\tSRV1", lines[hp1 + 1]);
            Assert.EndsWith("\talice\t1\t2\tHP2\tSRV1", lines[hp2 + 1]);
            Assert.EndsWith("\tcarol\t3\t4\tHP2\tSRV1", lines[hp2 + 2]);
        }

        /// <summary>
        /// The daily statistics report itself stops on hidden strings (see the issue); its job is
        /// checked up to the totals its configuration's query reads.
        /// </summary>
        [Fact]
        public void DailyStatisticsTotalThePagesOfTheChosenUserPerMonthAboveBothThresholds()
        {
            AddPrintStatistic("alice", new DateTime(2025, 12, 3, 10, 0, 0), "HP1", 6);
            AddPrintStatistic("alice", new DateTime(2026, 11, 3, 10, 0, 0), "HP1", 6);
            AddPrintStatistic("alice", new DateTime(2026, 12, 1, 10, 0, 0), "HP1", 3);
            AddPrintStatistic("alice", new DateTime(2026, 12, 20, 10, 0, 0), "HP2", 5);
            AddPrintStatistic("alice", new DateTime(2027, 1, 5, 10, 0, 0), "HP1", 1);
            AddPrintStatistic("alice", new DateTime(2027, 1, 6, 10, 0, 0), "HP1", 1);
            AddPrintStatistic("bob", new DateTime(2026, 12, 2, 10, 0, 0), "HP1", 7);

            PrintingDailyStatsConfig configuration = TestDatabase.Configure<PrintingDailyStatsConfig>(form =>
            {
                // Index 2 totals per month, given the yyyyMM value in PrintDate.
                TestDatabase.Item<CheckComboConfig>(form, "cmbTime").SelectedIndex = 2;
                TestDatabase.Set(form, "cmbUser", "alice");
                // Only one month clears both filters. Alice's months give 6 pages in 1 document
                // twice, 8 pages in 2 documents (3 + 5, on two printers), and 2 pages in 2
                // documents. So oplSolutions acts on pages, >= 5, and oplResponseCompliance on
                // documents, > 1.
                SetOperator(form, "oplSolutions", ">=", 5);
                SetOperator(form, "oplResponseCompliance", ">", 1);
            });
            // Runs the configuration's query straight on the shared database instead of producing
            // the document.
            DataTable totals = new QueryDataTable(TestDatabase.ConnectionString, TestDatabase.Provider, configuration.Query);

            DataRow month = Assert.Single(totals.Rows.Cast<DataRow>());
            Assert.Equal("202612", Convert.ToString(month["PrintDate"]));
            Assert.Equal(8, Convert.ToInt32(month["NbPages"]));
            Assert.Equal(2, Convert.ToInt32(month["NbDoc"]));
            // DateStop is the last event of the month.
            Assert.Equal(new DateTime(2026, 12, 20, 10, 0, 0), month["DateStop"]);
        }

        /// <summary>
        /// The user statistics page and its items are named by hidden strings; the dialog keeps
        /// them under their placeholders, which the configuration does not read.
        /// </summary>
        [Fact]
        public void UserStatisticsFromTheirDialogTotalEachUserUnderEachServer()
        {
            AddPrintStatistic("alice", new DateTime(2026, 12, 1, 10, 0, 0), "HP1", 3);
            AddPrintStatistic("alice", new DateTime(2026, 12, 2, 10, 0, 0), "HP2", 4);

            // Group index 1 groups by server, which is SRV1 for every statistic event.
            PrintingUserStatsConfig configuration = TestDatabase.Configure<PrintingUserStatsConfig>(form => TestDatabase.GroupBy(form, 1));
            string[] lines = TestDatabase.Document(configuration).Split('\n').Select(line => line.TrimEnd('\r')).ToArray();

            int server = Array.FindIndex(lines, line => line.StartsWith("SRV1\tUser name"));
            Assert.StartsWith("alice\t", lines[server + 1]);
            // 7 is 3 + 4 pages; the middle value is formatted with ToString("0.00"), so the
            // decimal separator follows the current culture, as the report's does.
            Assert.EndsWith("\t7\t" + 2.ToString("0.00") + "\t2", lines[server + 1]);
        }

        [Fact]
        public void UserStatisticsRunUnattendedTotalEachUserUnderEachPrinter()
        {
            AddPrintStatistic("alice", new DateTime(2026, 12, 1, 10, 0, 0), "HP1", 3);
            AddPrintStatistic("alice", new DateTime(2026, 12, 2, 10, 0, 0), "HP1", 4);
            AddPrintStatistic("bob", new DateTime(2026, 12, 3, 10, 0, 0), "HP1", 1);
            AddPrintStatistic("alice", new DateTime(2026, 12, 4, 10, 0, 0), "HP2", 2);
            AddPrintStatistic("carol", new DateTime(2026, 12, 5, 10, 0, 0), "HP2", 9);
            string output = Path.Combine(folder, "users.txt");
            string configuration = Path.Combine(folder, "users.xml");
            // The filters are HP* on the printer name and pages < 9, which drops carol's 9-page
            // event; GroupBy index 0 groups by printer; Calculate1 names the output file. The <
            // has to be escaped in XML.
            File.WriteAllText(configuration, string.Format(@"<Configuration Type=""ObtaTia.EventReportLibrary.DocumentConfigurations.PrintingUserStatsConfig"">
  <Global><PrinterName><CheckBox>True</CheckBox><TextBox>HP*</TextBox></PrinterName>
    <Pages><CheckBox>True</CheckBox><Operator>&lt;</Operator><TextBox>9</TextBox></Pages></Global>
  <EventSection><GroupBy><CheckBox>True</CheckBox><Index>0</Index></GroupBy></EventSection>
  <DatabaseSection><ConnectionString>{0}</ConnectionString><DatabaseProvider>{1}</DatabaseProvider></DatabaseSection>
  <GenerationOfFiles><Calculate1><CheckBox>True</CheckBox><TextBox>{2}</TextBox></Calculate1></GenerationOfFiles>
</Configuration>", TestDatabase.ConnectionString, TestDatabase.Provider, output));

            // A successful unattended run returns 0 and writes the file named in Calculate1.
            Assert.Equal(0, Program.RunUnattended(configuration));
            string[] lines = File.ReadAllLines(output);

            int hp1 = Array.FindIndex(lines, line => line.StartsWith("HP1\tUser name"));
            int hp2 = Array.FindIndex(lines, line => line.StartsWith("HP2\tUser name"));
            Assert.True(hp1 >= 0 && hp2 > hp1);
            // Alice's HP1 line holds her first and last times on that printer, 7 pages from 3 + 4,
            // then the formatted value and the count of 2. The times are joined with the current
            // culture, as the report writes them.
            Assert.Equal(string.Join("\t", "alice", new DateTime(2026, 12, 1, 10, 0, 0), new DateTime(2026, 12, 2, 10, 0, 0), 7, 2.ToString("0.00"), 2), lines[hp1 + 1]);
            Assert.StartsWith("bob\t", lines[hp1 + 2]);
            Assert.StartsWith("alice\t", lines[hp2 + 1]);
            // HP2 remains for alice's 2-page event, but carol has no line because her only event
            // fails the page filter.
            Assert.DoesNotContain(lines, line => line.StartsWith("carol"));
        }
    }
}
