/*
 * Drives the event cleanup end to end against a private database for each test. The constructor
 * creates that database with a copy of the ET_Events layout and four rows labelled by age. Dispose
 * drops the database and disposes any cleaner windows left open. Configuration builds the XML that
 * EventCleanerConfig loads, always with 30 days to keep, and Remaining lists the labels of the
 * rows still present. Tests run the cleanup from the main window, through GetDocument, against a
 * missing database and after typing days on the page, then compare the surviving labels and the
 * progress text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using EventCleanup;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.DatabaseHelper;
using ObtaTia.DocumentLibrary.DocumentForms;
using ObtaTia.EventReportLibrary.DocumentConfigurations;
using Xunit;

namespace ObtaTia.Tests
{
    /// <summary>
    /// The cleanup deletes from every ET_Events of its database, so each test gives it a database
    /// of its own, dropped afterwards, that other tests do not read.
    /// </summary>
    public class EventCleanupTests : IDisposable
    {
        /// <summary>
        /// Twelve hex characters of a new GUID give each test its own database name.
        /// </summary>
        private readonly string database = "obtatia_cleanup_" + Guid.NewGuid().ToString("N").Substring(0, 12);

        public EventCleanupTests()
        {
            TestDatabase.Execute("CREATE DATABASE `" + database + "`");
            // LIKE copies the columns of the shared ET_Events, so the cleanup sees the same table
            // layout.
            TestDatabase.Execute("CREATE TABLE `" + database + "`.ET_Events LIKE ET_Events");
            // Events without a time, and events 40, 20 and 1 days old.
            foreach (object days in new object[] { null, 40, 20, 1 })
            {
                // Each Computer value names its row's age so that Remaining can show which rows
                // survived. The label-less case, none, gets a null EventTime.
                TestDatabase.Execute("INSERT INTO `" + database + "`.ET_Events (Computer, EventTime) VALUES (@p0, @p1)",
                    days == null ? "none" : days + " days", days == null ? null : (object)DateTime.Now.AddDays(-(int)days));
            }
        }

        public void Dispose()
        {
            TestDatabase.Execute("DROP DATABASE IF EXISTS `" + database + "`");
            // The form list is copied first, because a disposed form drops out of OpenForms while
            // it is being walked.
            foreach (Form form in Application.OpenForms.OfType<EventCleanerFormBase>().ToList())
            {
                form.Dispose();
            }
        }

        private List<string> Remaining()
        {
            // Ordering by RecordNumber keeps the labels in a fixed order for the expected arrays.
            return new QueryDataTable(TestDatabase.ConnectionString, TestDatabase.Provider, "SELECT Computer FROM `" + database + "`.ET_Events ORDER BY RecordNumber")
                .Rows.Cast<System.Data.DataRow>().Select(row => (string)row[0]).ToList();
        }

        private EventCleanerConfig Configuration(int operation, string databaseName)
        {
            XmlDocument xml = new XmlDocument();
            // Operation and DatabaseName come from the test, while ConfigurationDays is fixed at
            // 30. So with operation 1, the 40-day row and the row without a time are the ones to
            // go.
            xml.LoadXml("<Configuration><DatabaseSection><ConnectionString>" + TestDatabase.ConnectionString + "</ConnectionString><DatabaseProvider>"
                + TestDatabase.Provider + "</DatabaseProvider></DatabaseSection><EventCleanerSection><DatabaseName>" + databaseName
                + "</DatabaseName><Operation>" + operation + "</Operation><ConfigurationDays>30</ConfigurationDays></EventCleanerSection></Configuration>");
            EventCleanerConfig configuration = new EventCleanerConfig();
            configuration.Load(xml);
            return configuration;
        }

        [Fact]
        public void CleanupOpenedFromTheMainWindowDeletesWhatItsPagesSelectAndReportsEachState()
        {
            using (MainForm main = new MainForm())
            {
                EventCleanerConfig configuration = Configuration(1, database);
                using (ConfigurationForm dialog = new ConfigurationForm(configuration))
                {
                    // The dialog shows exactly these two pages. Saving writes their values back
                    // into the configuration before the main window runs it.
                    Assert.Equal(new[] { "Database", "Event cleanup" }, dialog.ConfigurationPages.Select(page => page.ParentDisplayName));
                    dialog.SaveToConfiguration();
                }

                DocumentForm page = main.ShowDocument(configuration);

                // Line endings are normalized before comparing. A successful run reports Started,
                // Finished and Ended in that order.
                Assert.Equal("Started\r\nFinished\r\nEnded", page.DocumentText.Replace(Environment.NewLine, "\r\n"));
                Assert.Equal("Event cleaner", page.Text);
                // With 30 days kept, the 40-day row and the row without a time are deleted.
                Assert.Equal(new[] { "20 days", "1 days" }, Remaining());
            }
        }

        [Fact]
        public void OperationOtherThanOneDeletesOnlyTheEventsWithoutATime()
        {
            // Operation 0 leaves out the age rule, so only the row without an EventTime is
            // deleted.
            Configuration(0, database).GetDocument();

            Assert.Equal(new[] { "40 days", "20 days", "1 days" }, Remaining());
        }

        [Fact]
        public void AFailedDeleteIsReportedAsFinishedWithItsErrorThenEnded()
        {
            // A database name that does not exist makes the delete fail. The error text, which
            // names that database, is folded into the second progress line, and the run still
            // reports Ended.
            string[] progress = ((string)Configuration(1, database + "_missing").GetDocument()).Split(new[] { Environment.NewLine }, StringSplitOptions.None);

            Assert.Equal("Started", progress[0]);
            Assert.StartsWith("Finished with an error: ", progress[1]);
            Assert.Contains(database + "_missing", progress[1]);
            Assert.Equal("Ended", progress[2]);
            // The failed run removes none of the four rows.
            Assert.Equal(4, Remaining().Count);
        }

        [Fact]
        public void DaysTypedOnThePageWithoutEnterAreTheDaysTheCleanupKeeps()
        {
            EventCleanerConfig configuration = Configuration(1, database);
            using (ConfigurationForm dialog = new ConfigurationForm(configuration))
            {
                // Finds the TextBox inside the days editor by walking down two levels of child
                // controls.
                TextBox days = dialog.ConfigurationPages.Single(page => page.ParentDisplayName == "Event cleanup").Controls.Find("daysEdit", true)[0].Controls[0].Controls.OfType<TextBox>().Single();
                days.Text = "4";
                // The text is set without pressing Enter, yet saving still takes 41. With 41 days
                // kept, no row is old enough except the one without a time.
                days.Text = "41";
                dialog.SaveToConfiguration();
            }
            configuration.GetDocument();

            Assert.Equal(new[] { "40 days", "20 days", "1 days" }, Remaining());
        }
    }
}
