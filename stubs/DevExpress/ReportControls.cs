// Stand-in for the DevExpress library (see README): report controls, data bindings and summaries (DevExpress.XtraReports.UI).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.Data;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>Which style settings of a control win over its style (kept as plain values).</summary>
    public class StylePriority
    {
        public bool UseFont { get; set; } = true;
        public bool UsePadding { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true;
    }

    /// <summary>
    /// Base of the report elements. While a document is made, each printed control first gets its
    /// DataBindings applied, then its BeforePrint is raised (a handler may change Text or set
    /// e.Cancel to leave the control out), then its text is printed and AfterPrint raised.
    /// Layout and appearance settings are kept as plain values.
    /// </summary>
    public class XRControl : Component
    {
        readonly XRControlCollection controls;
        readonly XRBindingCollection dataBindings = new XRBindingCollection();
        string text = string.Empty;

        public XRControl()
        {
            controls = new XRControlCollection(this);
            StylePriority = new StylePriority();
        }

        public string Name { get; set; }

        public virtual string Text
        {
            get { return text; }
            set { text = value ?? string.Empty; }
        }

        public object Tag { get; set; }

        public bool Visible { get; set; } = true;

        /// <summary>The controls inside this one, printed in this order.</summary>
        public XRControlCollection Controls
        {
            get { return controls; }
        }

        public XRBindingCollection DataBindings
        {
            get { return dataBindings; }
        }

        /// <summary>The control (or band) this one is in.</summary>
        public XRControl Parent { get; internal set; }

        public BorderSide Borders { get; set; }

        public int BorderWidth { get; set; } = 1;

        public PaddingInfo Padding { get; set; }

        public TextAlignment TextAlignment { get; set; }

        public string StyleName { get; set; }

        public string EvenStyleName { get; set; }

        public string OddStyleName { get; set; }

        public StylePriority StylePriority { get; private set; }

        /// <summary>Raised before the control is printed, after its data bindings were applied.</summary>
        public event PrintEventHandler BeforePrint;

        /// <summary>Raised after the control was printed.</summary>
        public event EventHandler AfterPrint;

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

        /// <summary>Adds this control's output to the document; by default only its children print.</summary>
        internal virtual void PrintTo(ReportEngine engine)
        {
            engine.PrintControls(Controls);
        }
    }

    /// <summary>The controls inside a band or control.</summary>
    public class XRControlCollection : IEnumerable
    {
        readonly List<XRControl> controls = new List<XRControl>();
        readonly XRControl owner;

        internal XRControlCollection(XRControl owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return controls.Count; }
        }

        public XRControl this[int index]
        {
            get { return controls[index]; }
        }

        public void Add(XRControl control)
        {
            if (control.Parent != null && control.Parent != owner)
            {
                control.Parent.Controls.Remove(control);
            }

            if (!controls.Contains(control))
            {
                controls.Add(control);
            }

            control.Parent = owner;
        }

        public void AddRange(XRControl[] newControls)
        {
            foreach (XRControl control in newControls)
            {
                Add(control);
            }
        }

        public void Remove(XRControl control)
        {
            if (controls.Remove(control))
            {
                control.Parent = null;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return controls.ToArray().GetEnumerator();
        }
    }

    /// <summary>A text control; with a Summary it prints the summary of its bound column instead of the current value.</summary>
    public class XRLabel : XRControl
    {
        public bool Multiline { get; set; }

        public XRSummary Summary { get; set; }

        internal override void PrintTo(ReportEngine engine)
        {
            engine.AddText(Text);
            base.PrintTo(engine);
        }
    }

    /// <summary>A cell of a table row; prints its text like a label.</summary>
    public class XRTableCell : XRLabel
    {
    }

    /// <summary>A table row; prints its cells in order.</summary>
    public class XRTableRow : XRControl
    {
        public XRTableRow()
        {
            Cells = new XRTableCellCollection(Controls);
        }

        public XRTableCellCollection Cells { get; private set; }
    }

    /// <summary>A table; prints the cells of each of its rows in order.</summary>
    public class XRTable : XRControl, ISupportInitialize
    {
        public XRTable()
        {
            Rows = new XRTableRowCollection(Controls);
        }

        public XRTableRowCollection Rows { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class XRTableCellCollection : IEnumerable
    {
        readonly XRControlCollection controls;

        internal XRTableCellCollection(XRControlCollection controls)
        {
            this.controls = controls;
        }

        public int Count
        {
            get { return controls.Count; }
        }

        public XRTableCell this[int index]
        {
            get { return (XRTableCell)controls[index]; }
        }

        public void Add(XRTableCell cell)
        {
            controls.Add(cell);
        }

        public void AddRange(XRTableCell[] cells)
        {
            controls.AddRange(cells);
        }

        public IEnumerator GetEnumerator()
        {
            return controls.GetEnumerator();
        }
    }

    public class XRTableRowCollection : IEnumerable
    {
        readonly XRControlCollection controls;

        internal XRTableRowCollection(XRControlCollection controls)
        {
            this.controls = controls;
        }

        public int Count
        {
            get { return controls.Count; }
        }

        public XRTableRow this[int index]
        {
            get { return (XRTableRow)controls[index]; }
        }

        public void Add(XRTableRow row)
        {
            controls.Add(row);
        }

        public void AddRange(XRTableRow[] rows)
        {
            controls.AddRange(rows);
        }

        public IEnumerator GetEnumerator()
        {
            return controls.GetEnumerator();
        }
    }

    /// <summary>A picture; it adds no text to the document.</summary>
    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }

        public ImageSizeMode Sizing { get; set; }
    }

    /// <summary>A line; it adds no text to the document.</summary>
    public class XRLine : XRControl
    {
    }

    /// <summary>What an XRPageInfo shows.</summary>
    public enum PageInfo
    {
        None,
        Number,
        NumberOfTotal,
        DateTime,
        UserName
    }

    /// <summary>
    /// Page number, date or user name. The document is one page, so Number prints 1 and
    /// NumberOfTotal "1 / 1"; Format (e.g. "Page {0} of {1}" or "{0:d}") is applied with
    /// String.Format. PageInfo.None prints Text.
    /// </summary>
    public class XRPageInfo : XRControl
    {
        public PageInfo PageInfo { get; set; } = PageInfo.NumberOfTotal;

        public string Format { get; set; }

        internal override void PrintTo(ReportEngine engine)
        {
            string shown;
            switch (PageInfo)
            {
                case PageInfo.Number:
                    shown = string.IsNullOrEmpty(Format) ? "1" : string.Format(Format, 1, 1);
                    break;
                case PageInfo.NumberOfTotal:
                    shown = string.IsNullOrEmpty(Format) ? "1 / 1" : string.Format(Format, 1, 1);
                    break;
                case PageInfo.DateTime:
                    shown = string.IsNullOrEmpty(Format) ? DateTime.Now.ToString() : string.Format(Format, DateTime.Now);
                    break;
                case PageInfo.UserName:
                    shown = string.IsNullOrEmpty(Format) ? Environment.UserName : string.Format(Format, Environment.UserName);
                    break;
                default:
                    shown = Text;
                    break;
            }

            engine.AddText(shown);
            base.PrintTo(engine);
        }
    }

    /// <summary>Prints the document of another report (ReportSource) in place.</summary>
    public class XRSubreport : XRControl
    {
        public XtraReport ReportSource { get; set; }

        internal override void PrintTo(ReportEngine engine)
        {
            if (ReportSource != null)
            {
                engine.AddLines(ReportSource.CreateDocumentLines());
            }

            base.PrintTo(engine);
        }
    }

    /// <summary>
    /// Binds a control property to a data column. The column is the part of DataMember after
    /// its last '.'; with no DataSource the report's current row is used. FormatString is applied
    /// with String.Format (e.g. "{0:d}").
    /// </summary>
    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember)
            : this(propertyName, dataSource, dataMember, string.Empty)
        {
        }

        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        {
            PropertyName = propertyName;
            DataSource = dataSource;
            DataMember = dataMember;
            FormatString = formatString;
        }

        public string PropertyName { get; private set; }

        public object DataSource { get; private set; }

        public string DataMember { get; private set; }

        public string FormatString { get; set; }
    }

    public class XRBindingCollection : IEnumerable
    {
        readonly List<XRBinding> bindings = new List<XRBinding>();

        public int Count
        {
            get { return bindings.Count; }
        }

        public XRBinding this[int index]
        {
            get { return bindings[index]; }
        }

        /// <summary>Adds a binding, replacing an earlier one of the same property.</summary>
        public void Add(XRBinding binding)
        {
            bindings.RemoveAll(b => b.PropertyName == binding.PropertyName);
            bindings.Add(binding);
        }

        public void Add(string propertyName, object dataSource, string dataMember)
        {
            Add(new XRBinding(propertyName, dataSource, dataMember));
        }

        public void Add(string propertyName, object dataSource, string dataMember, string formatString)
        {
            Add(new XRBinding(propertyName, dataSource, dataMember, formatString));
        }

        public void AddRange(XRBinding[] newBindings)
        {
            foreach (XRBinding binding in newBindings)
            {
                Add(binding);
            }
        }

        public IEnumerator GetEnumerator()
        {
            return bindings.GetEnumerator();
        }
    }

    /// <summary>Over which rows a summary is computed.</summary>
    public enum SummaryRunning
    {
        None,
        Group,
        Page,
        Report
    }

    /// <summary>How a summary combines the values of its rows.</summary>
    public enum SummaryFunc
    {
        Avg,
        Count,
        DCount,
        Max,
        Min,
        RecordNumber,
        Sum
    }

    /// <summary>
    /// A summary of a label's bound column. Group covers the rows of the group of the band being
    /// printed; Report (and Page, the document being one page) covers all rows. In a detail or
    /// footer band the summary runs up to the current row; in a header band it covers the whole
    /// group or report. FormatString (else the binding's) is applied to the result.
    /// </summary>
    public class XRSummary
    {
        public XRSummary()
        {
        }

        public XRSummary(SummaryRunning running, SummaryFunc func, string formatString)
        {
            Running = running;
            Func = func;
            FormatString = formatString;
        }

        public SummaryRunning Running { get; set; }

        public SummaryFunc Func { get; set; } = SummaryFunc.Sum;

        public string FormatString { get; set; }

        public bool IgnoreNullValues { get; set; }

        /// <summary>Combines values; recordNumber is the position of the current row in the summed rows.</summary>
        internal object Compute(List<object> values, int recordNumber)
        {
            List<object> present = values.FindAll(v => !DataHelper.IsNull(v));
            switch (Func)
            {
                case SummaryFunc.Count:
                    return IgnoreNullValues ? present.Count : values.Count;
                case SummaryFunc.DCount:
                    List<object> distinct = new List<object>();
                    foreach (object value in present)
                    {
                        if (!distinct.Exists(d => DataHelper.ValuesEqual(d, value)))
                        {
                            distinct.Add(value);
                        }
                    }

                    return distinct.Count;
                case SummaryFunc.RecordNumber:
                    return recordNumber;
                case SummaryFunc.Max:
                case SummaryFunc.Min:
                    object best = null;
                    foreach (object value in present)
                    {
                        int order = best == null ? 0 : DataHelper.Compare(value, best);
                        if (best == null || (Func == SummaryFunc.Max ? order > 0 : order < 0))
                        {
                            best = value;
                        }
                    }

                    return best;
                default:
                    double sum = 0;
                    int count = 0;
                    bool integral = true;
                    foreach (object value in present)
                    {
                        double number;
                        if (DataHelper.IsNumber(value))
                        {
                            number = Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
                            integral &= !(value is float || value is double || value is decimal);
                        }
                        else if (!double.TryParse(DataHelper.ToText(value), out number))
                        {
                            continue;
                        }
                        else
                        {
                            integral &= number == Math.Floor(number);
                        }

                        sum += number;
                        count++;
                    }

                    if (Func == SummaryFunc.Avg)
                    {
                        return count == 0 ? null : (object)(sum / count);
                    }

                    return integral ? (object)(long)sum : sum;
            }
        }
    }
}
