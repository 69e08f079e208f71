// Stand-in for the DevExpress library (see README): report chart and chart elements (DevExpress.XtraReports.UI.XRChart, DevExpress.XtraCharts); a chart prints its points as text lines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Data;
using DevExpress.XtraCharts;

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// A chart in a report. When printed it adds one line per point of each series,
    /// "series: argument = value". A series with ArgumentDataMember and ValueDataMembers takes
    /// its points from the chart's DataSource (or the report's rows when it has none), keeping
    /// the rows that pass its DataFilters; other series print their Points.
    /// </summary>
    public class XRChart : XRControl, ISupportInitialize
    {
        readonly SeriesCollection series = new SeriesCollection();
        readonly ChartTitleCollection titles = new ChartTitleCollection();

        public XRChart()
        {
            Legend = new Legend();
        }

        public SeriesCollection Series
        {
            get { return series; }
        }

        /// <summary>The series as an array; setting it replaces them.</summary>
        public Series[] SeriesSerializable
        {
            get { return series.Cast<Series>().ToArray(); }
            set
            {
                series.Clear();
                series.AddRange(value);
            }
        }

        public ChartTitleCollection Titles
        {
            get { return titles; }
        }

        public Diagram Diagram { get; set; }

        public Legend Legend { get; private set; }

        /// <summary>Data of the bound series; null uses the report's rows.</summary>
        public object DataSource { get; set; }

        public string AppearanceName { get; set; }

        public int PaletteBaseColorNumber { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Writes each series' points as text lines through the engine, then lets the base control
        /// print. DevExpress's XRChart instead renders the series as a drawn chart image.
        /// </summary>
        internal override void PrintTo(ReportEngine engine)
        {
            List<object> rows = DataSource == null || ReferenceEquals(DataSource, engine.Report.DataSource)
                ? engine.Rows
                : DataHelper.GetRows(DataSource, null);
            List<string> pointLines = new List<string>();
            foreach (Series item in series)
            {
                pointLines.AddRange(item.PointLines(rows));
            }

            engine.AddLines(pointLines);
            base.PrintTo(engine);
        }
    }
}

namespace DevExpress.XtraCharts
{
    public enum ScaleType
    {
        Qualitative,
        Numerical,
        DateTime,
        Auto
    }

    public enum DateTimeFormat
    {
        ShortDate,
        LongDate,
        ShortTime,
        LongTime,
        General,
        MonthAndDay,
        MonthAndYear,
        QuarterAndYear,
        Custom
    }

    public enum NumericFormat
    {
        General,
        Scientific,
        FixedPoint,
        Currency,
        Percent,
        Number
    }

    public enum LegendAlignmentHorizontal
    {
        Left,
        LeftOutside,
        Center,
        Right,
        RightOutside
    }

    public enum LegendAlignmentVertical
    {
        Top,
        TopOutside,
        Center,
        Bottom,
        BottomOutside
    }

    public enum LegendDirection
    {
        TopToBottom,
        BottomToTop,
        LeftToRight,
        RightToLeft
    }

    public enum DataFilterCondition
    {
        Equal,
        NotEqual,
        GreaterThan,
        GreaterThanOrEqual,
        LessThan,
        LessThanOrEqual
    }

    /// <summary>Base of chart and axis titles (kept as plain values).</summary>
    public class Title
    {
        public string Text { get; set; }
        public bool Visible { get; set; } = true;
        public Font Font { get; set; }
        public Color TextColor { get; set; }
    }

    public class ChartTitle : Title
    {
    }

    public class AxisTitle : Title
    {
    }

    public class ChartTitleCollection : IEnumerable
    {
        readonly List<ChartTitle> titles = new List<ChartTitle>();

        public int Count
        {
            get { return titles.Count; }
        }

        public ChartTitle this[int index]
        {
            get { return titles[index]; }
        }

        public void Add(ChartTitle title)
        {
            titles.Add(title);
        }

        public void AddRange(ChartTitle[] newTitles)
        {
            titles.AddRange(newTitles);
        }

        public IEnumerator GetEnumerator()
        {
            return titles.GetEnumerator();
        }
    }

