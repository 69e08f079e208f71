using System;
using System.Data;

namespace ObtaTia.DocumentLibrary.DatabaseHelper
{
    /// <summary>
    /// Turns the raw values of query columns into the texts a report shows.
    /// </summary>
    public static class FieldTranslator
    {
        /// <summary>
        /// Translates the columns of a table that a query filled.
        /// </summary>
        public delegate void TranslateFields(DataTable table);

        /// <summary>
        /// Translates one column, chosen by its field name.
        /// </summary>
        public delegate void TranslateColumn(DataTable table, int column, string fieldName);

        /// <summary>
        /// Translates the value of one column in one row.
        /// </summary>
        public delegate void TranslateValue(int column, DataRow row);

        public static void TranslateFieldsBase(DataTable table, TranslateColumn translateColumn)
        {
            for (int column = 0; column < table.Columns.Count; column++)
            {
                translateColumn(table, column, table.Columns[column].ColumnName);
            }
        }

        public static void TranslateField(DataTable table, int column, TranslateValue translateValue)
        {
            MakeText(table, column);
            foreach (DataRow row in table.Rows)
            {
                translateValue(column, row);
            }
        }

        /// <summary>
        /// Replaces each number n of the column by labels[n]; other values stay. The key names
        /// the translation for the caller.
        /// </summary>
        public static void TranslateField(DataTable table, int column, string key, string[] labels)
        {
            MakeText(table, column);
            foreach (DataRow row in table.Rows)
            {
                int index;
                if (int.TryParse(Convert.ToString(row[column]), out index) && index >= 0 && index < labels.Length)
                {
                    row[column] = labels[index];
                }
            }
        }

        /// <summary>
        /// Makes the column a writable text column, keeping its values and place.
        /// </summary>
        private static void MakeText(DataTable table, int column)
        {
            DataColumn old = table.Columns[column];
            old.ReadOnly = false;
            if (old.DataType == typeof(string) || table.Rows.Count == 0)
            {
                if (old.DataType != typeof(string))
                {
                    old.DataType = typeof(string);
                }
                return;
            }
            string name = old.ColumnName;
            old.ColumnName = name + "_raw";
            DataColumn text = table.Columns.Add(name, typeof(string));
            foreach (DataRow row in table.Rows)
            {
                row[text] = row[old] is DBNull ? (object)DBNull.Value : Convert.ToString(row[old]);
            }
            table.Columns.Remove(old);
            text.SetOrdinal(column);
        }
    }
}
