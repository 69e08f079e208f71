using System;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace ObtaTia.DocumentLibrary.ConfigurationControls
{
    /// <summary>
    /// Base of the items that compare a value with an operator: the check box, a list of the
    /// operators of TypeBoolOp, the value (given by the item that derives from this one) and a
    /// unit shown beside it. The item keeps its check box under "CheckBox" and its operator, as
    /// text, under "Operator".
    /// </summary>
    public class CheckOperatorConfigBase : CheckBoxConfigBase
    {
        /// <summary>
        /// Where and when the unit is shown beside the value.
        /// </summary>
        public enum OperatorUnitMode
        {
            /// <summary>After the value.</summary>
            Label,
            /// <summary>After the value.</summary>
            Fixed,
            /// <summary>After the value.</summary>
            Right,
            /// <summary>Between the operator and the value.</summary>
            Left,
            /// <summary>After the value.</summary>
            Percent,
            /// <summary>After the value.</summary>
            Value,
            /// <summary>After the value.</summary>
            Selectable,
            /// <summary>After the value, only while the item is checked.</summary>
            ShowIfUsed,
            /// <summary>Not shown: the value is made of tokens alone.</summary>
            Tokens
        }

        protected ComboBoxEdit OperatorEdit;
        protected LabelControl UnitLabel;
        private OperatorUnitMode m_UnitMode = OperatorUnitMode.Label;
        private int m_DefaultUnit = -1;

        public CheckOperatorConfigBase()
        {
            OperatorEdit = new ComboBoxEdit();
            OperatorEdit.Name = "OperatorEdit";
            OperatorEdit.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            OperatorEdit.Properties.Items.AddRange(TypeBoolOp<int>.Operators);
            OperatorEdit.SelectedIndex = 0;
            OperatorEdit.Size = new System.Drawing.Size(45, 20);
            OperatorEdit.EditValueChanged += new EventHandler(OnValueChanged);
            UnitLabel = new LabelControl();
            UnitLabel.Name = "UnitLabel";
            Controls.Add(OperatorEdit);
            Controls.Add(UnitLabel);
            ItemCheckBox.CheckedChanged += new EventHandler(OnCheckedChanged);
        }

        /// <summary>
        /// The value editor that stands after the operator.
        /// </summary>
        protected virtual Control ValueEdit
        {
            get { return null; }
        }

        /// <summary>
        /// The chosen operator, as its index in TypeBoolOp.Operators ("=", "&lt;&gt;", "&lt;",
        /// "&lt;=", "&gt;", "&gt;=").
        /// </summary>
        public int Operator
        {
            get { return Math.Max(OperatorEdit.SelectedIndex, 0); }
            set { OperatorEdit.SelectedIndex = value; }
        }

        public string Unit
        {
            get { return UnitLabel.Text; }
            set
            {
                UnitLabel.Text = value;
                LayoutEditors();
            }
        }

        public OperatorUnitMode UnitMode
        {
            get { return m_UnitMode; }
            set
            {
                m_UnitMode = value;
                LayoutEditors();
            }
        }

        /// <summary>
        /// The unit chosen when the item starts; -1 for none.
        /// </summary>
        public int DefaultUnit
        {
            get { return m_DefaultUnit; }
            set { m_DefaultUnit = value; }
        }

        public override int ComboBoxPosition
        {
            get { return base.ComboBoxPosition; }
            set
            {
                base.ComboBoxPosition = value;
                LayoutEditors();
            }
        }

        public override string ValueTip
        {
            get { return OperatorEdit.ToolTip; }
            set { OperatorEdit.ToolTip = value; }
        }

        public override string ParentDisplayName
        {
            get { return base.ParentDisplayName; }
            set
            {
                base.ParentDisplayName = value;
                OperatorEdit.ToolTipTitle = value;
            }
        }

        /// <summary>
        /// Places the operator, the value and the unit after the item's text.
        /// </summary>
        protected void LayoutEditors()
        {
            if (OperatorEdit == null)
            {
                return;
            }
            int left = ComboBoxPosition;
            int right = ClientSize.Width - 3;
            OperatorEdit.Location = new System.Drawing.Point(left, 5);
            left = OperatorEdit.Right + 4;

            UnitLabel.Visible = m_UnitMode != OperatorUnitMode.Tokens && (m_UnitMode != OperatorUnitMode.ShowIfUsed || Checked);
            if (m_UnitMode == OperatorUnitMode.Left)
            {
                UnitLabel.Location = new System.Drawing.Point(left, 8);
                left = UnitLabel.Right + 4;
            }
            else if (m_UnitMode != OperatorUnitMode.Tokens)
            {
                right -= UnitLabel.Width + 4;
                UnitLabel.Location = new System.Drawing.Point(right + 4, 8);
            }

            Control valueEdit = ValueEdit;
            if (valueEdit != null)
            {
                valueEdit.Location = new System.Drawing.Point(left, 5);
                valueEdit.Width = Math.Max(right - left, 20);
            }
        }

        /// <summary>
        /// The editors can be used while the item is checked and not grayed.
        /// </summary>
        protected override void EnableEditors()
        {
            bool enabled = Checked && !Grayed;
            OperatorEdit.Enabled = enabled;
            if (ValueEdit != null)
            {
                ValueEdit.Enabled = enabled;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutEditors();
        }

        private void OnCheckedChanged(object sender, EventArgs e)
        {
            EnableEditors();
            LayoutEditors();
            TriggerChangeNotification();
        }

        protected void OnValueChanged(object sender, EventArgs e)
        {
            TriggerChangeNotification();
        }

        public override void LoadConfig(XmlNode xmlConfiguration)
        {
            XmlNode myNode = GetMyNode(xmlConfiguration);
            if (myNode != null)
            {
                Checked = XmlDataHelper.ReadBool(myNode, "CheckBox", Checked);
                int index = Array.IndexOf(TypeBoolOp<int>.Operators, XmlDataHelper.ReadString(myNode, "Operator", null));
                if (index >= 0)
                {
                    Operator = index;
                }
            }
            EnableEditors();
        }

        public override void SaveConfig(XmlNode xmlConfiguration)
        {
            XmlNode myNode = GetCreateMyNode(xmlConfiguration);
            XmlDataHelper.WriteBool(myNode, "CheckBox", Checked);
            XmlDataHelper.WriteString(myNode, "Operator", TypeBoolOp<int>.Operators[Operator]);
        }
    }
}
