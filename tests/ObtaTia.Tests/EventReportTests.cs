using System;
using System.Linq;
using ObtaTia.DocumentConfigurations.ConfigurationSections;
using ObtaTia.EventReportLibrary.DocumentConfigurations;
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

        [Fact]
        public void GenericEventReportPrintsTheEventsOfTheChosenSourceTypesAndLogs()
        {
            TestDatabase.AddEvent("PC1", "alice", new DateTime(2026, 12, 1, 10, 0, 0), "Print", "None", 10, "System", "Error");
            TestDatabase.AddEvent("PC2", "bob", new DateTime(2026, 12, 2, 10, 0, 0), "Print", "None", 10, "Application", "Error");
            TestDatabase.AddEvent("PC3", "carol", new DateTime(2026, 12, 3, 10, 0, 0), "Print", "None", 10, "System", "Warning");
            TestDatabase.AddEvent("PC4", "dave", new DateTime(2026, 12, 4, 10, 0, 0), "Disk", "None", 11, "System", "Error");

            GenericEventReportConfig configuration = TestDatabase.Configure<GenericEventReportConfig>(form =>
            {
                TestDatabase.Set(form, "Source", "Print");
                TestDatabase.Check(form, "Error");
                var logs = (DevExpress.XtraEditors.CheckedListBoxControl)typeof(ObtaTia.EventReportLibrary.ConfigurationSections.GenericEventSection)
                    .GetField("Logs", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .GetValue(form.ConfigurationPages[0]);
                for (int i = 0; i < logs.Items.Count; i++)
                {
                    logs.Items[i].CheckState = logs.Items[i].Value.ToString() == "System" ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
                }
            });
            string document = TestDatabase.Document(configuration);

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
            Assert.Contains("WHERE Type NOT IN ('Container','Transaction')", all.Query);
            Assert.DoesNotContain("Type = ", all.Query);

            GenericEventReportConfig some = TestDatabase.Configure<GenericEventReportConfig>(form =>
            {
                TestDatabase.Check(form, "Warning");
                TestDatabase.Check(form, "ErrorAudit");
                TestDatabase.Set(form, "Computer", "PC1");
            });
            Assert.Contains("WHERE Computer = 'PC1' AND (Type = 'Warning' OR Type = 'Failure Audit') AND Type NOT IN", some.Query);
        }

        [Fact]
        public void ComputerStartStopPrintsTheStopsOfTheChosenComputer()
        {
            TestDatabase.AddEvent("SRV1", null, new DateTime(2026, 12, 1, 8, 0, 0), "EventLog", "None", 6006, "System", "Information");
            TestDatabase.AddEvent("SRV1", null, new DateTime(2026, 12, 1, 8, 5, 0), "EventLog", "None", 6005, "System", "Information");
            TestDatabase.AddEvent("SRV2", null, new DateTime(2026, 12, 1, 9, 0, 0), "EventLog", "None", 6006, "System", "Warning");
            TestDatabase.Execute("UPDATE ET_Events SET Description = CONCAT('event ', EventID)");

            ComputerStartStopConfig configuration = TestDatabase.Configure<ComputerStartStopConfig>(form =>
            {
                TestDatabase.Check(form, "checkBoxConfig1");
                TestDatabase.Set(form, "checkComboConfig1", "SRV1");
            });
            string document = TestDatabase.Document(configuration);

            Assert.Contains("Information\t6006\tSRV1\tevent 6006", document);
            Assert.DoesNotContain("6005", document);
            Assert.DoesNotContain("SRV2", document);
        }

        [Fact]
        public void FileAccessPrintsTheAccessesOfTheChosenUserInEachLayout()
        {
            // 17 parameters, user in Param9; 15 parameters, user in Param8.
            string[] full = new string[17];
            string[] shortLayout = new string[15];
            for (int i = 0; i < 17; i++) full[i] = "-";
            for (int i = 0; i < 15; i++) shortLayout[i] = "-";
            full[1] = shortLayout[1] = "File";
            full[2] = @"C:\data\report.doc";
            full[8] = "alice"; full[9] = "DOM"; full[14] = "<WRITE>";
            shortLayout[2] = @"C:\data\old.doc";
            shortLayout[7] = "bob"; shortLayout[8] = "DOM"; shortLayout[13] = "<READ>";
            TestDatabase.AddEvent("FS1", null, new DateTime(2026, 12, 1, 8, 0, 0), "Security", "None", 560, "Security", "Success Audit", full);
            TestDatabase.AddEvent("FS1", null, new DateTime(2026, 12, 1, 9, 0, 0), "Security", "None", 560, "Security", "Success Audit", shortLayout);

            FileAccessConfig configuration = TestDatabase.Configure<FileAccessConfig>(form => TestDatabase.Set(form, "cboxMainQueryFileUserName", "alice"));
            string document = TestDatabase.Document(configuration);

            Assert.Contains(@"C:\data\report.doc", document);
            Assert.Contains("Write", document);
            Assert.DoesNotContain("old.doc", document);
        }

        [Fact]
        public void FileAccessFilteredOnAPathWithBackslashesListsItsEventsAndShowsThePathAsTyped()
        {
            string[] parameters = new string[17];
            for (int i = 0; i < 17; i++) parameters[i] = "-";
            parameters[1] = "File"; parameters[2] = @"C:\data\a.txt"; parameters[8] = "alice"; parameters[14] = "<WRITE>";
            TestDatabase.AddEvent("FS1", null, new DateTime(2026, 12, 1, 8, 0, 0), "Security", "None", 560, "Security", "Success Audit", parameters);

            FileAccessConfig configuration = TestDatabase.Configure<FileAccessConfig>(form => TestDatabase.Set(form, "cboxMainQueryFileName", @"C:\data\a.txt"));
            string document = TestDatabase.Document(configuration);

            Assert.Contains(@"File name C:\data\a.txt", document);
            Assert.Contains("alice", document);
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
    }
}
