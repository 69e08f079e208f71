/*
 * Turns raw report values in a DataTable into display text, one column at a time. TranslateFields
 * hands TranslateColumn to FieldTranslator.TranslateFieldsBase. TranslateColumn picks a converter
 * for each column by its field name. Each converter takes a column index and a DataRow and writes
 * the new value back into that same cell, except ConvertOADateColumn, which writes into an extra
 * column that it adds to the table. Values that no case matches are left as they are, except in
 * TranslateConnectionStatus, which marks them.
 */
using System;
using System.Data;
using ObtaTia.DocumentLibrary.DatabaseHelper;
using ObtaTia.EventReportLibrary.Properties;

namespace EventReports
{
    internal class EventReportColumns
    {
        /// <summary>
        /// Lookup array that TranslateColumn passes to FieldTranslator together with the
        /// "ItemsLimit" key. Entries 0 and 1 are empty strings, and the labels start at index 2.
        /// </summary>
        public static string[] NumberedLabels;
        /// <summary>
        /// Holds four localized period names in the order day, week, month, year, filled once in
        /// the static constructor.
        /// </summary>
        public static string[] PeriodNames;

        static EventReportColumns()
        {
            NumberedLabels = new string[]
            {
                "", "", "Label2", "Label3", "Label4", "Label5", "Label6", "Label7",
                "Label8", "Label9", "Label10", "Label11", "Label12", "Label13"
            };
            PeriodNames = new string[] { Resources.Day, Resources.Week, Resources.Month, Resources.Year };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void TranslateColumn(DataTable table, int column, string fieldName)
        {
            // Matching is exact and case-sensitive. Two field names can share one converter, as
            // ItemsLimit and PermissionStatus do. A field name with no case leaves its column
            // untouched.
            switch (fieldName)
            {
                case "ItemsLimit":
                case "PermissionStatus":
                    FieldTranslator.TranslateField(table, column, "ItemsLimit", NumberedLabels);
                    return;
                case "EventType":
                    FieldTranslator.TranslateField(table, column, TranslateGrantedState);
                    return;
                case "SrcTERM_Reason":
                    FieldTranslator.TranslateField(table, column, TranslateEventStatus);
                    return;
                case "MsgType":
                    FieldTranslator.TranslateField(table, column, NormalizeLineBreaks);
                    return;
                case "ModuleStatus":
                    FieldTranslator.TranslateField(table, column, FormatDuration);
                    return;
                case "SecondForRedials":
                case "MinSecondForRedials":
                    FieldTranslator.TranslateField(table, column, TranslateConnectionStatus);
                    return;
                case "IVRCheckStatus":
                    FieldTranslator.TranslateField(table, column, ExtractFileName);
                    return;
                case "HTTPCheckStatus":
                    FieldTranslator.TranslateField(table, column, ConvertOADateColumn);
                    return;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void TranslateFields(DataTable table)
        {
            // Only entry point that starts a whole-table pass. The public per-row converters below
            // can also be called on their own.
            FieldTranslator.TranslateFieldsBase(table, TranslateColumn);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void TranslateGrantedState(int column, DataRow row)
        {
            // Compares without trimming, so a mark with surrounding spaces stays unchanged, as
            // does any other value.
            switch (row[column].ToString())
            {
                case "✓":
                    row[column] = Resources.Granted;
                    return;
                case "✘":
                    row[column] = Resources.Denied;
                    return;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void TranslateEventStatus(int column, DataRow row)
        {
            // Trims first, so " Crash " matches "Crash". Several raw codes map to one localized
            // text: for example, both StopByError and UnexpectedStop become
            // Resources.UnexpectedStop. Unmatched codes keep their raw text.
            switch (row[column].ToString().Trim())
            {
                case "Stop":
                    row[column] = Resources.Stop;
                    return;
                case "Crash":
                    row[column] = Resources.Crash;
                    return;
                case "Start":
                    row[column] = Resources.Start;
                    return;
                case "StopByError":
                case "UnexpectedStop":
                    row[column] = Resources.UnexpectedStop;
                    return;
                case "StopByClient":
                case "StopByServer":
                    row[column] = Resources.StopWithError;
                    return;
                case "StartByOwner":
                case "StartByOs":
                case "StartAborted":
                case "StartTimedOut":
                    row[column] = Resources.FailedToStart;
                    return;
                case "StopErrorUserNameOnly":
                case "StopErrorPasswordOnly":
                case "StopErrorMaxLoginLimit":
                    row[column] = Resources.LoginError;
                    return;
                case "StopByMaxSession":
                    row[column] = Resources.HungOnStarting;
                    return;
                case "StopErrorUserNamePassword":
                    row[column] = Resources.DriverDidntStart;
                    return;
                case "StopErrorNotAClient":
                    row[column] = Resources.WaitForConnection;
                    return;
                case "StopReclosedOnConnAttempts":
                    row[column] = Resources.WaitForAnswer;
                    return;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void NormalizeLineBreaks(int column, DataRow row)
        {
            // A null cell becomes the localized Unknown text instead of an empty string.
            if (row[column] is DBNull)
            {
                row[column] = Resources.Unknown;
                return;
            }
            string text = row[column].ToString();
            // Replaces only the two-character CR LF pair (codes 13 then 10) with a single space. A
            // lone CR or a lone LF stays in the text.
            text = text.Replace(Convert.ToChar(13) + Convert.ToChar(10).ToString(), " ");
            row[column] = text;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void TranslateConnectionStatus(int column, DataRow row)
        {
            // Limit, black-list and white-list reasons collapse into a few short labels. Every
            // list or route reason in this group shows as "-".
            switch (row[column].ToString().Trim())
            {
                case "Normal":
                    row[column] = "Allowed";
                    return;
                case "AuthLimitByCount":
                case "AuthLimitMaxSmaller":
                case "AuthLimitMaxGreater":
                case "AuthLimitMaxBoth":
                    row[column] = "Limit Reached";
                    return;
                case "BlackListDestination":
                    row[column] = "BL Dest";
                    return;
                case "BlackList":
                case "BlackLexList":
                case "WhiteListSource":
                case "WhiteListDestination":
                case "WhitePrefList":
                case "WhiteListDest":
                case "WhiteList":
                case "WhiteLexList":
                case "NoAutoRoutes":
                    row[column] = "-";
                    return;
                case "BadCht":
                    row[column] = "Error";
                    return;
                case "Inactive":
                case "StoppedForPeriod":
                    row[column] = "N/A";
                    return;
            }

            // Any unmatched value is upper-cased, has its spaces turned into underscores and gets
            // a trailing "?". For example, "no route" becomes "NO_ROUTE?".
            row[column] = row[column].ToString().ToUpper().Replace(" ", "_") + "?";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void FormatDuration(int column, DataRow row)
        {
            if (row[column] is DBNull)
            {
                // A null cell shows as a zero duration.
                row[column] = "00:00:00";
                return;
            }
            string text = row[column].ToString();
            // Expects "minutes:seconds". The first part becomes the TimeSpan minutes and the
            // second part its seconds, with hours fixed at 0. A value with no colon or with
            // non-numeric parts throws during conversion.
            string[] parts = text.Split(new[] { ':' });
            var duration = new TimeSpan(0, Convert.ToInt32(parts[0]), Convert.ToInt32(parts[1]));

            // Overflowing minutes roll into hours. For example, "75:30" gives 1 h 15 min 30 s,
            // which is written as "01:15:30". Each field is zero-padded to two digits, and hours
            // of 100 or more print with all their digits.
            row[column] = String.Format("{0}:{1}:{2}", (((int)duration.TotalHours < 10 ? "0" : string.Empty) + Convert.ToString((int)duration.TotalHours)),
                ((duration.Minutes < 10 ? "0" : string.Empty) + duration.Minutes.ToString()),
                ((duration.Seconds < 10 ? "0" : string.Empty) + duration.Seconds.ToString()));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ExtractFileName(int column, DataRow row)
        {
            if (row[column] is DBNull)
            {
                row[column] = string.Empty;
                return;
            }
            // The text comes from the row's "ip" column, not from the converted column. The null
            // check above looks only at the converted column.
            string path = row["ip"].ToString();
            // Keeps whatever follows the last "/". For example, "a/b/c.wav" gives "c.wav". With no
            // slash, LastIndexOf returns -1, nothing is removed, and the whole string is kept.
            row[column] = path.Remove(0, path.LastIndexOf("/") + 1);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ConvertOADateColumn(int column, DataRow row)
        {
            // A null cell, or a column already typed as string, is skipped, and no extra column is
            // added for that row.
            if (row[column] is DBNull || row.Table.Columns[column].DataType == typeof(string))
            {
                return;
            }

            // The DateTime column is created on the first row that reaches this point. Later rows
            // reuse it.
            if (!row.Table.Columns.Contains("IVRCheckStatusDT"))
            {
                row.Table.Columns.Add("IVRCheckStatusDT", Type.GetType("System.DateTime"));
            }

            if (row.Table.Columns[column].DataType == Type.GetType("System.Double"))
            {
                // A double column is read as an OLE Automation date, where the whole part counts
                // days and the fraction is the time of day. For example, 1.5 means noon one day
                // after the OA base date.
                row["IVRCheckStatusDT"] = DateTime.FromOADate((double)row[column]);
            }
            else
            {
                // Any other column type is copied into the DateTime column unchanged. This only
                // works if the value can be stored as a DateTime.
                row["IVRCheckStatusDT"] = row[column];
            }
        }
    }
}
