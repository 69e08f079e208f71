using System;
using System.Globalization;

namespace ObtaTia.DocumentLibrary.DatabaseHelper
{
    /// <summary>
    /// Builds the SQL that differs between databases, and merges condition texts.
    /// </summary>
    public static class SqlGenerator
    {
        /// <summary>
        /// The databases the reports run on. SQL Server stands under several names; its versions
        /// that need their own SQL have their own values.
        /// </summary>
        public enum DbImplementation
        {
            SqlServer = 0,
            MS = SqlServer,
            MsSQL = SqlServer,
            SQL = SqlServer,
            SQL_2005 = SqlServer,
            SQL_2008 = 1,
            SQL_2000 = 2,
            MySql = 3,
            Oracle = 4,
            PostgreSql = 5,
            SQLite = 6
        }

        /// <summary>
        /// How a date and time is written: Default as the bare text, for callers that quote it
        /// themselves; Specific as a complete literal of the database; TSql as a T-SQL CONVERT.
        /// </summary>
        public enum DateTimeImplementation
        {
            Default,
            Specific,
            TSql
        }

        /// <summary>
        /// The source name of the notification that a Database page sends with its settings.
        /// </summary>
        public const string ChangeNotificationSourceTypeName = "DatabaseConfiguration";

        private const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// The database behind a provider invariant name; an unknown provider is taken for SQL
        /// Server, the program's default.
        /// </summary>
        public static DbImplementation GetDatabaseImplementation(string databaseProvider, string connectionString)
        {
            string provider = (databaseProvider ?? string.Empty).ToLowerInvariant();
            if (provider.Contains("mysql") || provider.Contains("mariadb"))
            {
                return DbImplementation.MySql;
            }
            if (provider.Contains("oracle"))
            {
                return DbImplementation.Oracle;
            }
            if (provider.Contains("npgsql") || provider.Contains("postgres"))
            {
                return DbImplementation.PostgreSql;
            }
            if (provider.Contains("sqlite"))
            {
                return DbImplementation.SQLite;
            }
            return DbImplementation.SqlServer;
        }

        public static string GetSqlTime(DateTime dateTime, DbImplementation implementation)
        {
            return GetSqlTime(dateTime, implementation, DateTimeImplementation.Specific);
        }

        public static string GetSqlTime(DateTime dateTime, DbImplementation implementation, DateTimeImplementation dateTimeImplementation)
        {
            string text = dateTime.ToString(DateTimeFormat, CultureInfo.InvariantCulture);
            switch (dateTimeImplementation)
            {
                case DateTimeImplementation.Default:
                    return text;
                case DateTimeImplementation.TSql:
                    return "CONVERT(datetime, '" + text + "', 120)";
            }
            switch (implementation)
            {
                case DbImplementation.MySql:
                    return "CAST('" + text + "' AS DATETIME)";
                case DbImplementation.Oracle:
                    return "TO_DATE('" + text + "', 'YYYY-MM-DD HH24:MI:SS')";
                case DbImplementation.PostgreSql:
                    return "TIMESTAMP '" + text + "'";
                case DbImplementation.SQLite:
                    return "'" + text + "'";
                default:
                    return "CONVERT(datetime, '" + text + "', 120)";
            }
        }

        /// <summary>
        /// A field's date and time as the text "yyyy-mm-dd hh:mi:ss".
        /// </summary>
        public static string GetSqlTime(string fieldName, DbImplementation implementation)
        {
            switch (implementation)
            {
                case DbImplementation.MySql:
                    return "DATE_FORMAT(" + fieldName + ", '%Y-%m-%d %H:%i:%s')";
                case DbImplementation.Oracle:
                case DbImplementation.PostgreSql:
                    return "TO_CHAR(" + fieldName + ", 'YYYY-MM-DD HH24:MI:SS')";
                case DbImplementation.SQLite:
                    return "strftime('%Y-%m-%d %H:%M:%S', " + fieldName + ")";
                default:
                    return "CONVERT(nchar(19), " + fieldName + ", 120)";
            }
        }

        /// <summary>
        /// The field with the bit of the given order set.
        /// </summary>
        public static string SqlBitOr(string fieldName, int bitOrder, DbImplementation implementation)
        {
            long bit = 1L << bitOrder;
            return implementation == DbImplementation.Oracle
                ? "(" + fieldName + " + " + bit + " - BITAND(" + fieldName + ", " + bit + "))"
                : "(" + fieldName + " | " + bit + ")";
        }

