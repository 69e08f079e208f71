// Stand-in for the DevExpress library (see README): shared enums, data-source reading and look-and-feel settings (DevExpress.Utils, DevExpress.Data, DevExpress.LookAndFeel).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;

namespace DevExpress.Utils
{
    /// <summary>How a value is formatted for display (kept as a plain value).</summary>
    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom
    }

    /// <summary>Horizontal alignment of a column or text (kept as a plain value).</summary>
    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }
}

namespace DevExpress.Data
{
    /// <summary>Sort order of a column.</summary>
    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }

    /// <summary>
    /// Reads rows and column values from the data sources the editors, reports and charts accept.
    /// </summary>
    internal static class DataHelper
    {
        /// <summary>
        /// Rows of a data source, or null when there is none. A DataSet gives the rows of the table
        /// named by the first part of dataMember (or of its first table); a DataTable gives the rows
        /// of its DefaultView, so that view's sort and filter apply; a list gives its items.
        /// </summary>
        public static List<object> GetRows(object dataSource, string dataMember)
        {
            if (dataSource == null)
            {
                return null;
            }

            DataSet dataSet = dataSource as DataSet;
            if (dataSet != null)
            {
                DataTable table = FindTable(dataSet, dataMember);
                return table == null ? new List<object>() : ViewRows(table.DefaultView);
            }

            DataTable dataTable = dataSource as DataTable;
            if (dataTable != null)
            {
                return ViewRows(dataTable.DefaultView);
            }

            DataView dataView = dataSource as DataView;
            if (dataView != null)
            {
                return ViewRows(dataView);
            }

            IListSource listSource = dataSource as IListSource;
            if (listSource != null)
            {
                return GetRows(listSource.GetList(), null);
            }

            IEnumerable enumerable = dataSource as IEnumerable;
            if (enumerable != null && !(dataSource is string))
            {
                return enumerable.Cast<object>().ToList();
            }

            return new List<object> { dataSource };
        }

        static DataTable FindTable(DataSet dataSet, string dataMember)
        {
            if (!string.IsNullOrEmpty(dataMember))
            {
                string tableName = dataMember;
                int dot = tableName.IndexOf('.');
                if (dot >= 0)
                {
                    tableName = tableName.Substring(0, dot);
                }

                if (dataSet.Tables.Contains(tableName))
                {
                    return dataSet.Tables[tableName];
                }
            }

            return dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null;
        }

        static List<object> ViewRows(DataView view)
        {
            List<object> rows = new List<object>(view.Count);
            foreach (DataRowView row in view)
            {
                rows.Add(row);
            }

            return rows;
        }

        /// <summary>The column part of a data member: the text after its last '.'.</summary>
        public static string ColumnName(string dataMember)
        {
            if (string.IsNullOrEmpty(dataMember))
            {
                return dataMember;
            }

            int dot = dataMember.LastIndexOf('.');
            return dot >= 0 ? dataMember.Substring(dot + 1) : dataMember;
        }

        /// <summary>Value of a column (or property) of a row; null when the row has no such column.</summary>
        public static object GetValue(object row, string column)
        {
            if (row == null || string.IsNullOrEmpty(column))
            {
                return null;
            }

            DataRowView rowView = row as DataRowView;
            if (rowView != null)
            {
                return rowView.Row.Table.Columns.Contains(column) ? rowView[column] : null;
            }

            DataRow dataRow = row as DataRow;
            if (dataRow != null)
            {
                return dataRow.Table.Columns.Contains(column) ? dataRow[column] : null;
            }

            IDictionary dictionary = row as IDictionary;
            if (dictionary != null)
            {
                return dictionary.Contains(column) ? dictionary[column] : null;
            }

            PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(column, true);
            return property == null ? null : property.GetValue(row);
        }

        public static bool IsNull(object value)
        {
            return value == null || value is DBNull;
        }

        /// <summary>Text of a value: empty for null and DBNull.</summary>
        public static string ToText(object value)
        {
            return IsNull(value) ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Formats a value: a format such as "{0:n2}" goes through String.Format, a bare format such
        /// as "n2" through the value's own ToString(format); no format gives the plain text.
        /// </summary>
        public static string Format(string format, object value)
        {
            if (string.IsNullOrEmpty(format))
            {
                return ToText(value);
            }

            object argument = IsNull(value) ? null : value;
            try
            {
                if (format.IndexOf('{') >= 0)
                {
                    return string.Format(CultureInfo.CurrentCulture, format, argument);
                }

                IFormattable formattable = argument as IFormattable;
                if (formattable != null)
                {
                    return formattable.ToString(format, CultureInfo.CurrentCulture);
                }
            }
            catch (FormatException)
            {
            }

            return ToText(value);
        }

        public static bool IsNumber(object value)
        {
            switch (Type.GetTypeCode(value == null ? null : value.GetType()))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>Orders two values: nulls first, numbers by value, same types by their own order, else by text.</summary>
        public static int Compare(object left, object right)
        {
            bool leftNull = IsNull(left);
            bool rightNull = IsNull(right);
            if (leftNull || rightNull)
            {
                return leftNull == rightNull ? 0 : (leftNull ? -1 : 1);
            }

            if (IsNumber(left) && IsNumber(right))
            {
                return Convert.ToDouble(left, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(right, CultureInfo.InvariantCulture));
            }

            if (left.GetType() == right.GetType() && left is IComparable)
            {
                return ((IComparable)left).CompareTo(right);
            }

            return string.Compare(ToText(left), ToText(right), StringComparison.CurrentCulture);
        }

        /// <summary>Equality used when matching values: numbers by value, other values by Equals or else by text.</summary>
        public static bool ValuesEqual(object left, object right)
        {
            if (Equals(left, right))
            {
                return true;
            }

            if (IsNull(left) || IsNull(right))
            {
                return IsNull(left) && IsNull(right);
            }

            return Compare(left, right) == 0;
        }
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>Application-wide look and feel; only the skin name is kept.</summary>
    public class UserLookAndFeel
    {
        static readonly UserLookAndFeel defaultLookAndFeel = new UserLookAndFeel();

        /// <summary>The look and feel shared by every control.</summary>
        public static UserLookAndFeel Default
        {
            get { return defaultLookAndFeel; }
        }

        /// <summary>Name of the skin; stored only, nothing is painted differently.</summary>
        public string SkinName { get; set; }
    }
}
