// Stand-in for the DevExpress library (see README): editors, buttons, labels, group boxes, panels, forms and user controls (DevExpress.XtraEditors) as thin layers over WinForms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>How a popup editor's popup was closed.</summary>
    public enum PopupCloseMode
    {
        Normal,
        Cancel,
        Immediate
    }

    /// <summary>
    /// Base of the composite controls: holds a tooltip and passes the mouse and key events of the
    /// inner WinForms control on as this control's own events.
    /// </summary>
    public class BaseControl : Control
    {
        Control tipTarget;
        System.Windows.Forms.ToolTip toolTip;
        string toolTipText;
        string toolTipTitle;

        public string ToolTip
        {
            get { return toolTipText; }
            set
            {
                toolTipText = value;
                UpdateToolTip();
            }
        }

        public string ToolTipTitle
        {
            get { return toolTipTitle; }
            set
            {
                toolTipTitle = value;
                UpdateToolTip();
            }
        }

        /// <summary>Makes the events of an inner control appear as events of this control.</summary>
        protected void AttachInner(Control inner)
        {
            tipTarget = inner;
            inner.Click += delegate(object sender, EventArgs e) { OnClick(e); };
            inner.DoubleClick += delegate(object sender, EventArgs e) { OnDoubleClick(e); };
            inner.MouseClick += delegate(object sender, MouseEventArgs e) { OnMouseClick(e); };
            inner.MouseDoubleClick += delegate(object sender, MouseEventArgs e) { OnMouseDoubleClick(e); };
            inner.MouseDown += delegate(object sender, MouseEventArgs e) { OnMouseDown(e); };
            inner.MouseUp += delegate(object sender, MouseEventArgs e) { OnMouseUp(e); };
            inner.KeyDown += delegate(object sender, KeyEventArgs e) { OnKeyDown(e); };
            inner.KeyUp += delegate(object sender, KeyEventArgs e) { OnKeyUp(e); };
            inner.KeyPress += delegate(object sender, KeyPressEventArgs e) { OnKeyPress(e); };
            UpdateToolTip();
        }

        void UpdateToolTip()
        {
            if (string.IsNullOrEmpty(toolTipText) && toolTip == null)
            {
                return;
            }

            if (toolTip == null)
            {
                toolTip = new System.Windows.Forms.ToolTip();
            }

            toolTip.ToolTipTitle = toolTipTitle ?? string.Empty;
            toolTip.SetToolTip(this, toolTipText);
            if (tipTarget != null)
            {
                toolTip.SetToolTip(tipTarget, toolTipText);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && toolTip != null)
            {
                toolTip.Dispose();
                toolTip = null;
            }

            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Base of the editors: keeps EditValue and raises EditValueChanged (on the editor and on its
    /// Properties) whenever it changes, whether set in code or through the inner control.
    /// </summary>
    public class BaseEdit : BaseControl
    {
        readonly RepositoryItem properties;
        object editValue;

        public BaseEdit()
        {
            properties = CreateProperties();
            properties.OwnerEdit = this;
        }

        internal virtual RepositoryItem CreateProperties()
        {
            return new RepositoryItem();
        }

        public RepositoryItem Properties
        {
            get { return properties; }
        }

        public object EditValue
        {
            get { return editValue; }
            set { SetEditValue(value, true); }
        }

        public event EventHandler EditValueChanged;

        /// <summary>Stores a new value; show tells whether the inner control must be updated to it.</summary>
        internal void SetEditValue(object value, bool show)
        {
            if (Equals(editValue, value))
            {
                return;
            }

            editValue = value;
            if (show)
            {
                ShowEditValue();
            }

            OnEditValueChanged(EventArgs.Empty);
        }

        /// <summary>Puts EditValue into the inner control.</summary>
        internal virtual void ShowEditValue()
        {
        }

        /// <summary>Called when a setting in Properties changes.</summary>
        internal virtual void OnPropertiesChanged()
        {
        }

        protected virtual void OnEditValueChanged(EventArgs e)
        {
            EditValueChanged?.Invoke(this, e);
            properties.RaiseEditValueChanged(this, e);
        }
    }

    /// <summary>A text editor over a TextBox; EditValue follows the typed text and the other way round.</summary>
    public class TextEdit : BaseEdit
    {
        internal readonly Control Inner;
        internal bool Showing;

        public TextEdit()
        {
            Inner = CreateInner();
            Inner.Dock = DockStyle.Fill;
            Controls.Add(Inner);
            AttachInner(Inner);
            Inner.TextChanged += delegate { OnInnerTextChanged(); };
            Size = new Size(100, 20);
        }

        internal virtual Control CreateInner()
        {
            return new TextBox();
        }

        internal override RepositoryItem CreateProperties()
        {
            return new RepositoryItemTextEdit();
        }

        public new RepositoryItemTextEdit Properties
        {
            get { return (RepositoryItemTextEdit)base.Properties; }
        }

        public override string Text
        {
            get { return Inner == null ? base.Text : Inner.Text; }
            set
            {
                if (Inner == null)
                {
                    base.Text = value;
                }
                else
                {
                    Inner.Text = value ?? string.Empty;
                }
            }
        }

        void OnInnerTextChanged()
        {
            InnerValueChanged();
            OnTextChanged(EventArgs.Empty);
        }

        /// <summary>Takes the inner control's value as EditValue, unless the value is being shown.</summary>
        internal void InnerValueChanged()
        {
            if (!Showing)
            {
                SetEditValue(ReadInner(), false);
            }
        }

        internal virtual object ReadInner()
        {
            return Inner.Text;
        }

        internal virtual void WriteInner(object value)
        {
            Inner.Text = DataHelper.ToText(value);
        }

        internal override void ShowEditValue()
        {
            Showing = true;
            try
            {
                WriteInner(EditValue);
            }
            finally
            {
                Showing = false;
            }
        }
    }

    /// <summary>A multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        internal override Control CreateInner()
        {
            return new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical };
        }

        internal override RepositoryItem CreateProperties()
        {
            return new RepositoryItemMemoEdit();
        }

        public new RepositoryItemMemoEdit Properties
        {
            get { return (RepositoryItemMemoEdit)base.Properties; }
        }
    }

    /// <summary>A text editor with buttons; the buttons are kept as values only.</summary>
    public class ButtonEdit : TextEdit
    {
        internal override RepositoryItem CreateProperties()
        {
            return new RepositoryItemButtonEdit();
        }

        public new RepositoryItemButtonEdit Properties
        {
            get { return (RepositoryItemButtonEdit)base.Properties; }
        }

        internal override void OnPropertiesChanged()
        {
            TextBox textBox = Inner as TextBox;
            if (textBox != null)
            {
                // Any TextEditStyle other than Standard only makes the text box read-only here. In
                // DevExpress, HideTextEditor hides the text area entirely, leaving just the
                // buttons.
                textBox.ReadOnly = Properties.TextEditStyle != TextEditStyles.Standard;
            }
        }
    }

    /// <summary>Base of the editors with a drop-down: raises QueryPopUp when it opens and CloseUp when it closes.</summary>
    public class PopupBaseEdit : ButtonEdit
    {
        internal override RepositoryItem CreateProperties()
        {
            return new RepositoryItemPopupBase();
        }

        public new RepositoryItemPopupBase Properties
        {
            get { return (RepositoryItemPopupBase)base.Properties; }
        }

        /// <summary>Raised before the popup opens; setting Cancel keeps it closed.</summary>
        public event CancelEventHandler QueryPopUp;

        /// <summary>Raised when the popup closes; when AcceptValue is true, Value becomes EditValue.</summary>
        public event CloseUpEventHandler CloseUp;

        internal bool IsPopupOpen { get; set; }

        public virtual void ShowPopup()
        {
        }

        /// <summary>Closes the popup, accepting its value.</summary>
        public virtual void ClosePopup()
        {
        }

        /// <summary>Closes the popup, discarding its value.</summary>
        public virtual void CancelPopup()
        {
        }

        internal bool RaiseQueryPopUp()
        {
            CancelEventArgs e = new CancelEventArgs();
            QueryPopUp?.Invoke(this, e);
            return !e.Cancel;
        }

        internal void RaiseCloseUp(object value, bool accept, PopupCloseMode mode)
        {
            CloseUpEventArgs e = new CloseUpEventArgs(value, accept, mode);
            CloseUp?.Invoke(this, e);
            if (e.AcceptValue)
            {
                EditValue = e.Value;
            }
        }

        /// <summary>Wires QueryPopUp and CloseUp to a native drop-down (combo box, date picker).</summary>
        internal void WireNativeDropDown(Control inner, Action cancelDropDown)
        {
            EventHandler opened = delegate
            {
                if (RaiseQueryPopUp())
                {
                    IsPopupOpen = true;
                }
                else
                {
                    cancelDropDown();
                }
            };
            EventHandler closed = delegate
            {
                if (IsPopupOpen)
                {
                    IsPopupOpen = false;
                    RaiseCloseUp(EditValue, true, PopupCloseMode.Normal);
                }
            };

            ComboBox combo = inner as ComboBox;
            if (combo != null)
            {
                combo.DropDown += opened;
                combo.DropDownClosed += closed;
            }

            DateTimePicker picker = inner as DateTimePicker;
            if (picker != null)
            {
                picker.DropDown += opened;
                picker.CloseUp += closed;
            }
        }
    }

    /// <summary>
    /// A text editor whose button shows Properties.PopupControl under it. ClosePopup asks
    /// QueryResultValue for the value, then raises CloseUp; CancelPopup raises CloseUp with
    /// AcceptValue false. QueryDisplayText gives the text shown for each EditValue.
    /// </summary>
    public class PopupContainerEdit : PopupBaseEdit
    {
        readonly Button dropButton;
        ToolStripDropDown dropDown;
        ToolStripControlHost host;
        bool closingInCode;

        public PopupContainerEdit()
        {
            dropButton = new Button { Dock = DockStyle.Right, Width = 20, Text = "...", TabStop = false };
            dropButton.Click += delegate
            {
                if (IsPopupOpen)
                {
                    ClosePopup();
                }
                else
                {
                    ShowPopup();
                }
            };
            Controls.Add(dropButton);
        }

        internal override RepositoryItem CreateProperties()
        {
            return new RepositoryItemPopupContainerEdit();
        }

        public new RepositoryItemPopupContainerEdit Properties
        {
            get { return (RepositoryItemPopupContainerEdit)base.Properties; }
        }

        public event QueryResultValueEventHandler QueryResultValue;

        public event QueryDisplayTextEventHandler QueryDisplayText;

        public override void ShowPopup()
        {
            PopupContainerControl content = Properties.PopupControl;
            if (content == null || IsPopupOpen || !RaiseQueryPopUp())
            {
                return;
            }

            content.OwnerEdit = this;
            if (host == null || host.Control != content)
            {
                host = new ToolStripControlHost(content) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty };
                dropDown = new ToolStripDropDown { Padding = Padding.Empty };
                dropDown.Items.Add(host);
                dropDown.Closed += delegate
                {
                    if (!closingInCode)
                    {
                        Close(PopupCloseMode.Immediate, true);
                    }
                };
            }

            host.Size = content.Size;
            content.Location = Point.Empty;
            content.Visible = true;
            IsPopupOpen = true;
            dropDown.Show(this, new Point(0, Height));
        }

        public override void ClosePopup()
        {
            Close(PopupCloseMode.Normal, true);
        }

        public override void CancelPopup()
        {
            Close(PopupCloseMode.Cancel, false);
        }

        void Close(PopupCloseMode mode, bool accept)
        {
            if (!IsPopupOpen)
            {
                return;
            }

            IsPopupOpen = false;
            if (dropDown != null && dropDown.Visible)
            {
                closingInCode = true;
                try
                {
                    dropDown.Close();
                }
                finally
                {
                    closingInCode = false;
                }
            }

            object value = EditValue;
            if (accept)
            {
                QueryResultValueEventArgs e = new QueryResultValueEventArgs(value);
                QueryResultValue?.Invoke(this, e);
                value = e.Value;
            }

            RaiseCloseUp(value, accept, mode);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && dropDown != null)
            {
                dropDown.Dispose();
                dropDown = null;
            }

            base.Dispose(disposing);
        }

        internal override void WriteInner(object value)
        {
            QueryDisplayTextEventArgs e = new QueryDisplayTextEventArgs(value, DataHelper.ToText(value));
            QueryDisplayText?.Invoke(this, e);
            Inner.Text = e.DisplayText ?? string.Empty;
        }
    }

    /// <summary>The panel shown by a PopupContainerEdit; hidden until its popup opens.</summary>
    public class PopupContainerControl : PanelControl
    {
        public PopupContainerControl()
        {
            Visible = false;
        }

        /// <summary>The editor that shows this panel.</summary>
        public PopupContainerEdit OwnerEdit { get; internal set; }
    }

    /// <summary>A combo box editor over a ComboBox; EditValue is the chosen item or the typed text.</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        public ComboBoxEdit()
        {
            Combo.SelectedIndexChanged += delegate(object sender, EventArgs e)
            {
                InnerValueChanged();
                if (!Showing)
                {
                    SelectedIndexChanged?.Invoke(this, e);
                }
            };
            WireNativeDropDown(Combo, delegate { Combo.DroppedDown = false; });
        }

        ComboBox Combo
        {
            get { return (ComboBox)Inner; }
        }

        internal override Control CreateInner()
        {
            return new ComboBox { DropDownStyle = ComboBoxStyle.DropDown };
        }

        internal override RepositoryItem CreateProperties()
        {
            return new RepositoryItemComboBox();
        }

        public new RepositoryItemComboBox Properties
        {
            get { return (RepositoryItemComboBox)base.Properties; }
        }

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return Properties.Items.IndexOf(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
        }

        public object SelectedItem
        {
            get { return SelectedIndex >= 0 ? EditValue : null; }
            set { EditValue = value; }
        }

        public override void ShowPopup()
        {
            Combo.DroppedDown = true;
        }

        public override void ClosePopup()
        {
            Combo.DroppedDown = false;
        }

        public override void CancelPopup()
        {
            Combo.DroppedDown = false;
        }

        internal override void OnPropertiesChanged()
        {
            Showing = true;
            try
            {
                Combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                Combo.BeginUpdate();
                Combo.Items.Clear();
                foreach (object item in Properties.Items)
                {
                    Combo.Items.Add(item);
                }

                Combo.EndUpdate();
                WriteInner(EditValue);
            }
            finally
            {
                Showing = false;
            }
        }

        internal override object ReadInner()
        {
            int index = Combo.SelectedIndex;
            if (index >= 0 && index < Properties.Items.Count)
            {
                return Properties.Items[index];
            }

            return Combo.DropDownStyle == ComboBoxStyle.DropDownList ? null : Combo.Text;
        }

        internal override void WriteInner(object value)
        {
            int index = Properties.Items.IndexOf(value);
            Combo.SelectedIndex = index;
            if (index < 0 && Combo.DropDownStyle != ComboBoxStyle.DropDownList)
            {
                Combo.Text = DataHelper.ToText(value);
            }
        }
    }

    /// <summary>
    /// A look-up editor over a drop-down list of the rows of Properties.DataSource: each row shows
    /// its DisplayMember text, and choosing it makes its ValueMember value the EditValue.
    /// </summary>
    public class LookUpEdit : PopupBaseEdit
    {
        readonly System.Collections.Generic.List<LookUpRow> rows = new System.Collections.Generic.List<LookUpRow>();

        public LookUpEdit()
        {
            Combo.SelectedIndexChanged += delegate { InnerValueChanged(); };
            WireNativeDropDown(Combo, delegate { Combo.DroppedDown = false; });
        }

        ComboBox Combo
        {
            get { return (ComboBox)Inner; }
        }

        internal override Control CreateInner()
        {
            return new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        }

        internal override RepositoryItem CreateProperties()
        {
            return new RepositoryItemLookUpEdit();
        }

        public new RepositoryItemLookUpEdit Properties
        {
            get { return (RepositoryItemLookUpEdit)base.Properties; }
        }

        /// <summary>Index of the row whose value is EditValue, or -1; setting it chooses that row.</summary>
        public int ItemIndex
        {
            get { return IndexOfValue(EditValue); }
            set { EditValue = value >= 0 && value < rows.Count ? rows[value].Value : null; }
        }

        public override void ShowPopup()
        {
            Combo.DroppedDown = true;
        }

        public override void ClosePopup()
        {
            Combo.DroppedDown = false;
        }

        public override void CancelPopup()
        {
            Combo.DroppedDown = false;
        }

        internal override void OnPropertiesChanged()
        {
            rows.Clear();
            System.Collections.Generic.List<object> source = DataHelper.GetRows(Properties.DataSource, null);
            if (source != null)
            {
                foreach (object row in source)
                {
                    object value = string.IsNullOrEmpty(Properties.ValueMember) ? row : DataHelper.GetValue(row, Properties.ValueMember);
                    string text = string.IsNullOrEmpty(Properties.DisplayMember) ? DataHelper.ToText(value) : DataHelper.ToText(DataHelper.GetValue(row, Properties.DisplayMember));
                    rows.Add(new LookUpRow(value, text));
                }
            }

            Showing = true;
            try
            {
                Combo.BeginUpdate();
                Combo.Items.Clear();
                Combo.Items.AddRange(rows.ToArray());
                Combo.EndUpdate();
                WriteInner(EditValue);
            }
            finally
            {
                Showing = false;
            }
        }

        int IndexOfValue(object value)
        {
            if (DataHelper.IsNull(value))
            {
                return -1;
            }

            for (int i = 0; i < rows.Count; i++)
            {
                if (DataHelper.ValuesEqual(rows[i].Value, value))
                {
                    return i;
                }
            }

            return -1;
        }

        internal override object ReadInner()
        {
            int index = Combo.SelectedIndex;
            return index >= 0 && index < rows.Count ? rows[index].Value : null;
        }

        internal override void WriteInner(object value)
        {
            Combo.SelectedIndex = IndexOfValue(value);
        }

        sealed class LookUpRow
        {
            public LookUpRow(object value, string text)
            {
                Value = value;
                Text = text;
            }

            public object Value { get; private set; }

            public string Text { get; private set; }

            public override string ToString()
            {
                return Text;
            }
        }
    }

    /// <summary>A date editor over a DateTimePicker; EditValue is a DateTime.</summary>
    public class DateEdit : PopupBaseEdit
    {
        public DateEdit()
        {
            Picker.ValueChanged += delegate { InnerValueChanged(); };
            // The cancel action does nothing, so setting Cancel in QueryPopUp does not stop the
            // calendar from opening in this stub, whereas DevExpress keeps the popup closed.
            // IsPopupOpen still stays false, so no CloseUp is raised when that calendar closes.
            WireNativeDropDown(Picker, delegate { });
        }

        DateTimePicker Picker
        {
            get { return (DateTimePicker)Inner; }
        }

        internal override Control CreateInner()
        {
            return new DateTimePicker { Format = DateTimePickerFormat.Short };
        }

        internal override RepositoryItem CreateProperties()
        {
            return new RepositoryItemDateEdit();
        }

        public new RepositoryItemDateEdit Properties
        {
            get { return (RepositoryItemDateEdit)base.Properties; }
        }

        /// <summary>EditValue as a DateTime (DateTime.MinValue when it holds none).</summary>
        public DateTime DateTime
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        /// <summary>Raised whenever EditValue changes.</summary>
        public event EventHandler DateTimeChanged;

        protected override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            DateTimeChanged?.Invoke(this, e);
        }

        internal override object ReadInner()
        {
            return Picker.Value;
        }

        internal override void WriteInner(object value)
        {
            // A null or out-of-range value leaves the picker on its previous date. DevExpress
            // shows an empty editor for a null EditValue. Because a DateTimePicker always holds a
            // date, ReadInner never gives null.
            if (value is DateTime)
            {
                DateTime date = (DateTime)value;
                if (date >= Picker.MinDate && date <= Picker.MaxDate)
                {
                    Picker.Value = date;
                }
            }
        }
    }

    /// <summary>A time editor over an up-down DateTimePicker; EditValue is a DateTime whose date part is kept.</summary>
    public class TimeEdit : ButtonEdit
    {
        public TimeEdit()
        {
            Picker.ValueChanged += delegate { InnerValueChanged(); };
        }

        DateTimePicker Picker
        {
            get { return (DateTimePicker)Inner; }
        }

        internal override Control CreateInner()
        {
            return new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true };
        }

        internal override RepositoryItem CreateProperties()
        {
            return new RepositoryItemTimeEdit();
        }

        public new RepositoryItemTimeEdit Properties
        {
            get { return (RepositoryItemTimeEdit)base.Properties; }
        }

        /// <summary>EditValue as a DateTime (DateTime.MinValue when it holds none).</summary>
        public DateTime Time
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        internal override object ReadInner()
        {
            return Time.Date + Picker.Value.TimeOfDay;
        }

        internal override void WriteInner(object value)
        {
            // A null value likewise leaves the previous time showing, where DevExpress shows an
            // empty editor.
            if (value is DateTime)
            {
                Picker.Value = DateTime.Today + ((DateTime)value).TimeOfDay;
            }
        }
    }

    /// <summary>A number editor over a NumericUpDown; EditValue is a decimal.</summary>
    public class SpinEdit : ButtonEdit
    {
        const decimal NoLimit = 999999999999m;

        public SpinEdit()
        {
            UpDown.ValueChanged += delegate { InnerValueChanged(); };
            SetEditValue(0m, true);
        }

        NumericUpDown UpDown
        {
            get { return (NumericUpDown)Inner; }
        }

        internal override Control CreateInner()
        {
            return new NumericUpDown { Minimum = -NoLimit, Maximum = NoLimit };
        }

        internal override RepositoryItem CreateProperties()
        {
            return new RepositoryItemSpinEdit();
        }

        public new RepositoryItemSpinEdit Properties
        {
            get { return (RepositoryItemSpinEdit)base.Properties; }
        }

        public decimal Value
        {
            get { return DataHelper.IsNull(EditValue) ? 0m : Convert.ToDecimal(EditValue); }
            set { EditValue = value; }
        }

        internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            bool limited = Properties.MinValue != Properties.MaxValue;
            UpDown.Minimum = limited ? Properties.MinValue : -NoLimit;
            UpDown.Maximum = limited ? Properties.MaxValue : NoLimit;
            UpDown.Increment = Properties.Increment;
        }

        internal override object ReadInner()
        {
            // While a number is being typed, NumericUpDown.Value keeps the old value: read the text.
            decimal typed;
            return decimal.TryParse(UpDown.Text, out typed) ? Math.Max(UpDown.Minimum, Math.Min(UpDown.Maximum, typed)) : UpDown.Value;
        }

        internal override void WriteInner(object value)
        {
            decimal number = DataHelper.IsNull(value) ? 0m : Convert.ToDecimal(value);
            UpDown.Value = Math.Max(UpDown.Minimum, Math.Min(UpDown.Maximum, number));
        }
    }

    /// <summary>A check box editor; EditValue is true, false, or null for the indeterminate state.</summary>
    public class CheckEdit : BaseEdit
    {
        readonly CheckBox box;
        bool showing;
        CheckState lastState = CheckState.Unchecked;

        public CheckEdit()
        {
            box = new CheckBox { Dock = DockStyle.Fill };
            Controls.Add(box);
            AttachInner(box);
            box.CheckStateChanged += delegate
            {
                if (!showing)
                {
                    SetEditValue(ToValue(box.CheckState), false);
                }
            };
            Size = new Size(75, 19);
            SetEditValue(false, true);
        }

        internal override RepositoryItem CreateProperties()
        {
            return new RepositoryItemCheckEdit();
        }

        public new RepositoryItemCheckEdit Properties
        {
            get { return (RepositoryItemCheckEdit)base.Properties; }
        }

        /// <summary>The caption (Properties.Caption).</summary>
        public override string Text
        {
            get { return base.Properties == null ? base.Text : Properties.Caption; }
            set
            {
                if (base.Properties == null)
                {
                    base.Text = value;
                }
                else
                {
                    Properties.Caption = value;
                }
            }
        }

        public bool Checked
        {
            get { return CheckState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        public CheckState CheckState
        {
            get { return ToState(EditValue); }
            set { EditValue = ToValue(value); }
        }

        public event EventHandler CheckedChanged;

        public event EventHandler CheckStateChanged;

        internal override void OnPropertiesChanged()
        {
            box.Text = Properties.Caption;
        }

        internal override void ShowEditValue()
        {
            showing = true;
            try
            {
                box.CheckState = CheckState;
            }
            finally
            {
                showing = false;
            }
        }

        protected override void OnEditValueChanged(EventArgs e)
        {
            base.OnEditValueChanged(e);
            CheckState state = CheckState;
            if (state == lastState)
            {
                return;
            }

            bool checkedChanged = (state == CheckState.Checked) != (lastState == CheckState.Checked);
            lastState = state;
            CheckStateChanged?.Invoke(this, e);
            if (checkedChanged)
            {
                CheckedChanged?.Invoke(this, e);
            }
        }

        static CheckState ToState(object value)
        {
            if (value is bool)
            {
                return (bool)value ? CheckState.Checked : CheckState.Unchecked;
            }

            return DataHelper.IsNull(value) ? CheckState.Indeterminate : (Convert.ToBoolean(value) ? CheckState.Checked : CheckState.Unchecked);
        }

        static object ToValue(CheckState state)
        {
            return state == CheckState.Indeterminate ? null : (object)(state == CheckState.Checked);
        }
    }

    /// <summary>A push button.</summary>
    public class SimpleButton : Button
    {
    }

    /// <summary>A text label that sizes itself to its text.</summary>
    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
        }
    }

    /// <summary>A group box whose Text is its caption.</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>A plain panel.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>A form.</summary>
    public class XtraForm : Form
    {
    }

    /// <summary>A user control.</summary>
    public class XtraUserControl : UserControl
    {
    }

    /// <summary>Message boxes, shown as WinForms message boxes.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption)
        {
            return MessageBox.Show(owner, text, caption);
        }
    }
}
