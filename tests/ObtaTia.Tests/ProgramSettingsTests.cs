/*
 * Checks that the email page of SettingsForm keeps its items across form instances: a first form
 * shows the default server, changes three items and saves, and a second form reads them back from
 * the same XML file. ProgramSettings.FileName is static state shared by the whole program, so the
 * test points it at a file inside a fresh random temp folder and restores the old path in finally.
 */
using System.IO;
using ObtaTia.ConfigurationItems;
using Xunit;

namespace ObtaTia.Tests
{
    public class ProgramSettingsTests
    {
        private static CheckValueConfig Item(SettingsForm form, string name)
        {
            // Find searches all child controls recursively and the first match is taken; a missing
            // name throws at the [0] index, and a control of another type throws at the cast.
            return (CheckValueConfig)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void TheEmailPageKeepsItsValuesInTheProgramSettings()
        {
            string previous = ProgramSettings.FileName;
            ProgramSettings.FileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "Settings.xml");
            try
            {
                // The first form is disposed before the second opens, so the second can only see
                // the new values through the file written by SaveSettings.
                using (SettingsForm form = new SettingsForm())
                {
                    Assert.Equal("smtp.google.com", Item(form, "server").TextValue);
                    Assert.Equal(System.TypeCode.String, Item(form, "server").ValueType);
                    Assert.Equal(System.TypeCode.Int32, Item(form, "port_number").ValueType);
                    Item(form, "server").TextValue = "mail.example.com";
                    Item(form, "port_number").TextValue = "587";
                    Item(form, "username").TextValue = "reports";
                    form.SaveSettings();
                }

                using (SettingsForm form = new SettingsForm())
                {
                    Assert.Equal("mail.example.com", Item(form, "server").TextValue);
                    Assert.Equal("587", Item(form, "port_number").TextValue);
                    Assert.Equal("reports", Item(form, "username").TextValue);
                }
                // The saved file stores each item's text in a TextBox element.
                Assert.Contains("<TextBox>mail.example.com</TextBox>", File.ReadAllText(ProgramSettings.FileName));
            }
            finally
            {
                if (File.Exists(ProgramSettings.FileName))
                {
                    // Removes the random folder made for this run together with the settings file
                    // in it.
                    Directory.Delete(Path.GetDirectoryName(ProgramSettings.FileName), true);
                }
                ProgramSettings.FileName = previous;
            }
        }
    }
}
