/*
 * Runs the database helpers against the live test database reached through TestDatabase. The
 * constructor and Dispose both empty ET_Events, so each test starts with an empty table and leaves
 * one behind. Tests insert rows and read them back through QueryDataSet or QueryDataTable. SQL
 * fragments that SqlGenerator builds for the test provider's implementation are executed for real,
 * so the tests check that the generated text runs and not only its shape.
 */
using System;
using System.Data;
using System.Linq;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.DatabaseHelper;
using Xunit;

namespace ObtaTia.Tests
{
    public class DatabaseTests : IDisposable
    {
        /// <summary>
        /// Resolved once from the test provider. The tests expect the MySql implementation, and
        /// every fragment below is generated for it.
        /// </summary>
        private static readonly SqlGenerator.DbImplementation MariaDb = SqlGenerator.GetDatabaseImplementation(TestDatabase.Provider, TestDatabase.ConnectionString);

        public DatabaseTests()
        {
            // Clearing before each test as well as after it keeps rows from an interrupted run out
            // of the counts.
            TestDatabase.Execute("DELETE FROM ET_Events");
        }

        public void Dispose()
        {
            TestDatabase.Execute("DELETE FROM ET_Events");
        }

        [Fact]
        public void QueryDataSetReadsEventRowsThroughTheRegisteredProvider()
        {
            TestDatabase.AddEvent("PC1", "alice", new DateTime(2026, 12, 1, 10, 0, 0), "Print", "None", 10, "System", "Information");
            TestDatabase.AddEvent("PC2", "bob", new DateTime(2026, 12, 2, 10, 0, 0), "Print", "None", 10, "System", "Information");

            // The query has already run by the time the next line reads its result table.
            QueryDataSet data = new QueryDataSet(new DatabaseConnectionSettings(TestDatabase.ConnectionString, TestDatabase.Provider),
                "SELECT Computer, UserName FROM ET_Events ORDER BY Computer");

            // The result rows are in a table named Table.
            DataTable table = data.Tables["Table"];
            Assert.Equal(2, table.Rows.Count);
            // ORDER BY Computer puts the PC2 row second, at index 1.
            Assert.Equal("bob", table.Rows[1]["UserName"]);
        }

        [Fact]
        public void ProvidersMapToTheirDatabases()
        {
            Assert.Equal(SqlGenerator.DbImplementation.MySql, MariaDb);
            Assert.Equal(SqlGenerator.DbImplementation.SQL, SqlGenerator.GetDatabaseImplementation("System.Data.SqlClient", ""));
            // MS and SqlServer compare equal, so they share one underlying value.
            Assert.Equal(SqlGenerator.DbImplementation.MS, SqlGenerator.DbImplementation.SqlServer);
            Assert.NotEqual(SqlGenerator.DbImplementation.SQL_2000, SqlGenerator.DbImplementation.SQL_2008);
            Assert.Equal(SqlGenerator.DbImplementation.Oracle, SqlGenerator.GetDatabaseImplementation("Oracle.DataAccess.Client", ""));
        }

        [Fact]
        public void MariaDbSqlOfTheGeneratorRuns()
        {
            string select = string.Format("SELECT {0} AS a, {1} AS b, {2} AS c, {3} AS d, {4} AS e, {5} AS f",
                SqlGenerator.GetSqlCast("'12'", "int", MariaDb),
                SqlGenerator.GetSqlCast("42", "varchar(10)", MariaDb),
                SqlGenerator.GetSqlTime(new DateTime(2026, 12, 1, 8, 30, 0), MariaDb),
                SqlGenerator.SqlBitExtraction("6", 1, MariaDb),
                SqlGenerator.SqlBitOr("4", 0, MariaDb),
                SqlGenerator.GetSqlTime(SqlGenerator.GetSqlTime(new DateTime(2026, 12, 1), MariaDb), MariaDb));

            // All six expressions run in one SELECT, so any fragment that is not valid for this
            // implementation fails the whole query.
            DataRow row = new QueryDataTable(TestDatabase.ConnectionString, TestDatabase.Provider, select).Rows[0];

            // Casting '12' to int gives 12. Extracting bit 1 of 6 (binary 110) gives 1. Setting
            // bit 0 on 4 (binary 100) gives 5 (binary 101).
            Assert.Equal(12L, Convert.ToInt64(row["a"]));
            Assert.Equal("42", row["b"]);
            Assert.Equal(new DateTime(2026, 12, 1, 8, 30, 0), row["c"]);
            Assert.Equal(1L, Convert.ToInt64(row["d"]));
            Assert.Equal(5L, Convert.ToInt64(row["e"]));
            // The string overload wraps the SQL text of the first call, and the value comes back
            // as text in year-month-day hour:minute:second form rather than as a date.
            Assert.Equal("2026-12-01 00:00:00", row["f"]);
        }

        [Fact]
        public void MergingSkipsEmptyPartsAndSeparatesTheOthers()
        {
            string text = string.Empty;
            // Empty and null parts are skipped, so no OR or AND comes before the first real part,
            // and the later part is joined with AND.
            SqlGenerator.MergeWithOr(ref text, string.Empty);
            SqlGenerator.MergeWithOr(ref text, "a = 1");
            SqlGenerator.MergeWithAnd(ref text, null);
            SqlGenerator.MergeWithAnd(ref text, "b = 2");
            Assert.Equal("a = 1 AND b = 2", text);
            // With an empty second argument, the cleanup command deletes only the rows whose
            // EventTime is null. The first argument names the schema, quoted in backticks.
            Assert.Equal("DELETE FROM `obtatia_test`.`ET_Events` WHERE (`EventTime` IS NULL) ", string.Format(MariaDb.SqlCommandCleanupEvents, "obtatia_test", string.Empty));
        }

        [Fact]
        public void FilterValuesWithBackslashesMatchTheirTextInEqualityAndPatterns()
        {
            TestDatabase.AddEvent(@"PC\1", @"DOM\alice", new DateTime(2026, 12, 1, 10, 0, 0), "Print", "None", 10, "System", "Information");
            TestDatabase.AddEvent("PC1", @"DOM\bob", new DateTime(2026, 12, 1, 10, 0, 0), "Print", "None", 10, "System", "Information");

            // The backslashes in the equality value and in the pattern PC\* must match literally.
            // Only the row whose user and computer both contain a backslash passes.
            string where = new TypeBoolString(true, @"DOM\alice").AddFieldCondition("UserName") + new TypeBoolString(true, @"PC\*").AddCondition("Computer");
            DataTable table = new QueryDataTable(TestDatabase.ConnectionString, TestDatabase.Provider, "SELECT UserName FROM ET_Events WHERE " + where);

            // The other row fails both filters, so exactly one row remains.
            Assert.Equal(@"DOM\alice", Assert.Single(table.Rows.Cast<DataRow>())[0]);
        }
    }
}
