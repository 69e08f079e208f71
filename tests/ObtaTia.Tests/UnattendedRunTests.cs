/*
 * Runs a saved configuration file through the unattended path against the test database and checks
 * the files that its generation section writes. Each test gets its own temporary folder and an
 * empty ET_Events table, and Dispose cleans up both. Two events are added, and the configuration
 * filters on the source Print, so only the first event should reach the output.
 */
using System;
using System.IO;
using Xunit;

namespace ObtaTia.Tests
{
    public class UnattendedRunTests : IDisposable
    {
        /// <summary>
        /// The Guid gives each test instance its own folder, since xUnit creates a new instance for
        /// every test.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "obtatia-unattended-" + Guid.NewGuid().ToString("N"));

        public UnattendedRunTests()
        {
            Directory.CreateDirectory(folder);
            // Events left by earlier tests would otherwise appear in the report.
            TestDatabase.Execute("DELETE FROM ET_Events");
        }

        public void Dispose()
        {
            TestDatabase.Execute("DELETE FROM ET_Events");
            Directory.Delete(folder, true);
        }

        [Fact]
        public void SavedConfigurationWritesTheFilesOfItsGenerationSection()
        {
            TestDatabase.AddEvent("PC1", "alice", new DateTime(2026, 12, 1, 10, 0, 0), "Print", "None", 10, "System", "Information");
            TestDatabase.AddEvent("PC2", "bob", new DateTime(2026, 12, 2, 10, 0, 0), "Disk", "None", 11, "System", "Information");
            string output = Path.Combine(folder, "events.txt");
            string skipped = Path.Combine(folder, "skipped.txt");
            string configuration = Path.Combine(folder, "generic.xml");
            // Calculate1 is checked and points at the output file, while Calculate2 is unchecked
            // and points at the skipped path.
            File.WriteAllText(configuration, string.Format(@"<Configuration Type=""ObtaTia.EventReportLibrary.DocumentConfigurations.GenericEventReportConfig"">
  <GenericEventSection><Source><CheckBox>True</CheckBox><TextBox>Print</TextBox></Source></GenericEventSection>
  <DatabaseSection><ConnectionString>{0}</ConnectionString><DatabaseProvider>{1}</DatabaseProvider></DatabaseSection>
  <GenerationOfFiles><Title>Print events</Title>
    <Calculate1><CheckBox>True</CheckBox><TextBox>{2}</TextBox></Calculate1>
    <Calculate2><CheckBox>False</CheckBox><TextBox>{3}</TextBox></Calculate2></GenerationOfFiles>
</Configuration>", TestDatabase.ConnectionString, TestDatabase.Provider, output, skipped));

            Assert.Equal(0, Program.RunUnattended(configuration));

            string document = File.ReadAllText(output);
            Assert.StartsWith("Print events", document);
            // The expected line holds source, category, event ID, user and computer, separated by
            // tabs.
            Assert.Contains("Print\tNone\t10\talice\tPC1", document);
            Assert.DoesNotContain("bob", document);
            // An unchecked Calculate entry must not produce a file.
            Assert.False(File.Exists(skipped));
        }
    }
}
