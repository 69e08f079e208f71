/*
 * Shows a checkable value editor, either a one-line text box or a multi-line memo, placed at
 * ComboBoxPosition and enabled only while the item is checked and not grayed. Switching MultiLine
 * builds a new editor through CreateValueEdit, which carries over the text, tooltips and mask and
 * re-attaches the change handler, so every property that touches valueEdit works on whichever
 * editor currently stands. Each change of the text or of the check re-evaluates enabling and
 * raises a change notification. LoadConfig and SaveConfig move the check and the text through the
 * item's XML node.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.ConfigurationControls;

namespace ObtaTia.ConfigurationItems
{
    /// <summary>
    /// A checked value typed in a text box (a memo with MultiLine). The item keeps its check under
    /// "CheckBox" and its text under "TextBox".
    /// </summary>
    public class CheckValueConfig : CheckBoxConfigBase
    {
        /// <summary>
        /// Replaced, not modified, when MultiLine flips, so a reference kept elsewhere can point at
        /// a disposed editor.
        /// </summary>
        private TextEdit valueEdit;
        /// <summary>
        /// Kept apart from the editor so that the mask can be put on again after a rebuild.
        /// </summary>
        private TypeCode m_ValueType = TypeCode.String;

        public CheckValueConfig()
        {
            // Must run before anything reads valueEdit, since the ValueType setter and
            // EnableEditors both dereference it.
            CreateValueEdit(false);
            // A change of the check goes through the same handler as a text change, so the
            // editor's enabled state follows the check.
            ItemCheckBox.CheckedChanged += new EventHandler(OnChanged_Value);
        }

        /// <summary>
        /// Puts a new text box, or memo, where the value editor stands, keeping the text.
        /// </summary>
        private void CreateValueEdit(bool multiLine)
        {
            TextEdit oldEdit = valueEdit;
            valueEdit = multiLine ? new MemoEdit() : new TextEdit();
            valueEdit.Name = "valueEdit";
            valueEdit.Location = new System.Drawing.Point(ComboBoxPosition, 5);
            // Fills to 3 px short of the right edge, and is at least 20 wide; a client width of
            // 400 with position 130 gives 267.
            valueEdit.Width = Math.Max(ClientSize.Width - ComboBoxPosition - 3, 20);
            if (multiLine)
            {
                // Only the memo takes the client height minus 8, at least 20; a one-line editor
                // keeps its own height.
                valueEdit.Height = Math.Max(ClientSize.Height - 8, 20);
            }
            // The bottom anchor is added only for the memo, so only the memo grows when the item
            // is resized vertically.
            valueEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | (multiLine ? AnchorStyles.Bottom : AnchorStyles.None);
            // Follows m_ComboBox, so an editor hidden through ComboBox stays hidden after a
            // rebuild.
            valueEdit.Visible = m_ComboBox;
            if (oldEdit != null)
            {
                // Copied from the old editor before it is removed and disposed below.
                valueEdit.EditValue = oldEdit.EditValue;
                valueEdit.ToolTip = oldEdit.ToolTip;
                valueEdit.ToolTipTitle = oldEdit.ToolTipTitle;
                Controls.Remove(oldEdit);
                oldEdit.Dispose();
            }
            // Attached only after EditValue was copied above, so the rebuild itself raises no
            // change notification.
            valueEdit.EditValueChanged += new EventHandler(OnChanged_Value);
            Controls.Add(valueEdit);
            // Goes through the setter so the numeric mask reaches the new editor.
            ValueType = m_ValueType;
            EnableEditors();
        }

        protected override void EnableEditors()
        {
            // Grayed disables the editor even while it is checked.
            valueEdit.Enabled = Checked && !Grayed;
        }

        private void OnChanged_Value(object sender, EventArgs e)
        {
            EnableEditors();
            TriggerChangeNotification();
        }

        /// <summary>
        /// The text typed in the value editor.
        /// </summary>
        public string TextValue
        {
            get { return Convert.ToString(valueEdit.EditValue); }
            set { valueEdit.EditValue = value; }
        }

        /// <summary>
        /// The type of the value; a number type gives the editor a numeric mask.
        /// </summary>
        public TypeCode ValueType
        {
            get { return m_ValueType; }
            set
            {
                m_ValueType = value;
                // TypeCode SByte through Decimal covers the integer, floating and decimal types;
                // Char, DateTime and String stay unmasked.
                valueEdit.Properties.Mask.MaskType = value >= TypeCode.SByte && value <= TypeCode.Decimal ? MaskType.Numeric : MaskType.None;
            }
        }

        public bool MultiLine
        {
            get { return valueEdit is MemoEdit; }
            set
            {
                // The guard skips a rebuild, and the loss of the editor's state, when the kind is
                // unchanged.
                if (value != MultiLine)
                {
                    CreateValueEdit(value);
                }
            }
        }

        /// <summary>
        /// False hides the value editor.
        /// </summary>
        public override bool ComboBox
        {
            get { return m_ComboBox; }
            set
            {
                m_ComboBox = value;
                // Only visibility changes here; enabling still follows Checked and Grayed.
                valueEdit.Visible = value;
            }
        }

        public override int ComboBoxPosition
        {
            get { return base.ComboBoxPosition; }
            set
            {
                base.ComboBoxPosition = value;
                // Keeps the right edge in place: with right 425 and a new position of 150, the
                // width becomes 275, never less than 20.
                int right = valueEdit.Right;
                valueEdit.Left = value;
                valueEdit.Width = Math.Max(right - value, 20);
            }
        }

        public override string ValueTip
        {
            get { return valueEdit.ToolTip; }
            set { valueEdit.ToolTip = value; }
        }

        public override string ParentDisplayName
        {
            get { return base.ParentDisplayName; }
            set
            {
                base.ParentDisplayName = value;
                // The editor's tooltip title follows the parent's display name.
                valueEdit.ToolTipTitle = value;
            }
        }

        public override void LoadConfig(XmlNode xmlConfiguration)
        {
            XmlNode myNode = GetMyNode(xmlConfiguration);
            // Without a node, nothing is read and the current check and text stay.
            if (myNode != null)
            {
                // The current values are handed in as the fallbacks for a missing entry.
                Checked = XmlDataHelper.ReadBool(myNode, "CheckBox", Checked);
                TextValue = XmlDataHelper.ReadString(myNode, "TextBox", TextValue);
            }
        }

        public override void SaveConfig(XmlNode xmlConfiguration)
        {
            // Unlike LoadConfig, this uses GetCreateMyNode, so saving writes both entries even
            // when no node existed yet.
            XmlNode myNode = GetCreateMyNode(xmlConfiguration);
            XmlDataHelper.WriteBool(myNode, "CheckBox", Checked);
            XmlDataHelper.WriteString(myNode, "TextBox", TextValue);
        }
    }
}
