/*
 * Checks the event reports and their configuration pages against rows in the shared ET_Events
 * table, which the constructor and Dispose empty. Tests insert events with TestDatabase.AddEvent
 * and fill a page through TestDatabase.Configure using Set, Check and GroupBy. They then render
 * the document as text and look for tab-separated rows, or read the generated Query or the lists a
 * page's boxes offer. Private helpers reach non-public controls by reflection, build file access
 * events in either parameter layout, and read a box's items as strings.
 */
using System;
using System.Linq;
using ObtaTia.DocumentConfigurations.ConfigurationSections;
using ObtaTia.ConfigurationItems;
using ObtaTia.DocumentLibrary;
using ObtaTia.EventReportLibrary.DocumentConfigurations;
using ObtaTia.EventReportLibrary.Reports;
using Xunit;

namespace ObtaTia.Tests
{
    public class EventReportTests : IDisposable
    {
        public EventReportTests()
        {
            TestDatabase.Execute("DELETE FROM ET_Events");
        }

        public void Dispose()
        {
            TestDatabase.Execute("DELETE FROM ET_Events");
        }

        /// <summary>
        /// Checks on the Generic event page the logs that the test names, and unchecks the others.
        /// </summary>
        private static void CheckLogs(ConfigurationForm form, Func<string, bool> check)
        {
            // Logs is a non-public field of GenericEventSection, so it is read by reflection from
            // the first page of the form. That page must therefore be the generic event section.
            var logs = (DevExpress.XtraEditors.CheckedListBoxControl)typeof(ObtaTia.EventReportLibrary.ConfigurationSections.GenericEventSection)
                .GetField("Logs", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .GetValue(form.ConfigurationPages[0]);
            for (int i = 0; i < logs.Items.Count; i++)
            {
                // Every item is set one way or the other, so a log checked by default ends up
                // unchecked unless the predicate keeps it.
                logs.Items[i].CheckState = check(logs.Items[i].Value.ToString()) ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
            }
        }

        [Fact]
        public void GenericEventReportPrintsTheEventsOfTheChosenSourceTypesAndLogs()
        {
            TestDatabase.AddEvent("PC1", "alice", new DateTime(2026, 12, 1, 10, 0, 0), "Print", "None", 10, "System", "Error");
            TestDatabase.AddEvent("PC2", "bob", new DateTime(2026, 12, 2, 10, 0, 0), "Print", "None", 10, "Application", "Error");
            TestDatabase.AddEvent("PC3", "carol", new DateTime(2026, 12, 3, 10, 0, 0), "Print", "None", 10, "System", "Warning");
            TestDatabase.AddEvent("PC4", "dave", new DateTime(2026, 12, 4, 10, 0, 0), "Disk", "None", 11, "System", "Error");

            // Only events with source Print, type Error and log System pass, so just the first of
            // the four rows is printed.
            GenericEventReportConfig configuration = TestDatabase.Configure<GenericEventReportConfig>(form =>
            {
                TestDatabase.Set(form, "Source", "Print");
                TestDatabase.Check(form, "Error");
                CheckLogs(form, log => log == "System");
            });
            string document = TestDatabase.Document(configuration);

            // A printed row lists type, source, category, event ID, user, computer and log,
            // separated by tabs.
            Assert.Contains("Error\tPrint\tNone\t10\talice\tPC1\tSystem", document);
            Assert.DoesNotContain("bob", document);
            Assert.DoesNotContain("carol", document);
            Assert.DoesNotContain("dave", document);
        }

        [Fact]
        public void GenericQueryAddsWhereOnlyWithAConditionAndTypesOnlyWhenSomeAreLeftOut()
        {
            GenericEventReportConfig all = TestDatabase.Configure<GenericEventReportConfig>(form =>
            {
                foreach (string type in new[] { "Error", "Warning", "Information", "ErrorAudit", "WarningAudit" })
                {
                    TestDatabase.Check(form, type);
                }
            });
            // With all five types checked, no type condition is added, yet the query still
            // excludes the Container and Transaction types.
            Assert.Contains("WHERE Type NOT IN ('Container','Transaction')", all.Query);
            Assert.DoesNotContain("Type = ", all.Query);

            GenericEventReportConfig some = TestDatabase.Configure<GenericEventReportConfig>(form =>
            {
                TestDatabase.Check(form, "Warning");
                TestDatabase.Check(form, "ErrorAudit");
                TestDatabase.Set(form, "Computer", "PC1");
            });
            // The checked types are joined with OR in parentheses after the computer condition,
            // and the ErrorAudit box maps to the Failure Audit type.
            Assert.Contains("WHERE Computer = 'PC1' AND (Type = 'Warning' OR Type = 'Failure Audit') AND Type NOT IN", some.Query);
        }

        [Fact]
        public void ComputerStartStopPrintsTheStopsOfTheChosenComputer()
        {
            TestDatabase.AddEvent("SRV1", null, new DateTime(2026, 12, 1, 8, 0, 0), "EventLog", "None", 6006, "System", "Information");
            TestDatabase.AddEvent("SRV1", null, new DateTime(2026, 12, 1, 8, 5, 0), "EventLog", "None", 6005, "System", "Information");
            TestDatabase.AddEvent("SRV2", null, new DateTime(2026, 12, 1, 9, 0, 0), "EventLog", "None", 6006, "System", "Warning");
            // Gives each row a Description built from its event ID, so each printed line can be
            // matched by its last column.
            TestDatabase.Execute("UPDATE ET_Events SET Description = CONCAT('event ', EventID)");

            ComputerStartStopConfig configuration = TestDatabase.Configure<ComputerStartStopConfig>(form =>
            {
                // With the first checkbox and the computer SRV1, only the 6006 row of that
                // computer is printed. The 6005 row and the other computer's row are left out.
                TestDatabase.Check(form, "checkBoxConfig1");
                TestDatabase.Set(form, "checkComboConfig1", "SRV1");
            });
            string document = TestDatabase.Document(configuration);

            Assert.Contains("Information\t6006\tSRV1\tevent 6006", document);
            Assert.DoesNotContain("6005", document);
            Assert.DoesNotContain("SRV2", document);
        }

        [Fact]
        public void ComputerStartStopPrintsTheUnexpectedShutdownsThemselves()
        {
            TestDatabase.AddEvent("SRV1", null, new DateTime(2026, 12, 1, 8, 0, 0), "EventLog", "None", 6008, "System", "Error");
            TestDatabase.AddEvent("SRV1", null, new DateTime(2026, 12, 1, 8, 5, 0), "EventLog", "None", 6005, "System", "Information");
            TestDatabase.Execute("UPDATE ET_Events SET Description = CONCAT('event ', EventID)");

            // The third checkbox prints the 6008 row itself, without the 6005 row that follows it.
            ComputerStartStopConfig configuration = TestDatabase.Configure<ComputerStartStopConfig>(form => TestDatabase.Check(form, "checkBoxConfig3"));
            string document = TestDatabase.Document(configuration);

            Assert.Contains("Error\t6008\tSRV1\tevent 6008", document);
            Assert.DoesNotContain("6005", document);
        }

        [Fact]
        public void ComputerStartStopShowsTheIconOfTheRowsImageIndex()
        {
            // A one-row table named Table with ImageIndex 2 is enough for CreateDocument to bind
            // the icon.
            System.Data.DataTable rows = new System.Data.DataTable("Table");
            rows.Columns.Add("ImageIndex", typeof(int));
            rows.Rows.Add(2);
            ComputerStartStop report = new ComputerStartStop();
            report.DataSource = rows;
            report.CreateDocument();

            // pictureIcon is non-public, so it is read by reflection. A non-null Image shows that
            // the index picked an icon.
            Assert.NotNull(((DevExpress.XtraReports.UI.XRPictureBox)typeof(ComputerStartStop)
                .GetField("pictureIcon", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(report)).Image);
        }

        [Fact]
        public void FileAccessPrintsTheAccessesOfTheChosenUserInEachLayout()
        {
            // 17 parameters, user in Param9; 15 parameters, user in Param8.
            string[] full = new string[17];
            string[] shortLayout = new string[15];
            // Every parameter starts as a dash, so only the fields set below carry data.
            for (int i = 0; i < 17; i++) full[i] = "-";
            for (int i = 0; i < 15; i++) shortLayout[i] = "-";
            // Index 1 holds the object type and index 2 the path. The user is at index 8 of 17
            // (Param9) or index 7 of 15 (Param8), with the domain right after it and the access
            // text further on.
            full[1] = shortLayout[1] = "File";
            full[2] = @"C:\data\report.doc";
            full[8] = "alice"; full[9] = "DOM"; full[14] = "<WRITE>";
            shortLayout[2] = @"C:\data\old.doc";
            shortLayout[7] = "bob"; shortLayout[8] = "DOM"; shortLayout[13] = "<READ>";
            TestDatabase.AddEvent("FS1", null, new DateTime(2026, 12, 1, 8, 0, 0), "Security", "None", 560, "Security", "Success Audit", full);
            TestDatabase.AddEvent("FS1", null, new DateTime(2026, 12, 1, 9, 0, 0), "Security", "None", 560, "Security", "Success Audit", shortLayout);

            // Only the 17-parameter event belongs to the chosen user, so its path is printed and
            // the other path is not.
            FileAccessConfig configuration = TestDatabase.Configure<FileAccessConfig>(form => TestDatabase.Set(form, "cboxMainQueryFileUserName", "alice"));
            string document = TestDatabase.Document(configuration);

            Assert.Contains(@"C:\data\report.doc", document);
            // The <WRITE> text is shown as Write.
            Assert.Contains("Write", document);
            Assert.DoesNotContain("old.doc", document);
        }

        [Fact]
        public void FileAccessNamesTheOwnershipAndRightsChangesOfItsEvents()
        {
            AddFileAccess("FS1", "alice", "DOM", 9, 17);
            // Both markers in Param16 are shown as a comma-separated list of changes.
            TestDatabase.Execute("UPDATE ET_Events SET Param16 = '<OWNERSHIP> <RIGHTS>'");

            // A page left as it is still prints every file access event.
            Assert.Contains("\talice\tOwnership, Rights\t", TestDatabase.Document(TestDatabase.Configure<FileAccessConfig>(form => { })));
        }

        [Fact]
        public void FileAccessFilteredOnAPathWithBackslashesListsItsEventsAndShowsThePathAsTyped()
        {
            AddFileAccess("FS1", "alice", "DOM", 9, 17);

            // The backslash in the path must survive both the SQL filter and the filter caption
            // printed in the document.
            FileAccessConfig configuration = TestDatabase.Configure<FileAccessConfig>(form => TestDatabase.Set(form, "cboxMainQueryFileName", @"C:\alice.doc"));
            string document = TestDatabase.Document(configuration);

            Assert.Contains(@"File name C:\alice.doc", document);
            Assert.Contains("\tC:\\alice.doc\talice\t", document);
        }

        [Fact]
        public void RawDataListsEveryColumnOfTheQueryInsteadOfTheLayout()
        {
            TestDatabase.AddEvent("PC1", "alice", new DateTime(2026, 12, 1, 10, 0, 0), "Print", "None", 10, "System", "Error", "p1");

            GenericEventReportConfig configuration = TestDatabase.Configure<GenericEventReportConfig>(form =>
                form.ConfigurationPages.OfType<ReportLayoutSection>().Single().Controls.OfType<DevExpress.XtraEditors.CheckEdit>().First().Checked = true);
            string[] lines = TestDatabase.Document(configuration).Split(new[] { Environment.NewLine }, StringSplitOptions.None);

            Assert.Equal("Computer\tUserName\tEventTime\tSource\tCategory\tEventId\tLogName\tType\tMessage\tParam1", string.Join("\t", lines[0].Split('\t').Take(10)));
            Assert.StartsWith("PC1\talice\t", lines[1]);
            Assert.Contains("\tSystem\tError\tmessage\tp1\t", lines[1]);
            Assert.Equal(2, lines.Length);
        }

        /// <summary>
        /// Adds a file access event of that many parameters, the user and domain from Param[userParam].
        /// </summary>
        private static void AddFileAccess(string computer, string user, string domain, int userParam, int count)
        {
            // Dashes fill the parameters that carry no data.
            string[] parameters = Enumerable.Repeat("-", count).ToArray();
            parameters[1] = "File";
            parameters[2] = @"C:\" + user + ".doc";
            // userParam is one-based like the Param columns, so the user goes at index userParam -
            // 1 and the domain at userParam. With 9, the user lands in Param9 and the domain in
            // Param10.
            parameters[userParam - 1] = user;
            parameters[userParam] = domain;
            TestDatabase.AddEvent(computer, null, new DateTime(2026, 12, 1, 8, 0, 0), "Security", "None", 560, "Security", "Success Audit", parameters);
        }

        private static string[] List(ConfigurationForm form, string name)
        {
            // Reads the items a CheckComboConfig on the page currently offers, as strings in the
            // box's order.
            return TestDatabase.Item<CheckComboConfig>(form, name).ComboBoxItems.Cast<object>().Select(item => item.ToString()).ToArray();
        }

        [Fact]
        public void FileAccessGroupedByUserOrDomainPrintsTheEventsUnderEachOne()
        {
            AddFileAccess("FS1", "alice", "DOM", 9, 17);
            AddFileAccess("FS1", "bob", "DOM2", 8, 15);
            AddFileAccess("FS2", "carol", "DOM", 12, 17);

            // GroupBy index 0 groups by user and 1 by domain. Each group header starts with the
            // group value followed by a tab and Time, and the document is split on line feeds.
            string[] byUser = TestDatabase.Document(TestDatabase.Configure<FileAccessConfig>(form => TestDatabase.GroupBy(form, 0))).Split('\n');
            string[] byDomain = TestDatabase.Document(TestDatabase.Configure<FileAccessConfig>(form => TestDatabase.GroupBy(form, 1))).Split('\n');

            foreach (string user in new[] { "alice", "bob", "carol" })
            {
                // The line right after each user's header holds that user's file.
                Assert.Contains(@"C:\" + user + ".doc", byUser[Array.FindIndex(byUser, line => line.StartsWith(user + "\tTime")) + 1]);
            }
            // The two DOM events fill the lines at domain + 1 and domain + 2, so the DOM2 header
            // sits at domain + 3 and its one event at domain + 4.
            int domain = Array.FindIndex(byDomain, line => line.StartsWith("DOM\tTime"));
            Assert.StartsWith("DOM2\tTime", byDomain[domain + 3]);
            Assert.Contains(@"C:\bob.doc", byDomain[domain + 4]);
        }

        [Fact]
        public void FileAccessPageListsTheValuesOfTheEventsThatTheOtherBoxesSelect()
        {
            AddFileAccess("FS1", "alice", "DOM", 9, 17);
            AddFileAccess("FS2", "bob", "DOM2", 8, 15);
            AddFileAccess("FS1", "carol", "DOM3", 12, 17);
            AddFileAccess("FS3", "o'brien", "DOM4", 9, 17);

            TestDatabase.Configure<FileAccessConfig>(form =>
            {
                // Choosing FS1 narrows the user and domain lists to the events on FS1. The
                // computer list still offers every computer.
                TestDatabase.Set(form, "cboxMainQueryFileComputer", "FS1");
                Assert.Equal(new[] { "FS1", "FS2", "FS3" }, List(form, "cboxMainQueryFileComputer"));
                Assert.Equal(new[] { "alice", "carol" }, List(form, "cboxMainQueryFileUserName"));
                Assert.Equal(new[] { "DOM", "DOM3" }, List(form, "cboxMainQueryFileDomain"));
                // A quote in a chosen value stays in its literal.
                TestDatabase.Item<CheckComboConfig>(form, "cboxMainQueryFileComputer").Checked = false;
                // The apostrophe stays inside the quoted literal, so only the computer of that
                // user's event is offered.
                TestDatabase.Set(form, "cboxMainQueryFileUserName", "o'brien");
                Assert.Equal(new[] { "FS3" }, List(form, "cboxMainQueryFileComputer"));
            });
        }

        [Fact]
        public void GenericEventPageListsTheValuesOfTheEventsOfTheCheckedLogsTypesAndComputer()
        {
            DateTime time = new DateTime(2026, 12, 1, 8, 0, 0);
            TestDatabase.AddEvent("PC1", "alice", time, "Print", "Printers", 10, "System", "Error");
            TestDatabase.AddEvent("PC2", "bob", time, "Disk", "Disks", 11, "Application", "Error");
            TestDatabase.AddEvent("PC3", "carol", time, "Lsa", "Logon", 12, "Security", "Failure Audit");
            TestDatabase.AddEvent("PC4", "dave", time, "Tcpip", "Network", 13, "System", "Warning");

            TestDatabase.Configure<GenericEventReportConfig>(form =>
            {
                // Every log except Application, with types Error and Failure Audit, selects the
                // PC1 and PC3 events. Each list below holds their values in sorted order.
                CheckLogs(form, log => log != "Application");
                TestDatabase.Check(form, "Error");
                TestDatabase.Check(form, "ErrorAudit");
                Assert.Equal(new[] { "Lsa", "Print" }, List(form, "Source"));
                Assert.Equal(new[] { "Logon", "Printers" }, List(form, "Category"));
                Assert.Equal(new[] { "10", "12" }, List(form, "EventId"));
                // The Description box offers the user names of the selected events.
                Assert.Equal(new[] { "alice", "carol" }, List(form, "Description"));
                // Once a computer is set, the other lists narrow to its events, while the Computer
                // list keeps offering the values its own filter would hide.
                TestDatabase.Set(form, "Computer", "PC3");
                Assert.Equal(new[] { "PC1", "PC3" }, List(form, "Computer"));
                Assert.Equal(new[] { "Lsa" }, List(form, "Source"));
            });
        }
    }
}
