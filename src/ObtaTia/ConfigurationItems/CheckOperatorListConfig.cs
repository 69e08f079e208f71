using System;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.ConfigurationControls;

namespace ObtaTia.ConfigurationItems
{
    /// <summary>
    /// A checked condition "operator value": the value is typed in a text box, or chosen from a
    /// list when ComboBox is set. Besides its check box and operator the item keeps its value
    /// under "TextBox" and, with a list, the chosen index under "Index".
    /// </summary>
    public class CheckOperatorListConfig : CheckOperatorConfigBase
    {
        private ComboBoxEdit valueComboBox;
        private TextEdit valueTextBox;
        private TypeCode m_ValueType = TypeCode.String;

        public CheckOperatorListConfig()
        {
            valueComboBox = new ComboBoxEdit();
            valueComboBox.Name = "valueComboBox";
            valueComboBox.EditValueChanged += new EventHandler(OnValueChanged);
            valueTextBox = new TextEdit();
            valueTextBox.Name = "valueTextBox";
            valueTextBox.EditValueChanged += new EventHandler(OnValueChanged);
            Controls.Add(valueComboBox);
            Controls.Add(valueTextBox);
            ComboBox = m_ComboBox;
        }

        /// <summary>
        /// The editor of the value: the list or the text box.
        /// </summary>
        private TextEdit ActiveEdit
        {
            get { return m_ComboBox ? valueComboBox : valueTextBox; }
        }

        protected override Control ValueEdit
        {
            get { return ActiveEdit; }
        }

        public override bool ComboBox
        {
            get { return m_ComboBox; }
            set
            {
                object current = ActiveEdit.EditValue;
                m_ComboBox = value;
                valueComboBox.Visible = m_ComboBox;
                valueTextBox.Visible = !m_ComboBox;
                ActiveEdit.EditValue = current;
                LayoutEditors();
                EnableEditors();
            }
        }

        /// <summary>
        /// The index of the chosen value in the list; -1 when none is chosen or there is no list.
        /// </summary>
        public int SelectedIndex
        {
            get { return m_ComboBox ? valueComboBox.SelectedIndex : -1; }
            set { valueComboBox.SelectedIndex = value; }
        }

        /// <summary>
        /// The value, as typed or chosen.
        /// </summary>
        public string SelectedText
        {
            get { return Convert.ToString(ActiveEdit.EditValue); }
            set { ActiveEdit.EditValue = value; }
        }

        /// <summary>
        /// True when the value can only be chosen from the list, not typed.
        /// </summary>
        public bool TextEditDisabled
        {
            get { return valueComboBox.Properties.TextEditStyle == TextEditStyles.DisableTextEditor; }
            set { valueComboBox.Properties.TextEditStyle = value ? TextEditStyles.DisableTextEditor : TextEditStyles.Standard; }
        }

        /// <summary>
        /// The type of the value; a number type gives the editors a numeric mask.
        /// </summary>
        public TypeCode ValueType
        {
            get { return m_ValueType; }
            set
            {
                m_ValueType = value;
                MaskType maskType = value >= TypeCode.SByte && value <= TypeCode.Decimal ? MaskType.Numeric : MaskType.None;
                valueComboBox.Properties.Mask.MaskType = maskType;
                valueTextBox.Properties.Mask.MaskType = maskType;
            }
        }

        public override void LoadConfig(XmlNode xmlConfiguration)
        {
            base.LoadConfig(xmlConfiguration);
            XmlNode myNode = GetMyNode(xmlConfiguration);
            if (myNode != null)
            {
                int index = XmlDataHelper.ReadInt(myNode, "Index", -1);
                if (m_ComboBox && index >= 0 && index < valueComboBox.Properties.Items.Count)
                {
                    SelectedIndex = index;
                }
                else
                {
                    SelectedText = XmlDataHelper.ReadString(myNode, "TextBox", SelectedText);
                }
            }
        }

        public override void SaveConfig(XmlNode xmlConfiguration)
        {
            base.SaveConfig(xmlConfiguration);
            XmlNode myNode = GetMyNode(xmlConfiguration);
            XmlDataHelper.WriteString(myNode, "TextBox", SelectedText);
            if (m_ComboBox)
            {
                XmlDataHelper.WriteInt(myNode, "Index", SelectedIndex);
            }
        }
    }
}