        /// <summary>
        /// 1 when the bit of the given order is set in the field, else 0.
        /// </summary>
        public static string SqlBitExtraction(string fieldName, int bitOrder, DbImplementation implementation)
        {
            long bit = 1L << bitOrder;
            return implementation == DbImplementation.Oracle
                ? "SIGN(BITAND(" + fieldName + ", " + bit + "))"
                : "((" + fieldName + " & " + bit + ") / " + bit + ")";
        }

        /// <summary>
        /// CAST of a field to a type named as SQL Server names it; MariaDB and MySQL know only
        /// some cast types, so text, integer and floating types are mapped to theirs.
        /// </summary>
        public static string GetSqlCast(string field, string data_type, DbImplementation implementation)
        {
            string type = data_type;
            if (implementation == DbImplementation.MySql)
            {
                string name = data_type.ToLowerInvariant();
                if (name.Contains("char") || name == "text" || name == "ntext")
                {
                    type = "CHAR";
                }
                else if (name.Contains("int"))
                {
                    type = "SIGNED";
                }
                else if (name == "float" || name == "real")
                {
                    type = "DOUBLE";
                }
            }
            return "CAST(" + field + " AS " + type + ")";
        }

        public static string SqlConvertInt(string value, DbImplementation implementation)
        {
            return GetSqlCast(value, "int", implementation);
        }

        /// <summary>
        /// The clause that compares a text case-insensitively: the collation of the database's
        /// own kind, none where texts compare so already.
        /// </summary>
        public static string GetCaseInsensitiveCollation(DbImplementation implementation)
        {
            switch (implementation)
            {
                case DbImplementation.MySql:
                    return "COLLATE utf8mb4_general_ci";
                case DbImplementation.Oracle:
                case DbImplementation.PostgreSql:
                case DbImplementation.SQLite:
                    return string.Empty;
                default:
                    return "COLLATE Latin1_General_CI_AS";
            }
        }

        /// <summary>
        /// Appends a part with the separator between; an empty part leaves the text as it is.
        /// </summary>
        public static void MergeWithSeparator(ref string text, string part, string separator)
        {
            if (string.IsNullOrEmpty(part))
            {
                return;
            }
            text = string.IsNullOrEmpty(text) ? part : text + separator + part;
        }

        public static void MergeWithOr(ref string text, string part)
        {
            MergeWithSeparator(ref text, part, " OR ");
        }

        public static void MergeWithAnd(ref string text, string part)
        {
            MergeWithSeparator(ref text, part, " AND ");
        }

        public static void MergeWithComa(ref string text, string part)
        {
            MergeWithSeparator(ref text, part, ",");
        }

        extension(DbImplementation implementation)
        {
            /// <summary>
            /// The command that deletes events: {0} is the database name, {1} an extra condition
            /// that begins with OR.
            /// </summary>
            public string SqlCommandCleanupEvents
            {
                get
                {
                    switch (implementation)
                    {
                        case DbImplementation.MySql:
                            return "DELETE FROM `{0}`.`ET_Events` WHERE (`EventTime` IS NULL) {1}";
                        case DbImplementation.Oracle:
                        case DbImplementation.PostgreSql:
                        case DbImplementation.SQLite:
                            return "DELETE FROM ET_Events WHERE (EventTime IS NULL) {1}";
                        default:
                            return "DELETE FROM [{0}].[dbo].[ET_Events] WHERE (EventTime IS NULL) {1}";
                    }
                }
            }

            /// <summary>
            /// The whole part of the integer {0} divided by {1}, as SQL Server divides integers.
            /// </summary>
            public string SqlIntegerDivision
            {
                get { return implementation == DbImplementation.MySql ? "({0} DIV {1})" : "({0} / {1})"; }
            }

            /// <summary>
            /// The condition, beginning with AND, that the time from {0} to {1} is longer than a
            /// threshold: {2} the threshold as a T-SQL time, {3} in seconds.
            /// </summary>
            public string SqlDurationLongerThan
            {
                get
                {
                    return implementation == DbImplementation.MySql
                        ? " AND TIMESTAMPDIFF(SECOND, {0}, {1}) > {3}"
                        : "AND INTERVAL(DATEDIFF(s, {0}, {1}), 's') > {2}";
                }
            }
        }
    }
}
