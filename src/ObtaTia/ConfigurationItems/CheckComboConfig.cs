using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.ConfigurationControls;
using ObtaTia.DocumentLibrary.DatabaseHelper;

namespace ObtaTia.ConfigurationItems
{
    /// <summary>
    /// A checked value chosen from a list or typed, or, with ComboBox off, typed in a text box.
    /// The list is given by the page, or read from the database: the rows of Query on
    /// DatabaseConfiguration, each showing its DisplayMember column (the first column when there
    /// is none) and standing for the value of its first column. The item keeps its check under
    /// "CheckBox", its text under "TextBox" and, with a list, the chosen index under "Index".
    /// </summary>
    public class CheckComboConfig : CheckBoxConfigBase, ISupportInitialize
    {
        /// <summary>
        /// Works on the rows read from the database before they fill the list.
        /// </summary>
        public delegate void PostProcessingRoutine(DataTable table);

        private ComboBoxEdit comboBox;
        private TextEdit textBox;
        private DatabaseConnectionSettings m_DatabaseConfiguration = new DatabaseConnectionSettings();
        private string m_Query;
        private string m_DisplayMember;
        private string[] m_IdValue;
        private bool m_ComboBoxItemsSorted;
        private string m_ComboBoxSubstringChar;
        private bool m_ComboBoxSubstringItems;
        private bool m_ComboBoxSubstringLeftRemove;
        private PostProcessingRoutine m_PostProcessData;
        private List<string> m_InternalValues = new List<string>();
        private bool m_Initializing;

        public CheckComboConfig()
        {
            comboBox = new ComboBoxEdit();
            comboBox.Name = "comboBox";
            comboBox.EditValueChanged += new EventHandler(OnValueChanged);
            textBox = new TextEdit();
            textBox.Name = "textBox";
            textBox.EditValueChanged += new EventHandler(OnValueChanged);
            Controls.Add(comboBox);
            Controls.Add(textBox);
            ItemCheckBox.CheckedChanged += new EventHandler(OnCheckedChanged);
            ComboBox = m_ComboBox;
        }

        /// <summary>
        /// The editor of the value: the list or the text box.
        /// </summary>
        private TextEdit ActiveEdit
        {
            get { return m_ComboBox ? comboBox : textBox; }
        }

        private void LayoutEditor(TextEdit edit)
        {
            edit.Location = new System.Drawing.Point(ComboBoxPosition, 5);
            edit.Width = Math.Max(ClientSize.Width - ComboBoxPosition - 3, 20);
        }

        protected override void EnableEditors()
        {
            comboBox.Enabled = textBox.Enabled = Checked && !Grayed;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (textBox != null)
            {
                LayoutEditor(comboBox);
                LayoutEditor(textBox);
            }
        }

        private void OnCheckedChanged(object sender, EventArgs e)
        {
            EnableEditors();
            TriggerChangeNotification();
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            TriggerChangeNotification();
        }

        /// <summary>
        /// True for a list, false for a text box.
        /// </summary>
        public override bool ComboBox
        {
            get { return m_ComboBox; }
            set
            {
                object current = ActiveEdit.EditValue;
                m_ComboBox = value;
                comboBox.Visible = m_ComboBox;
                textBox.Visible = !m_ComboBox;
                ActiveEdit.EditValue = current;
                LayoutEditor(ActiveEdit);
                EnableEditors();
            }
        }

        public override int ComboBoxPosition
        {
            get { return base.ComboBoxPosition; }
            set
            {
                base.ComboBoxPosition = value;
                LayoutEditor(comboBox);
                LayoutEditor(textBox);
            }
        }

        public override string ValueTip
        {
            get { return comboBox.ToolTip; }
            set { comboBox.ToolTip = textBox.ToolTip = value; }
        }

        public override string ParentDisplayName
        {
            get { return base.ParentDisplayName; }
            set
            {
                base.ParentDisplayName = value;
                comboBox.ToolTipTitle = textBox.ToolTipTitle = value;
            }
        }

        public ComboBoxItemCollection ComboBoxItems
        {
            get { return comboBox.Properties.Items; }
        }

        /// <summary>
        /// True to sort the texts read from the database.
        /// </summary>
        public bool ComboBoxItemsSorted
        {
            get { return m_ComboBoxItemsSorted; }
            set { m_ComboBoxItemsSorted = value; }
        }

        /// <summary>
        /// With ComboBoxSubstringItems, each text read from the database is cut at the first
        /// ComboBoxSubstringChar: ComboBoxSubstringLeftRemove keeps what follows it, otherwise
        /// what stands before it is kept.
        /// </summary>
        public string ComboBoxSubstringChar
        {
            get { return m_ComboBoxSubstringChar; }
            set { m_ComboBoxSubstringChar = value; }
        }

        public bool ComboBoxSubstringItems
        {
            get { return m_ComboBoxSubstringItems; }
            set { m_ComboBoxSubstringItems = value; }
        }

        public bool ComboBoxSubstringLeftRemove
        {
            get { return m_ComboBoxSubstringLeftRemove; }
            set { m_ComboBoxSubstringLeftRemove = value; }
        }

        /// <summary>
        /// Texts shown for the numbers read from the database: a number n shows IdValue[n].
        /// </summary>
        public string[] IdValue
        {
            get { return m_IdValue; }
            set { m_IdValue = value; }
        }

        public PostProcessingRoutine PostProcessData
        {
            get { return m_PostProcessData; }
            set { m_PostProcessData = value; }
        }

        public DatabaseConnectionSettings DatabaseConfiguration
        {
            get { return m_DatabaseConfiguration; }
            set
            {
                m_DatabaseConfiguration = value;
                LoadList();
            }
        }

