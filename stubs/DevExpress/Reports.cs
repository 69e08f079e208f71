// Stand-in for the DevExpress library (see README): reports, bands, grouping and the text document engine (DevExpress.XtraReports.UI, DevExpress.XtraReports.Parameters).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using DevExpress.Data;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UI
{
    public enum XRColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }

    /// <summary>How a group header is kept with the following rows (kept as a plain value).</summary>
    public enum GroupUnion
    {
        None,
        WholePage,
        WithFirstDetail
    }

    public enum ColumnDirection
    {
        DownThenAcross,
        AcrossThenDown
    }

    public enum MultiColumnMode
    {
        None,
        UseColumnCount,
        UseColumnWidth
    }

    /// <summary>Multi-column layout of a detail band (kept as plain values).</summary>
    public class MultiColumn
    {
        public int ColumnCount { get; set; }
        public float ColumnSpacing { get; set; }
        public float ColumnWidth { get; set; }
        public ColumnDirection Direction { get; set; }
        public MultiColumnMode Mode { get; set; }
    }

    /// <summary>A field the rows are grouped or sorted by.</summary>
    public class GroupField
    {
        public GroupField(string fieldName, XRColumnSortOrder sortOrder)
        {
            FieldName = fieldName;
            SortOrder = sortOrder;
        }

        public string FieldName { get; set; }

        public XRColumnSortOrder SortOrder { get; set; }
    }

    public class GroupFieldCollection : Collection<GroupField>
    {
        public void AddRange(GroupField[] fields)
        {
            foreach (GroupField field in fields)
            {
                Add(field);
            }
        }
    }

    /// <summary>A horizontal strip of a report holding controls; it prints as one line of the document.</summary>
    public abstract class Band : XRControl
    {
        public int Height { get; set; }

        public bool KeepTogether { get; set; }

        internal XtraReport Report { get; set; }
    }

    /// <summary>Printed once for each data row.</summary>
    public class DetailBand : Band
    {
        public DetailBand()
        {
            MultiColumn = new MultiColumn();
            SortFields = new GroupFieldCollection();
        }

        public MultiColumn MultiColumn { get; private set; }

        /// <summary>Fields the rows are sorted by inside their innermost group.</summary>
        public GroupFieldCollection SortFields { get; private set; }
    }

    /// <summary>Base of group headers and footers. Level 0 is the innermost group; higher levels enclose lower ones.</summary>
    public abstract class GroupBand : Band
    {
        public int Level { get; set; }

        public bool RepeatEveryPage { get; set; }
    }

    /// <summary>Printed before the rows of each group: whenever a GroupFields value (or an outer group) changes.</summary>
    public class GroupHeaderBand : GroupBand
    {
        public GroupHeaderBand()
        {
            GroupFields = new GroupFieldCollection();
        }

        /// <summary>Fields whose values make a group; without fields all rows form one group.</summary>
        public GroupFieldCollection GroupFields { get; private set; }

        public GroupUnion GroupUnion { get; set; }
    }

    /// <summary>Printed after the rows of each group of the header with the same Level.</summary>
    public class GroupFooterBand : GroupBand
    {
    }

    /// <summary>Printed once, at the start of the document.</summary>
    public class ReportHeaderBand : Band
    {
    }

    /// <summary>Printed once, at the end of the document.</summary>
    public class ReportFooterBand : Band
    {
    }

    /// <summary>Printed once, at the start of the document (after the report header).</summary>
    public class PageHeaderBand : Band
    {
    }

    /// <summary>Printed once, at the end of the document (after the report footer).</summary>
    public class PageFooterBand : Band
    {
    }

    /// <summary>Printed first of all.</summary>
    public class TopMarginBand : Band
    {
    }

    /// <summary>Printed last of all.</summary>
    public class BottomMarginBand : Band
    {
    }

    public class BandCollection : IEnumerable
    {
        readonly List<Band> bands = new List<Band>();
        readonly XtraReport report;

        internal BandCollection(XtraReport report)
        {
            this.report = report;
        }

        public int Count
        {
            get { return bands.Count; }
        }

        public Band this[int index]
        {
            get { return bands[index]; }
        }

        public void Add(Band band)
        {
            if (!bands.Contains(band))
            {
                bands.Add(band);
                band.Report = report;
            }
        }

        public void AddRange(Band[] newBands)
        {
            foreach (Band band in newBands)
            {
                Add(band);
            }
        }

        public void Remove(Band band)
        {
            if (bands.Remove(band))
            {
                band.Report = null;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return bands.ToArray().GetEnumerator();
        }

        internal List<Band> ToList()
        {
            return new List<Band>(bands);
        }
    }

    /// <summary>
    /// A report made of bands over the rows of DataSource (a DataSet with DataMember naming the
    /// table, a DataTable, a DataView or a list). CreateDocument prints it to plain text,
    /// available as DocumentText: one line per printed band, holding the texts of its controls
    /// joined by tabs in the order they stand in the band (a table gives the cells of each row);
    /// a chart adds one line per point and a subreport adds its own document lines. The
    /// ExportTo... methods write that text to a file. Page settings are kept as plain values.
    /// </summary>
    public class XtraReport : Component, ISupportInitialize
    {
        List<string> documentLines;
        ReportEngine engine;

        public XtraReport()
        {
            Bands = new BandCollection(this);
            Parameters = new ParameterCollection();
            DefaultPrinterSettingsUsing = new PrinterSettingsUsing();
            ExportOptions = new ExportOptions();
            Margins = new Margins(100, 100, 100, 100);
            PageWidth = 850;
            PageHeight = 1100;
        }

        public BandCollection Bands { get; private set; }

        public object DataSource { get; set; }

        /// <summary>Table of a DataSet DataSource; empty takes its first table.</summary>
        public string DataMember { get; set; }

        public ParameterCollection Parameters { get; private set; }

        public bool Landscape { get; set; }

        public int PageWidth { get; set; }

        public int PageHeight { get; set; }

        public Margins Margins { get; set; }

        public string Version { get; set; }

        public PrinterSettingsUsing DefaultPrinterSettingsUsing { get; private set; }

        public ExportOptions ExportOptions { get; private set; }

        /// <summary>Raised when CreateDocument starts; setting e.Cancel gives an empty document.</summary>
        public event PrintEventHandler BeforePrint;

        /// <summary>Raised when CreateDocument has finished.</summary>
        public event EventHandler AfterPrint;

        /// <summary>The text made by the last CreateDocument (null before the first one).</summary>
        public string DocumentText
        {
            get { return documentLines == null ? null : string.Join(Environment.NewLine, documentLines); }
        }

        /// <summary>Prints the report to text; the result is in DocumentText.</summary>
        public void CreateDocument()
        {
            documentLines = new ReportEngine(this).Run();
        }

        internal List<string> CreateDocumentLines()
        {
            if (engine != null)
            {
                return new List<string>();
            }

            CreateDocument();
            return documentLines;
        }

        /// <summary>Value of a column of the row being printed (of the first row when not printing).</summary>
        public object GetCurrentColumnValue(string columnName)
        {
            object row = GetCurrentRow();
            object value = DataHelper.GetValue(row, columnName);
            if (value == null && columnName != null && columnName.IndexOf('.') >= 0)
            {
                value = DataHelper.GetValue(row, DataHelper.ColumnName(columnName));
            }

            return value;
        }

        /// <summary>The row being printed (the first row when not printing): a DataRowView for table data.</summary>
        public object GetCurrentRow()
        {
            if (engine != null)
            {
                return engine.CurrentRow;
            }

            List<object> rows = DataHelper.GetRows(DataSource, DataMember);
            return rows == null || rows.Count == 0 ? null : rows[0];
        }

        public void ExportToPdf(string path)
        {
            WriteDocument(path);
        }

        public void ExportToRtf(string path)
        {
            WriteDocument(path);
        }

        public void ExportToHtml(string path)
        {
            WriteDocument(path);
        }

        public void ExportToMht(string path)
        {
            WriteDocument(path);
        }

        public void ExportToXls(string path)
        {
            WriteDocument(path);
        }

        public void ExportToXlsx(string path)
        {
            WriteDocument(path);
        }

        public void ExportToText(string path)
        {
            WriteDocument(path);
        }

        public void ExportToCsv(string path)
        {
            WriteDocument(path);
        }

        /// <summary>Writes the document text (made first if needed) to a file as UTF-8 plain text.</summary>
        void WriteDocument(string path)
        {
            if (documentLines == null)
            {
                CreateDocument();
            }

            StringBuilder text = new StringBuilder();
            foreach (string line in documentLines)
            {
                text.Append(line).Append(Environment.NewLine);
            }

            File.WriteAllText(path, text.ToString(), new UTF8Encoding(false));
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal ReportEngine Engine
        {
            get { return engine; }
            set { engine = value; }
        }

        internal bool RaiseBeforePrint()
        {
            PrintEventArgs e = new PrintEventArgs();
            BeforePrint?.Invoke(this, e);
            return !e.Cancel;
        }

        internal void RaiseAfterPrint()
        {
            AfterPrint?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>Walks the bands of a report over its rows and collects the printed text.</summary>
    internal sealed class ReportEngine
    {
        readonly XtraReport report;
        readonly List<string> lines = new List<string>();
        readonly List<string> pending = new List<string>();
        List<object> rows;
        int current = -1;
        int scopeStart;
        int scopeEnd;
        bool runningScope;

        public ReportEngine(XtraReport report)
        {
            this.report = report;
        }

        /// <summary>The row being printed, or null.</summary>
        public object CurrentRow
        {
            get { return current >= 0 && current < rows.Count ? rows[current] : null; }
        }

        /// <summary>All rows of the report, in printing order.</summary>
        public List<object> Rows
        {
            get { return rows; }
        }

        public XtraReport Report
        {
            get { return report; }
        }

        public List<string> Run()
        {
            report.Engine = this;
            rows = new List<object>();
            try
            {
                if (!report.RaiseBeforePrint())
                {
                    return lines;
                }

                List<Band> bands = report.Bands.ToList();
                rows = DataHelper.GetRows(report.DataSource, report.DataMember) ?? new List<object> { null };
                List<GroupLevel> levels = GroupLevel.Build(bands);
                SortRows(levels, bands.OfType<DetailBand>().FirstOrDefault());

                int last = rows.Count - 1;
                current = rows.Count > 0 ? 0 : -1;
                SetScope(0, last, false);
                PrintBands<TopMarginBand>(bands);
                PrintBands<ReportHeaderBand>(bands);
                PrintBands<PageHeaderBand>(bands);

                int[] groupStart = new int[levels.Count];
                int[] groupEnd = new int[levels.Count];
                for (int i = 0; i < rows.Count; i++)
                {
                    for (int k = 0; k < levels.Count; k++)
                    {
                        if (StartsGroup(levels, k, i))
                        {
                            groupStart[k] = i;
                            groupEnd[k] = i;
                            while (groupEnd[k] < last && !StartsGroup(levels, k, groupEnd[k] + 1))
                            {
                                groupEnd[k]++;
                            }

                            current = i;
                            SetScope(groupStart[k], groupEnd[k], false);
                            foreach (GroupHeaderBand header in levels[k].Headers)
                            {
                                PrintBand(header);
                            }
                        }
                    }

                    current = i;
                    int inner = levels.Count - 1;
                    SetScope(inner >= 0 ? groupStart[inner] : 0, i, true);
                    foreach (DetailBand detail in bands.OfType<DetailBand>())
                    {
                        PrintBand(detail);
                    }

                    for (int k = levels.Count - 1; k >= 0; k--)
                    {
                        if (i == last || StartsGroup(levels, k, i + 1))
                        {
                            current = i;
                            SetScope(groupStart[k], i, true);
                            foreach (GroupFooterBand footer in levels[k].Footers)
                            {
                                PrintBand(footer);
                            }
                        }
                    }
                }

                current = last;
                SetScope(0, last, true);
                PrintBands<ReportFooterBand>(bands);
                PrintBands<PageFooterBand>(bands);
                PrintBands<BottomMarginBand>(bands);
                report.RaiseAfterPrint();
                return lines;
            }
            finally
            {
                report.Engine = null;
            }
        }

        bool StartsGroup(List<GroupLevel> levels, int level, int row)
        {
            if (row == 0)
            {
                return true;
            }

            for (int k = 0; k <= level; k++)
            {
                foreach (string field in levels[k].Fields)
                {
                    if (!DataHelper.ValuesEqual(DataHelper.GetValue(rows[row - 1], field), DataHelper.GetValue(rows[row], field)))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>Sorts the rows by the group fields, outer groups first, then by the detail band's sort fields (stable).</summary>
        void SortRows(List<GroupLevel> levels, DetailBand detail)
        {
            List<GroupField> keys = new List<GroupField>();
            foreach (GroupLevel level in levels)
            {
                foreach (GroupHeaderBand header in level.Headers)
                {
                    keys.AddRange(header.GroupFields);
                }
            }

            if (detail != null)
            {
                keys.AddRange(detail.SortFields);
            }

            keys.RemoveAll(k => k.SortOrder == XRColumnSortOrder.None || string.IsNullOrEmpty(k.FieldName));
            if (keys.Count == 0 || rows.Contains(null))
            {
                return;
            }

            rows = rows.OrderBy(r => r, Comparer<object>.Create(delegate(object left, object right)
            {
                foreach (GroupField key in keys)
                {
                    int order = DataHelper.Compare(DataHelper.GetValue(left, key.FieldName), DataHelper.GetValue(right, key.FieldName));
                    if (order != 0)
                    {
                        return key.SortOrder == XRColumnSortOrder.Descending ? -order : order;
                    }
                }

                return 0;
            })).ToList();
        }

        void SetScope(int start, int end, bool running)
        {
            scopeStart = start;
            scopeEnd = end;
            runningScope = running;
        }

        void PrintBands<T>(List<Band> bands) where T : Band
        {
            foreach (T band in bands.OfType<T>())
            {
                PrintBand(band);
            }
        }

        void PrintBand(Band band)
        {
            if (!band.RaiseBeforePrint() || !band.Visible)
            {
                return;
            }

            ApplyBindings(band.Controls);
            PrintControls(band.Controls);
            FlushLine();
            band.RaiseAfterPrint();
        }

        void ApplyBindings(XRControlCollection controls)
        {
            foreach (XRControl control in controls)
            {
                foreach (XRBinding binding in control.DataBindings)
                {
                    ApplyBinding(control, binding);
                }

                ApplyBindings(control.Controls);
            }
        }

        void ApplyBinding(XRControl control, XRBinding binding)
        {
            string column = DataHelper.ColumnName(binding.DataMember);
            XRLabel label = control as XRLabel;
            if (binding.PropertyName == "Text" && label != null && label.Summary != null && label.Summary.Running != SummaryRunning.None)
            {
                control.Text = SummaryText(label.Summary, binding, column);
                return;
            }

            object row = binding.DataSource == null || ReferenceEquals(binding.DataSource, report.DataSource)
                ? CurrentRow
                : FirstRow(binding.DataSource, binding.DataMember);
            object value = DataHelper.GetValue(row, column);
            switch (binding.PropertyName)
            {
                case "Text":
                    control.Text = DataHelper.Format(binding.FormatString, value);
                    break;
                case "Tag":
                    control.Tag = value;
                    break;
                default:
                    System.Reflection.PropertyInfo property = control.GetType().GetProperty(binding.PropertyName);
                    if (property != null && property.CanWrite)
                    {
                        try
                        {
                            property.SetValue(control, DataHelper.IsNull(value) ? null : Convert.ChangeType(value, property.PropertyType), null);
                        }
                        catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is ArgumentException)
                        {
                        }
                    }

                    break;
            }
        }

        static object FirstRow(object dataSource, string dataMember)
        {
            List<object> sourceRows = DataHelper.GetRows(dataSource, dataMember);
            return sourceRows == null || sourceRows.Count == 0 ? null : sourceRows[0];
        }

        string SummaryText(XRSummary summary, XRBinding binding, string column)
        {
            int start = summary.Running == SummaryRunning.Group ? scopeStart : 0;
            int end = runningScope ? current : (summary.Running == SummaryRunning.Group ? scopeEnd : rows.Count - 1);
            List<object> values = new List<object>();
            for (int i = Math.Max(start, 0); i <= end && i < rows.Count; i++)
            {
                values.Add(DataHelper.GetValue(rows[i], column));
            }

            object result = summary.Compute(values, current - start + 1);
            return DataHelper.Format(string.IsNullOrEmpty(summary.FormatString) ? binding.FormatString : summary.FormatString, result);
        }

        /// <summary>Prints controls in order: BeforePrint, then (unless cancelled or hidden) their text, then AfterPrint.</summary>
        internal void PrintControls(XRControlCollection controls)
        {
            foreach (XRControl control in controls)
            {
                if (!control.RaiseBeforePrint() || !control.Visible)
                {
                    continue;
                }

                control.PrintTo(this);
                control.RaiseAfterPrint();
            }
        }

        /// <summary>Adds a text to the line of the band being printed.</summary>
        internal void AddText(string text)
        {
            pending.Add(text ?? string.Empty);
        }

        /// <summary>Adds whole lines (a chart's points, a subreport's document) after the texts so far.</summary>
        internal void AddLines(IEnumerable<string> newLines)
        {
            FlushLine();
            lines.AddRange(newLines);
        }

        void FlushLine()
        {
            if (pending.Count > 0)
            {
                lines.Add(string.Join("\t", pending));
                pending.Clear();
            }
        }

        /// <summary>Group headers and footers of one Level, with the fields that make their groups.</summary>
        sealed class GroupLevel
        {
            public readonly List<GroupHeaderBand> Headers = new List<GroupHeaderBand>();
            public readonly List<GroupFooterBand> Footers = new List<GroupFooterBand>();
            public readonly List<string> Fields = new List<string>();

            /// <summary>The levels of the report's group bands, outermost (highest Level) first.</summary>
            public static List<GroupLevel> Build(List<Band> bands)
            {
                List<GroupLevel> levels = new List<GroupLevel>();
                foreach (int level in bands.OfType<GroupBand>().Select(b => b.Level).Distinct().OrderByDescending(l => l))
                {
                    GroupLevel group = new GroupLevel();
                    group.Headers.AddRange(bands.OfType<GroupHeaderBand>().Where(b => b.Level == level));
                    group.Footers.AddRange(bands.OfType<GroupFooterBand>().Where(b => b.Level == level));
                    foreach (GroupHeaderBand header in group.Headers)
                    {
                        foreach (GroupField field in header.GroupFields)
                        {
                            if (!string.IsNullOrEmpty(field.FieldName))
                            {
                                group.Fields.Add(field.FieldName);
                            }
                        }
                    }

                    levels.Add(group);
                }

                return levels;
            }
        }
    }
}

namespace DevExpress.XtraReports.Parameters
{
    /// <summary>A named report parameter (kept as a plain value).</summary>
    public class Parameter
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public Type Type { get; set; } = typeof(string);
        public object Value { get; set; }
    }

    public class ParameterCollection : Collection<Parameter>
    {
        /// <summary>The parameter with a name, or null.</summary>
        public Parameter this[string name]
        {
            get { return this.FirstOrDefault(p => p.Name == name); }
        }
    }
}
