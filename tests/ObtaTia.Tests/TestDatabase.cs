using System;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using ObtaTia.ConfigurationItems;
using ObtaTia.DocumentConfigurations.ConfigurationSections;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.ConfigurationControls;
using ObtaTia.DocumentLibrary.DocumentConfigurations;
using ObtaTia.EventReportLibrary.ConfigurationSections;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObtaTia.Tests
{
    /// <summary>
    /// The MariaDB test database, and configurations set through their own dialog pages.
    /// </summary>
    internal static class TestDatabase
    {
        public const string Provider = "MySqlConnector";

        public static readonly string ConnectionString = Environment.GetEnvironmentVariable("OBTATIA_TEST_DB")
            ?? "Server=127.0.0.1;Port=3306;User ID=root;Database=obtatia_test";

        /// <summary>
        /// Runs a command whose values are @p0, @p1, ….
        /// </summary>
        public static void Execute(string sql, params object[] values)
        {
            Execute(new DatabaseConnectionSettings(ConnectionString, Provider), sql, values);
        }

        public static void Execute(DatabaseConnectionSettings settings, string sql, params object[] values)
        {
            using (DbConnection connection = settings.GetConnection())
            {
                connection.Open();
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    for (int i = 0; i < values.Length; i++)
                    {
                        DbParameter parameter = command.CreateParameter();
                        parameter.ParameterName = "@p" + i;
                        parameter.Value = values[i] ?? DBNull.Value;
                        command.Parameters.Add(parameter);
                    }
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Adds an event; the parameters are Param1, Param2, ….
        /// </summary>
        public static void AddEvent(string computer, string user, DateTime time, string source, string category, int eventId, string log, string type, params string[] parameters)
        {
            string columns = string.Concat(parameters.Select((p, i) => ", Param" + (i + 1)));
            string values = string.Concat(parameters.Select((p, i) => ", @p" + (i + 9)));
            Execute("INSERT INTO ET_Events (Computer, UserName, EventTime, Source, Category, EventID, LogName, Type, Message, ParamCount" + columns
                + ") VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, 'message', @p8" + values + ")",
                new object[] { computer, user, time, source, category, eventId, log, type, parameters.Length }.Concat(parameters).ToArray());
        }

        /// <summary>
        /// Opens a configuration's dialog, points its Database page (and lists) at the test database, lets
        /// the test set the pages, and saves them into the configuration.
        /// </summary>
        public static T Configure<T>(Action<ConfigurationForm> setPages) where T : DocumentConfiguration, new()
        {
            T configuration = new T();
            using (ConfigurationForm form = new ConfigurationForm(configuration))
            {
                DatabaseSection database = (DatabaseSection)form.ConfigurationPages.First(page => page is DatabaseSection);
                database.DatabaseSettings = new DatabaseConnectionSettings(ConnectionString, Provider);
                database.LoadConfig(null); // tells the pages' lists the settings, as a saved configuration's do
                setPages(form);
                form.SaveToConfiguration();
            }
            return configuration;
        }

        public static TItem Item<TItem>(ConfigurationForm form, string name) where TItem : ConfigurationControl
        {
            return form.ConfigurationPages.SelectMany(page => page.Items).OfType<TItem>().First(item => item.Name == name);
        }

        /// <summary>
        /// Checks a combo item and gives it a value.
        /// </summary>
        public static void Set(ConfigurationForm form, string name, string value)
        {
            CheckComboConfig item = Item<CheckComboConfig>(form, name);
            item.Checked = true;
            item.SelectedText = value;
        }

        public static void Check(ConfigurationForm form, string name)
        {
            Item<CheckBoxConfig>(form, name).Checked = true;
        }

        /// <summary>
        /// Chooses on the event page to group by the configuration's group field of that index.
        /// </summary>
        public static void GroupBy(ConfigurationForm form, int index)
        {
            EventSection page = form.ConfigurationPages.OfType<EventSection>().First();
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            ((CheckEdit)typeof(EventSection).GetField("groupBy", flags).GetValue(page)).Checked = true;
            ((ComboBoxEdit)typeof(EventSection).GetField("groupField", flags).GetValue(page)).SelectedIndex = index;
        }

        /// <summary>
        /// The printed text of the configuration's document.
        /// </summary>
        public static string Document(DocumentConfiguration configuration)
        {
            XtraReport report = (XtraReport)configuration.GetDocument();
            report.CreateDocument();
            return report.DocumentText;
        }
    }
}