    /// <summary>Legend settings (kept as plain values).</summary>
    public class Legend
    {
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; } = LegendAlignmentHorizontal.RightOutside;
        public LegendAlignmentVertical AlignmentVertical { get; set; }
        public bool EquallySpacedItems { get; set; } = true;
        public LegendDirection Direction { get; set; }
        public bool Visible { get; set; } = true;
    }

    /// <summary>Base of chart diagrams.</summary>
    public abstract class Diagram
    {
    }

    /// <summary>A diagram with an X and a Y axis (kept as plain values).</summary>
    public class XYDiagram : Diagram, ISupportInitialize
    {
        public XYDiagram()
        {
            AxisX = new Axis();
            AxisY = new Axis();
        }

        public Axis AxisX { get; private set; }

        public Axis AxisY { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>Axis settings (kept as plain values).</summary>
    public class Axis
    {
        public Axis()
        {
            Label = new AxisLabel();
            Range = new AxisRange();
            NumericOptions = new NumericOptions();
            Title = new AxisTitle { Visible = false };
        }

        public bool GridSpacingAuto { get; set; } = true;
        public bool Interlaced { get; set; }
        public AxisLabel Label { get; private set; }
        public AxisRange Range { get; private set; }
        public NumericOptions NumericOptions { get; private set; }
        public AxisTitle Title { get; private set; }
    }

    public class AxisLabel
    {
        public int Angle { get; set; }
        public bool Antialiasing { get; set; }
    }

    public class AxisRange
    {
        public bool SideMarginsEnabled { get; set; }
    }

    public class NumericOptions
    {
        public NumericFormat Format { get; set; }
        public int Precision { get; set; } = 2;
    }

    public class DateTimeOptions
    {
        public DateTimeFormat Format { get; set; }
    }

    /// <summary>How point arguments are shown (kept as plain values; points print their plain text).</summary>
    public class PointOptions
    {
        public PointOptions()
        {
            ArgumentDateTimeOptions = new DateTimeOptions();
            ArgumentNumericOptions = new NumericOptions();
        }

        public DateTimeOptions ArgumentDateTimeOptions { get; private set; }
        public NumericOptions ArgumentNumericOptions { get; private set; }
    }

    /// <summary>Base of point labels (kept as plain values).</summary>
    public class SeriesLabelBase
    {
        public bool Visible { get; set; } = true;
    }

    public class SideBySideBarSeriesLabel : SeriesLabelBase, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>Base of the kinds of series drawing (kept as a plain value).</summary>
    public abstract class SeriesViewBase
    {
    }

    public class SideBySideBarSeriesView : SeriesViewBase
    {
    }

    public class LineSeriesView : SeriesViewBase
    {
    }

    public class PieSeriesView : SeriesViewBase
    {
    }

    /// <summary>
    /// A condition on the rows a series is bound to. ColumnName may be written "[Column]". With
    /// DataType string the values are compared as text, otherwise by value.
    /// </summary>
    public class DataFilter
    {
        public DataFilter()
        {
        }

        public DataFilter(string columnName, string dataType, DataFilterCondition condition, object value)
        {
            ColumnName = columnName;
            DataType = Type.GetType(dataType);
            Condition = condition;
            Value = value;
        }

        public string ColumnName { get; set; }
        public Type DataType { get; set; }
        public DataFilterCondition Condition { get; set; }
        public object Value { get; set; }

        internal bool Matches(object row)
        {
            string column = DataHelper.ColumnName((ColumnName ?? string.Empty).Trim().TrimStart('[').TrimEnd(']'));
            object rowValue = DataHelper.GetValue(row, column);
            int order;
            if (DataType == typeof(string))
            {
                order = string.CompareOrdinal(DataHelper.ToText(rowValue), DataHelper.ToText(Value));
            }
            else
            {
                order = DataHelper.Compare(rowValue, Value);
            }

            switch (Condition)
            {
                case DataFilterCondition.NotEqual:
                    return order != 0;
                case DataFilterCondition.GreaterThan:
                    return order > 0;
                case DataFilterCondition.GreaterThanOrEqual:
                    return order >= 0;
                case DataFilterCondition.LessThan:
                    return order < 0;
                case DataFilterCondition.LessThanOrEqual:
                    return order <= 0;
                default:
                    return order == 0;
            }
        }
    }

    public class DataFilterCollection : Collection<DataFilter>
    {
        public void AddRange(DataFilter[] filters)
        {
            foreach (DataFilter filter in filters)
            {
                Add(filter);
            }
        }
    }

    public class ValueDataMemberCollection : Collection<string>
    {
        public void AddRange(string[] members)
        {
            foreach (string member in members)
            {
                Add(member);
            }
        }
    }

    /// <summary>A point: an argument and one or more values.</summary>
    public class SeriesPoint
    {
        public SeriesPoint(object argument, params double[] values)
        {
            Argument = argument;
            Values = values.Cast<object>().ToArray();
        }

        public SeriesPoint(object argument, params object[] values)
        {
            Argument = argument;
            Values = values;
        }

        public object Argument { get; set; }

        public object[] Values { get; set; }
    }

    public class SeriesPointCollection : Collection<SeriesPoint>
    {
        public void AddRange(SeriesPoint[] points)
        {
            foreach (SeriesPoint point in points)
            {
                Add(point);
            }
        }
    }

    /// <summary>A series of a chart: bound to data through ArgumentDataMember and ValueDataMembers, or given Points.</summary>
    public class Series : ISupportInitialize
    {
        public Series()
        {
            ValueDataMembers = new ValueDataMemberCollection();
            DataFilters = new DataFilterCollection();
            Points = new SeriesPointCollection();
            PointOptions = new PointOptions();
            Label = new SideBySideBarSeriesLabel();
            View = new SideBySideBarSeriesView();
        }

        public string Name { get; set; }

        public string ArgumentDataMember { get; set; }

        public ValueDataMemberCollection ValueDataMembers { get; private set; }

        /// <summary>ValueDataMembers as one text, separated by ';'.</summary>
        public string ValueDataMembersSerializable
        {
            get { return string.Join(";", ValueDataMembers); }
            set
            {
                ValueDataMembers.Clear();
                if (!string.IsNullOrEmpty(value))
                {
                    ValueDataMembers.AddRange(value.Split(';'));
                }
            }
        }

        public DataFilterCollection DataFilters { get; private set; }

        public SeriesPointCollection Points { get; private set; }

        public ScaleType ArgumentScaleType { get; set; } = ScaleType.Auto;

        public PointOptions PointOptions { get; private set; }

        public SeriesLabelBase Label { get; set; }

        public SeriesViewBase View { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>One "name: argument = value" line per point, bound from rows when data members are set.</summary>
        internal IEnumerable<string> PointLines(List<object> rows)
        {
            List<string> lines = new List<string>();
            if (!string.IsNullOrEmpty(ArgumentDataMember) && ValueDataMembers.Count > 0)
            {
                if (rows == null)
                {
                    return lines;
                }

                string argumentColumn = DataHelper.ColumnName(ArgumentDataMember);
                foreach (object row in rows)
                {
                    if (DataFilters.All(f => f.Matches(row)))
                    {
                        IEnumerable<object> values = ValueDataMembers.Select(m => DataHelper.GetValue(row, DataHelper.ColumnName(m)));
                        lines.Add(PointLine(DataHelper.GetValue(row, argumentColumn), values));
                    }
                }
            }
            else
            {
                foreach (SeriesPoint point in Points)
                {
                    lines.Add(PointLine(point.Argument, point.Values ?? new object[0]));
                }
            }

            return lines;
        }

        string PointLine(object argument, IEnumerable<object> values)
        {
            return string.Format("{0}: {1} = {2}", Name, DataHelper.ToText(argument), string.Join(", ", values.Select(DataHelper.ToText)));
        }
    }

    public class SeriesCollection : IEnumerable
    {
        readonly List<Series> series = new List<Series>();

        public int Count
        {
            get { return series.Count; }
        }

        public Series this[int index]
        {
            get { return series[index]; }
        }

        public void Add(Series item)
        {
            series.Add(item);
        }

        public void AddRange(Series[] items)
        {
            series.AddRange(items);
        }

        public void Clear()
        {
            series.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return series.GetEnumerator();
        }
    }
}
