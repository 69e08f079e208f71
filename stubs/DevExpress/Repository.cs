// Stand-in for the DevExpress library (see README): editor settings objects, editor buttons, look-up columns and popup event arguments (DevExpress.XtraEditors.Repository, .Controls, .Mask).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Settings of an editor, reached through the editor's Properties. Changes are passed on to the
    /// editor that owns them.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        internal BaseEdit OwnerEdit;
        int initCount;

        public string AccessibleDescription { get; set; }
        public string AccessibleName { get; set; }
        public bool AutoHeight { get; set; } = true;

        /// <summary>Raised together with the owning editor's EditValueChanged.</summary>
        public event EventHandler EditValueChanged;

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0 && --initCount == 0)
            {
                OnPropertiesChanged();
            }
        }

        internal void RaiseEditValueChanged(object sender, EventArgs e)
        {
            EditValueChanged?.Invoke(sender, e);
        }

        internal void OnPropertiesChanged()
        {
            if (initCount == 0 && OwnerEdit != null)
            {
                OwnerEdit.OnPropertiesChanged();
            }
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public RepositoryItemTextEdit()
        {
            Mask = new MaskProperties();
        }

        /// <summary>Input mask settings, kept as plain values (no masking is done).</summary>
        public MaskProperties Mask { get; private set; }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle = TextEditStyles.Standard;

        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
        }

        /// <summary>Buttons of the editor, kept as plain values.</summary>
        public EditorButtonCollection Buttons { get; private set; }

        /// <summary>Whether the text can be typed in; DisableTextEditor and HideTextEditor make it read-only.</summary>
        public TextEditStyles TextEditStyle
        {
            get { return textEditStyle; }
            set
            {
                textEditStyle = value;
                OnPropertiesChanged();
            }
        }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        PopupContainerControl popupControl;

        /// <summary>The panel shown under the editor when its popup opens.</summary>
        public PopupContainerControl PopupControl
        {
            get { return popupControl; }
            set
            {
                popupControl = value;
                if (value != null && OwnerEdit is PopupContainerEdit)
                {
                    value.OwnerEdit = (PopupContainerEdit)OwnerEdit;
                }
            }
        }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox()
        {
            Items = new ComboBoxItemCollection(this);
        }

        /// <summary>The choices of the combo box.</summary>
        public ComboBoxItemCollection Items { get; private set; }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemPopupBase
    {
        object dataSource;
        string displayMember;
        string valueMember;

        public RepositoryItemLookUpEdit()
        {
            Columns = new LookUpColumnInfoCollection();
        }

        /// <summary>Rows offered by the look-up: a DataTable, DataView, DataSet (first table) or list.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                OnPropertiesChanged();
            }
        }

        /// <summary>Column whose text is shown for each row.</summary>
        public string DisplayMember
        {
            get { return displayMember; }
            set
            {
                displayMember = value;
                OnPropertiesChanged();
            }
        }

        /// <summary>Column whose value becomes the editor's EditValue.</summary>
        public string ValueMember
        {
            get { return valueMember; }
            set
            {
                valueMember = value;
                OnPropertiesChanged();
            }
        }

        /// <summary>Columns of the drop-down list, kept as plain values (only DisplayMember is shown).</summary>
        public LookUpColumnInfoCollection Columns { get; private set; }

        public int DropDownRows { get; set; } = 7;

        public string NullText { get; set; }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit()
        {
            VistaTimeProperties = new RepositoryItemTimeEdit();
        }

        /// <summary>Settings of the time part of the drop-down, kept as plain values.</summary>
        public RepositoryItemTimeEdit VistaTimeProperties { get; private set; }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal minValue;
        decimal maxValue;
        decimal increment = 1m;

        /// <summary>Smallest value; when MinValue equals MaxValue the value is not limited.</summary>
        public decimal MinValue
        {
            get { return minValue; }
            set
            {
                minValue = value;
                OnPropertiesChanged();
            }
        }

        public decimal MaxValue
        {
            get { return maxValue; }
            set
            {
                maxValue = value;
                OnPropertiesChanged();
            }
        }

        public decimal Increment
        {
            get { return increment; }
            set
            {
                increment = value;
                OnPropertiesChanged();
            }
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = string.Empty;

        /// <summary>Text shown beside the check box.</summary>
        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value ?? string.Empty;
                OnPropertiesChanged();
            }
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum AutoCompleteType
    {
        Default,
        None,
        Strong,
        Optimistic
    }

    public enum MaskType
    {
        None,
        DateTime,
        DateTimeAdvancingCaret,
        Numeric,
        RegEx,
        Regular,
        Simple
    }

    /// <summary>Input mask settings; kept as plain values, input is not masked.</summary>
    public class MaskProperties
    {
        public AutoCompleteType AutoComplete { get; set; }
        public bool BeepOnError { get; set; }
        public string EditMask { get; set; } = string.Empty;
        public bool IgnoreMaskBlank { get; set; } = true;
        public MaskType MaskType { get; set; }
        public char PlaceHolder { get; set; } = '_';
        public bool SaveLiteral { get; set; } = true;
        public bool ShowPlaceHolders { get; set; } = true;
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Kind of an editor button (kept as a plain value).</summary>
    public enum ButtonPredefines
    {
        Glyph,
        Close,
        Right,
        Left,
        Up,
        Down,
        Ellipsis,
        Combo,
        SpinUp,
        SpinDown,
        SpinRight,
        SpinLeft,
        Plus,
        Minus,
        Redo,
        Undo,
        Delete,
        OK,
        DropDown,
        Search,
        Clear
    }

    /// <summary>Whether the text box of a button editor can be typed in.</summary>
    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor,
        HideTextEditor
    }

    public class EditorButton
    {
        public EditorButton()
            : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons)
        {
            foreach (EditorButton button in buttons)
            {
                Add(button);
            }
        }
    }

    /// <summary>A column of a look-up editor's drop-down list (kept as plain values).</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption, int width)
            : this(fieldName, caption, width, FormatType.None, string.Empty, true, HorzAlignment.Default, ColumnSortOrder.None)
        {
        }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, ColumnSortOrder sortOrder)
        {
            FieldName = fieldName;
            Caption = caption;
            Width = width;
            FormatType = formatType;
            FormatString = formatString;
            Visible = visible;
            Alignment = alignment;
            SortOrder = sortOrder;
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public bool Visible { get; set; }
        public HorzAlignment Alignment { get; set; }
        public ColumnSortOrder SortOrder { get; set; }
    }

    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns)
        {
            foreach (LookUpColumnInfo column in columns)
            {
                Add(column);
            }
        }
    }

    /// <summary>The choices of a ComboBoxEdit; every change is shown in the editor's drop-down.</summary>
    public class ComboBoxItemCollection : IEnumerable
    {
        readonly List<object> items = new List<object>();
        readonly Repository.RepositoryItem owner;
        int updateCount;

        internal ComboBoxItemCollection(Repository.RepositoryItem owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public object this[int index]
        {
            get { return items[index]; }
        }

        public int Add(object item)
        {
            items.Add(item);
            Changed();
            return items.Count - 1;
        }

        public void AddRange(object[] newItems)
        {
            items.AddRange(newItems);
            Changed();
        }

        public void Clear()
        {
            items.Clear();
            Changed();
        }

        public int IndexOf(object item)
        {
            return items.IndexOf(item);
        }

        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0)
            {
                Changed();
            }
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        void Changed()
        {
            if (updateCount == 0)
            {
                owner.OnPropertiesChanged();
            }
        }
    }

    public class QueryResultValueEventArgs : EventArgs
    {
        public QueryResultValueEventArgs(object value)
        {
            Value = value;
        }

        /// <summary>The value the editor takes when its popup closes; a handler may replace it.</summary>
        public object Value { get; set; }
    }

    public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);

    public class QueryDisplayTextEventArgs : EventArgs
    {
        public QueryDisplayTextEventArgs(object editValue, string displayText)
        {
            EditValue = editValue;
            DisplayText = displayText;
        }

        public object EditValue { get; private set; }

        /// <summary>Text shown for EditValue; a handler may replace it.</summary>
        public string DisplayText { get; set; }
    }

    public delegate void QueryDisplayTextEventHandler(object sender, QueryDisplayTextEventArgs e);

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value, bool acceptValue, PopupCloseMode closeMode)
        {
            Value = value;
            AcceptValue = acceptValue;
            CloseMode = closeMode;
        }

        /// <summary>Value assigned to the editor when AcceptValue is true.</summary>
        public object Value { get; set; }
        public bool AcceptValue { get; set; }
        public PopupCloseMode CloseMode { get; private set; }
    }

    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, System.Windows.Forms.CheckState state)
        {
            Index = index;
            State = state;
        }

        /// <summary>Index of the item in the control's Items.</summary>
        public int Index { get; private set; }

        /// <summary>The item's new check state.</summary>
        public System.Windows.Forms.CheckState State { get; private set; }
    }

    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);
}
