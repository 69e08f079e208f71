using DevExpress.XtraEditors;

namespace ObtaTia.DocumentLibrary.ConfigurationControls
{
    /// <summary>
    /// Base of the items that show their text either as a check box that enables the value or, with
    /// CheckBox off, as a plain label (the value is then always enabled).
    /// </summary>
    public class CheckBoxValueBase : ConfigurationItem
    {
        protected CheckEdit ItemCheckBox;
        protected LabelControl ItemLabel;
        protected bool m_bCheckBox = true;
        protected bool m_ComboBox = true;
        protected bool m_UseInternalValue;

        public CheckBoxValueBase()
        {
            ItemCheckBox = new CheckEdit();
            ItemCheckBox.Name = "ItemCheckBox";
            ItemCheckBox.Location = new System.Drawing.Point(3, 5);
            ItemCheckBox.Size = new System.Drawing.Size(100, 19);
            ItemLabel = new LabelControl();
            ItemLabel.Name = "ItemLabel";
            ItemLabel.Location = new System.Drawing.Point(5, 8);
            ItemLabel.Visible = false;
            Controls.Add(ItemCheckBox);
            Controls.Add(ItemLabel);
        }

        protected override System.Drawing.Size DefaultSize
        {
            get { return new System.Drawing.Size(330, 30); }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                ItemCheckBox.Text = value;
                ItemLabel.Text = value;
            }
        }

        /// <summary>
        /// True when the value is enabled: its box is ticked, or it has no box.
        /// </summary>
        public bool Checked
        {
            get { return !m_bCheckBox || ItemCheckBox.Checked; }
            set { ItemCheckBox.Checked = value; }
        }

        public virtual bool CheckBox
        {
            get { return m_bCheckBox; }
            set
            {
                m_bCheckBox = value;
                ItemCheckBox.Visible = value;
                ItemLabel.Visible = !value;
                EnableEditors();
            }
        }

        public virtual bool ComboBox
        {
            get { return m_ComboBox; }
            set { m_ComboBox = value; }
        }

        /// <summary>
        /// The left of the value editor, after the text.
        /// </summary>
        public virtual int ComboBoxPosition
        {
            get { return ItemCheckBox.Width; }
            set { ItemCheckBox.Width = value; }
        }

        /// <summary>
        /// True when the item gives the internal value behind the text it shows (the first column
        /// of its database list) rather than that text.
        /// </summary>
        public bool UseInternalValue
        {
            get { return m_UseInternalValue; }
            set { m_UseInternalValue = value; }
        }

        public virtual string ValueTip
        {
            get { return ItemCheckBox.ToolTip; }
            set { ItemCheckBox.ToolTip = value; }
        }

        public override bool Grayed
        {
            get { return base.Grayed; }
            set
            {
                base.Grayed = value;
                ItemCheckBox.Enabled = !value;
                EnableEditors();
            }
        }

        /// <summary>
        /// Enables the value editors of an item for its check box and gray state; called when
        /// either changes.
        /// </summary>
        protected virtual void EnableEditors()
        {
        }
    }
}