        public string Query
        {
            get { return m_Query; }
            set
            {
                if (m_Query != value)
                {
                    m_Query = value;
                    LoadList();
                }
            }
        }

        /// <summary>
        /// The column of the query whose texts the list shows.
        /// </summary>
        public string DisplayMember
        {
            get { return m_DisplayMember; }
            set { m_DisplayMember = value; }
        }

        /// <summary>
        /// The index of the chosen value in the list; -1 when none is chosen or there is no list.
        /// </summary>
        public int SelectedIndex
        {
            get { return m_ComboBox ? comboBox.SelectedIndex : -1; }
            set { comboBox.SelectedIndex = value; }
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
            get { return comboBox.Properties.TextEditStyle == TextEditStyles.DisableTextEditor; }
            set { comboBox.Properties.TextEditStyle = value ? TextEditStyles.DisableTextEditor : TextEditStyles.Standard; }
        }

        /// <summary>
        /// The value the item gives: with UseInternalValue, the first column behind the chosen
        /// text, otherwise the text.
        /// </summary>
        private string Value
        {
            get
            {
                int index = SelectedIndex;
                return m_UseInternalValue && index >= 0 && index < m_InternalValues.Count ? m_InternalValues[index] : SelectedText;
            }
            set
            {
                int index = m_UseInternalValue ? m_InternalValues.IndexOf(value) : -1;
                if (m_ComboBox && index >= 0 && index < ComboBoxItems.Count)
                {
                    SelectedIndex = index;
                }
                else
                {
                    SelectedText = value;
                }
            }
        }

        private string ItemText(DataRow row, int column)
        {
            string text = Convert.ToString(row[column]);
            int id;
            if (m_IdValue != null && int.TryParse(text, out id) && id >= 0 && id < m_IdValue.Length)
            {
                text = m_IdValue[id];
            }
            if (m_ComboBoxSubstringItems && !string.IsNullOrEmpty(m_ComboBoxSubstringChar))
            {
                int position = text.IndexOf(m_ComboBoxSubstringChar, StringComparison.Ordinal);
                if (position >= 0)
                {
                    text = m_ComboBoxSubstringLeftRemove ? text.Substring(position + m_ComboBoxSubstringChar.Length) : text.Substring(0, position);
                }
            }
            return text;
        }

        /// <summary>
        /// Fills the list from the rows of the query, once the database and the query are known.
        /// When the database cannot be read the list keeps its items.
        /// </summary>
        private void LoadList()
        {
            if (m_Initializing || m_DatabaseConfiguration == null || string.IsNullOrEmpty(m_DatabaseConfiguration.DatabaseProvider)
                || string.IsNullOrEmpty(m_DatabaseConfiguration.ConnectionString) || string.IsNullOrEmpty(m_Query))
            {
                return;
            }

            DataTable table;
            try
            {
                table = new QueryDataTable(m_DatabaseConfiguration, m_Query);
            }
            catch (Exception)
            {
                return;
            }
            if (m_PostProcessData != null)
            {
                m_PostProcessData(table);
            }

            int column = !string.IsNullOrEmpty(m_DisplayMember) && table.Columns.Contains(m_DisplayMember) ? table.Columns.IndexOf(m_DisplayMember) : 0;
            List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();
            foreach (DataRow row in table.Rows)
            {
                items.Add(new KeyValuePair<string, string>(ItemText(row, column), Convert.ToString(row[0])));
            }
            if (m_ComboBoxItemsSorted)
            {
                items.Sort(delegate(KeyValuePair<string, string> a, KeyValuePair<string, string> b) { return string.Compare(a.Key, b.Key, StringComparison.CurrentCulture); });
            }

            string value = Value;
            m_InternalValues.Clear();
            ComboBoxItems.BeginUpdate();
            ComboBoxItems.Clear();
            foreach (KeyValuePair<string, string> item in items)
            {
                ComboBoxItems.Add(item.Key);
                m_InternalValues.Add(item.Value);
            }
            ComboBoxItems.EndUpdate();
            Value = value;
        }

        public override void ReceiveChangeNotification(string SourceItem, ConfigurationControl configControl, object param)
        {
            DatabaseConnectionSettings settings = param as DatabaseConnectionSettings;
            if (SourceItem == SqlGenerator.ChangeNotificationSourceTypeName && settings != null)
            {
                DatabaseConfiguration = settings;
            }
        }

        public override void LoadConfig(XmlNode xmlConfiguration)
        {
            XmlNode myNode = GetMyNode(xmlConfiguration);
            if (myNode != null)
            {
                Checked = XmlDataHelper.ReadBool(myNode, "CheckBox", Checked);
                int index = XmlDataHelper.ReadInt(myNode, "Index", -1);
                if (m_ComboBox && index >= 0 && index < ComboBoxItems.Count)
                {
                    SelectedIndex = index;
                }
                else
                {
                    Value = XmlDataHelper.ReadString(myNode, "TextBox", Value);
                }
            }
        }

        public override void SaveConfig(XmlNode xmlConfiguration)
        {
            XmlNode myNode = GetCreateMyNode(xmlConfiguration);
            XmlDataHelper.WriteBool(myNode, "CheckBox", Checked);
            XmlDataHelper.WriteString(myNode, "TextBox", Value);
            if (m_ComboBox)
            {
                XmlDataHelper.WriteInt(myNode, "Index", SelectedIndex);
            }
        }

        void ISupportInitialize.BeginInit()
        {
            m_Initializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            m_Initializing = false;
            LoadList();
        }
    }
}
