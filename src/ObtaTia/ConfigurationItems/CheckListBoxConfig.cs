/*
 * A configuration item whose popup edit opens a checked list, filled from the first column of a
 * database query. The edit's text holds the checked values joined by ';'. Typing in the edit
 * re-checks the matching list items, and an accepted close of the popup writes the checked items
 * back into the edit. The list reloads when the popup opens, when the display member changes, when
 * the query is set while the item is ticked and the edit is empty, or when a connection
 * notification arrives, but only if the provider, connection string, query or display member
 * differ from the last load. Between BeginInit and EndInit, the value setters and reloads do
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.ConfigurationControls;
using DatabaseHelper = ObtaTia.DocumentLibrary.DatabaseHelper;
namespace ObtaTia.ConfigurationItems
{
	public class CheckListBoxConfig : CheckBoxValueBase, ISupportInitialize
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.PopupContainerEdit popupContainerEdit1;
		private DevExpress.XtraEditors.PopupContainerControl popupContainerControl1;
		private DevExpress.XtraEditors.SimpleButton simpleButton2;
		private DevExpress.XtraEditors.SimpleButton simpleButton1;
		private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl1;

		/// <summary>
		/// Connection settings the query runs against. ReceiveChangeNotification replaces the whole
		/// object, and EndInit blanks its fields at runtime.
		/// </summary>
		private ObtaTia.DocumentLibrary.DatabaseConnectionSettings m_DatabaseConfiguration;
		private string m_Query;
		/// <summary>
		/// These four fields record the provider, connection string, query and display member of
		/// the last load, so CheckCheckListBoxConfig can skip re-querying when none of them
		/// changed.
		/// </summary>
		private string databaseProvider_OLD;
		private string connectionString_OLD;
		private string query_OLD;
		private string displayMember_old;
		private string m_DisplayMember;
		/// <summary>
		/// Starts true. Only BeginInit sets it false, and EndInit sets it back.
		/// </summary>
		private bool initialized = true;

		private const string categoryName = "Configuration ListBox item properties";

		[System.Diagnostics.DebuggerNonUserCode()]
		public CheckListBoxConfig()
		{
			this.InitializeComponent();
			initialized = true;

			// The edit is usable only while the item's checkbox is ticked. The CheckedChanged
			// handler, LoadConfig and Grayed apply the same rule again.
			this.popupContainerEdit1.Enabled = this.ItemCheckBox.Checked;

			m_DatabaseConfiguration = new DatabaseConnectionSettings();
		}

		public string SelectedItems
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				// Collects the value of every checked item into one string, using ';' as the
				// separator through MergeWithSeparator.
				string SelectedItems = string.Empty;
				foreach (CheckedListBoxItem _item in this.checkedListBoxControl1.Items)
				{
					if (_item.CheckState == System.Windows.Forms.CheckState.Checked)
					{
						DatabaseHelper.SqlGenerator.MergeWithSeparator(ref SelectedItems, Convert.ToString(_item.Value), ";");
					}
				}

				return SelectedItems;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				//Checks if the value == null. Othervise there would be a Exceprtion couse method is called .spllit on the variable
				if (value == null)
				{ //value is null
					value = string.Empty; //set value to emtpty 
				}

				// An item is checked when any split part, trimmed and upper-cased, equals its
				// upper-cased value, and unchecked otherwise. For example, "a; B" splits into "a"
				// and " B", which checks items A and B.
				string[] _SelectedItems = value.Split(';');
				// BeginUpdate and EndUpdate batch all the check changes into a single update of
				// the list.
				this.checkedListBoxControl1.Items.BeginUpdate();
				foreach (CheckedListBoxItem _item in this.checkedListBoxControl1.Items)
				{
					foreach (string SelectedLoop in _SelectedItems)
					{
						if (SelectedLoop.Trim().ToUpper().Equals(_item.Value.ToString().ToUpper()))
						{
							_item.CheckState = CheckState.Checked;
							break;
						}
						else
						{
							_item.CheckState = CheckState.Unchecked;
						}
					}
				}

				this.checkedListBoxControl1.Items.EndUpdate();
			}
		}

		[Category(categoryName), Description("")]

		public object SelectedEditValue
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.popupContainerEdit1.EditValue;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				// While initialized is false, values assigned here are ignored.
				if (initialized == false)
				{
					return;
				}
				// The value must be a string or null because of the cast. Text and EditValue are
				// set together so that they stay in step.
				this.popupContainerEdit1.Text = (string)value;
				this.popupContainerEdit1.EditValue = value;
			}
		}

		public CheckedListBoxItemCollection ListBoxItems
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.checkedListBoxControl1.Items;
			}
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		void popupContainerEdit1_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
		{
			// Runs when the popup closes with acceptance: the edit value becomes the ';' list of
			// the checked items.
			e.Value = this.SelectedItems;

		}

		[System.Diagnostics.DebuggerNonUserCode()]
		void popupContainerEdit1_QueryDisplayText(object sender, DevExpress.XtraEditors.Controls.QueryDisplayTextEventArgs e)
		{
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		void popupContainerEdit1_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Opening the popup reloads the list, but only if the connection settings, query or
			// display member changed since the last load.
			CheckCheckListBoxConfig();
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		private void popupContainerEdit1_TextChanged(object sender, System.EventArgs e)
		{
			// Keeps the list's checks in line with what was typed, then tells the other
			// configuration items about the change.
			SelectedItems = popupContainerEdit1.Text;
			this.TriggerChangeNotification();
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		void popupContainerEdit1_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
		{
			// Any close other than an accepted, normal close restores the previous edit value and
			// resets the checks to match it, which discards the changes made in the list.
			if ((e.AcceptValue & (e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Normal)) != true)
			{
				e.Value = SelectedEditValue;
				SelectedItems = (string)e.Value;
			}
		}

		/// <summary>
		/// The sender's parent is the popup container. Its owner edit closes with acceptance, which
		/// raises QueryResultValue.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode()]
		void popupContainerControl_Accept_Button_Clicked(object sender, System.EventArgs e)
		{
			(((System.Windows.Forms.Control)(sender)).Parent as DevExpress.XtraEditors.PopupContainerControl).OwnerEdit.ClosePopup(); ;
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		void popupContainerControl_Cancel_Button_Clicked(object sender, System.EventArgs e)
		{
			(((System.Windows.Forms.Control)(sender)).Parent as DevExpress.XtraEditors.PopupContainerControl).OwnerEdit.CancelPopup();
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		private void ListBoxCheckOneGroup_CheckedChanged(object sender, System.EventArgs e)
		{
			// Toggling the checkbox enables or disables the edit and counts as a change to notify.
			this.popupContainerEdit1.Enabled = this.ItemCheckBox.Checked;
			this.TriggerChangeNotification();
		}

		[Description(""), Category(categoryName)]

		public ObtaTia.DocumentLibrary.DatabaseConnectionSettings DatabaseConfiguration
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return m_DatabaseConfiguration;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				m_DatabaseConfiguration = value;
			}
		}
		[Description(""), Category(categoryName)]

		public string Query
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return m_Query;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.m_Query = value;
				// Setting the query reloads at once only when the item is ticked and the edit is
				// empty. Otherwise the reload waits until the popup opens.
				if (this.ItemCheckBox.Checked == true)
				{
					if (string.IsNullOrEmpty(((string)(popupContainerEdit1.EditValue))) == true)
					{
						CheckCheckListBoxConfig();
					}
				}
			}
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		private void CheckCheckListBoxConfig()
		{
			// When only the provider changed, the stored connection string is blanked so that it
			// no longer matches the current one on a later comparison.
			if (this.DatabaseConfiguration.DatabaseProvider != databaseProvider_OLD && this.DatabaseConfiguration.ConnectionString == connectionString_OLD)
			{
				this.connectionString_OLD = "";
			}

			// initialized is false only between BeginInit and EndInit, so no query runs during that
			// window.
			if (initialized == false)
			{
				return;
			}
			// If any input is missing, the method returns and leaves the list untouched.
			if (string.IsNullOrEmpty(m_DisplayMember))
			{
				return;
			}
			if (string.IsNullOrEmpty(DatabaseConfiguration.DatabaseProvider))
			{
				return;
			}
			if (string.IsNullOrEmpty(DatabaseConfiguration.ConnectionString))
			{
				return;
			}
			if (string.IsNullOrEmpty(this.Query))
			{
				return;
			}
			// The non-short-circuit & evaluates all four comparisons. The method returns only when
			// every one matches the last load.
			if ((displayMember_old == DisplayMember) & (DatabaseConfiguration.DatabaseProvider == databaseProvider_OLD) & (DatabaseConfiguration.ConnectionString == connectionString_OLD) & (Query == query_OLD))
			{
				return;
			}

			using (HourGlass h = new HourGlass())
			{
				DataTable dt = new DatabaseHelper.QueryDataTable(DatabaseConfiguration, this.Query);
				this.checkedListBoxControl1.Items.Clear();
				List<CheckedListBoxItem> _ListBoxItem = new List<CheckedListBoxItem>();
				// EditValue must not be null, which is why the designer starts it as "". Its parts
				// are upper-cased but not trimmed, so " B" does not match an item "B".
				string[] _SelectedItems = this.popupContainerEdit1.EditValue.ToString().Split(';');
				SortedList<string, bool> _SelectedItems_SortedList = new SortedList<string, bool>();

				foreach (string SelectedLoop in _SelectedItems)
				{
					// Duplicate parts just overwrite the same key, so the list works as a set.
					_SelectedItems_SortedList[SelectedLoop.ToUpper()] = true;
				}

				foreach (DataRow dr in dt.Rows)
				{
					// Each row's first column becomes an item value, pre-checked when its
					// upper-cased text is in the set. For example, an edit of "A;C" with rows A, B
					// and C checks A and C.
					_ListBoxItem.Add(new CheckedListBoxItem(dr[0], _SelectedItems_SortedList.ContainsKey(dr[0].ToString().ToUpper())));
				}
				this.checkedListBoxControl1.Items.AddRange(_ListBoxItem.ToArray());

				// The snapshot is recorded only after a full load, so a failed query leaves the
				// old snapshot and the next call retries.
				databaseProvider_OLD = this.DatabaseConfiguration.DatabaseProvider;
				connectionString_OLD = this.DatabaseConfiguration.ConnectionString;
				query_OLD = this.Query;
				displayMember_old = this.DisplayMember;

				TriggerChangeNotification();
			}
		}
		[System.Diagnostics.DebuggerNonUserCode()]
		public override void LoadConfig(System.Xml.XmlNode xmlConfiguration)
		{
			// Nothing is read unless m_bCheckBox is set. When the node is missing, the stored
			// values stay, but Enabled is still synced to the checkbox.
			if (m_bCheckBox)
			{
				System.Xml.XmlNode xmlMyConfiguration = GetMyNode(xmlConfiguration);

				if (xmlMyConfiguration != null)
				{
					this.ItemCheckBox.Checked = XmlDataHelper.ReadBool(xmlMyConfiguration, "CheckBox", false);
					// Defaults are an unticked box and an empty selection. Text is copied from
					// EditValue so that the two match.
					this.popupContainerEdit1.EditValue = XmlDataHelper.ReadString(xmlMyConfiguration, "TextBox", string.Empty);
					this.popupContainerEdit1.Text = (string)this.popupContainerEdit1.EditValue;
				}

				this.popupContainerEdit1.Enabled = this.ItemCheckBox.Checked;
			}
		}
		[System.Diagnostics.DebuggerNonUserCode()]
		public override void SaveConfig(System.Xml.XmlNode xmlConfiguration)
		{

			if (m_bCheckBox)
			{
				System.Xml.XmlNode xmlMyConfiguration = GetCreateMyNode(xmlConfiguration);

				XmlDataHelper.WriteBool(xmlMyConfiguration, "CheckBox", this.ItemCheckBox.Checked);
				// Saves the edit value in the same ';' form that LoadConfig reads back.
				XmlDataHelper.WriteString(xmlMyConfiguration, "TextBox", (string)(this.popupContainerEdit1.EditValue));
			}
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		public override void ReceiveChangeNotification(string SourceItem, ConfigurationControl configControl, object param)
		{
			// Only notifications from SqlGenerator's source type that carry a
			// DatabaseConnectionSettings replace the connection and trigger a reload. All other
			// notifications are ignored.
			if (SourceItem == DatabaseHelper.SqlGenerator.ChangeNotificationSourceTypeName)
			{
				DatabaseConnectionSettings par = param as DatabaseConnectionSettings;
				if (par != null)
				{
					this.m_DatabaseConfiguration = par;
					CheckCheckListBoxConfig();
				}
			}
		}

		public override bool Grayed
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return base.Grayed;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				// A grayed item disables the edit. An unticked item keeps it disabled whatever the
				// value is.
				this.popupContainerEdit1.Enabled = this.ItemCheckBox.Checked == true ? !value : false;
				base.Grayed = value;
			}
		}

		[Category(categoryName), Description("")]
		public string DisplayMember
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return m_DisplayMember;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				// Empty or unchanged values are ignored, so the display member can never be
				// cleared once set.
				if (string.IsNullOrEmpty(value))
				{
					return;
				}
				if (m_DisplayMember == value)
				{
					return;
				}

				m_DisplayMember = value;
				CheckCheckListBoxConfig();
			}
		}

		public override int ComboBoxPosition
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.popupContainerEdit1.Left;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				// Moves the left edge and keeps the right edge fixed. For example, Right 321 and
				// value 120 give a width of 201, and the popup container gets the same left and
				// width.
				int width = this.popupContainerEdit1.Right - value;
				this.popupContainerEdit1.Left = value;
				this.popupContainerEdit1.Width = width;
				this.popupContainerControl1.Left = value;
				this.popupContainerControl1.Width = width;
			}
		}

		public override bool ComboBox
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return m_ComboBox;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				m_ComboBox = value;
				// The popup edit is shown only in combo-box mode.
				this.popupContainerEdit1.Visible = m_ComboBox;
			}
		}

		public override string ValueTip
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return this.popupContainerEdit1.ToolTip;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				this.popupContainerEdit1.ToolTip = value;
			}
		}

		public override string ParentDisplayName
		{
			[System.Diagnostics.DebuggerNonUserCode()]
			get
			{
				return base.ParentDisplayName;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				base.ParentDisplayName = value;
				// The parent's display name also becomes the title of the edit's tooltip.
				this.popupContainerEdit1.ToolTipTitle = value;
			}
		}

		[Category(categoryName), XmlIgnore, Description("")]

		public string SelectedText
		{
			get
			{
				return this.popupContainerEdit1.Text;
			}
			[System.Diagnostics.DebuggerNonUserCode()]
			set
			{
				// Ignored during initialization, just like SelectedEditValue.
				if (initialized == false)
				{
					return;
				}
				this.popupContainerEdit1.Text = value;
				this.popupContainerEdit1.EditValue = value;
			}
		}

		void ISupportInitialize.BeginInit()
		{
			// Suppresses value setters and reloads until EndInit.
			initialized = false;
		}

		void ISupportInitialize.EndInit()
		{
			// In design mode the list loads at once. At runtime the connection and query are
			// blanked, so nothing loads until they are set again.
			initialized = true;
			if (this.DesignMode)
			{
				CheckCheckListBoxConfig();
			}
			else
			{
				this.DatabaseConfiguration.ConnectionString = string.Empty;
				this.DatabaseConfiguration.DatabaseProvider = string.Empty;
				this.Query = string.Empty;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's component container, if one was created, before the base
			// class cleanup.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. The OK and Cancel buttons close or cancel the popup. The list checks
		/// an item on click, sorts ascending, and starts with two items that the first load clears.
		/// </summary>
		private void InitializeComponent()
		{
			this.popupContainerEdit1 = new DevExpress.XtraEditors.PopupContainerEdit();
			this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
			this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
			this.checkedListBoxControl1 = new DevExpress.XtraEditors.CheckedListBoxControl();
			((System.ComponentModel.ISupportInitialize)(this.ItemCheckBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
			this.popupContainerControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl1)).BeginInit();
			this.SuspendLayout();
			//
			//ItemCheckBox
			//
			this.ItemCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.ItemCheckBox.Size = new System.Drawing.Size(173, 19);
			this.ItemCheckBox.CheckedChanged += new System.EventHandler(this.ListBoxCheckOneGroup_CheckedChanged);
			//
			//popupContainerEdit1
			//
			this.popupContainerEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.popupContainerEdit1.EditValue = "";
			this.popupContainerEdit1.Location = new System.Drawing.Point(106, 5);
			this.popupContainerEdit1.Name = "popupContainerEdit1";
			this.popupContainerEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
			this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
			this.popupContainerEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.popupContainerEdit1.Size = new System.Drawing.Size(215, 20);
			this.popupContainerEdit1.TabIndex = 7;
			this.popupContainerEdit1.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.popupContainerEdit1_QueryResultValue);
			this.popupContainerEdit1.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.popupContainerEdit1_CloseUp);
			this.popupContainerEdit1.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.popupContainerEdit1_QueryDisplayText);
			this.popupContainerEdit1.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popupContainerEdit1_QueryPopUp);
			this.popupContainerEdit1.TextChanged += new System.EventHandler(this.popupContainerEdit1_TextChanged);
			//
			//popupContainerControl1
			//
			this.popupContainerControl1.Controls.Add(this.simpleButton2);
			this.popupContainerControl1.Controls.Add(this.simpleButton1);
			this.popupContainerControl1.Controls.Add(this.checkedListBoxControl1);
			this.popupContainerControl1.Location = new System.Drawing.Point(106, 32);
			this.popupContainerControl1.Name = "popupContainerControl1";
			this.popupContainerControl1.Size = new System.Drawing.Size(215, 165);
			this.popupContainerControl1.TabIndex = 8;
			//
			//simpleButton2
			//
			this.simpleButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButton2.Location = new System.Drawing.Point(56, 139);
			this.simpleButton2.Name = "simpleButton2";
			this.simpleButton2.Size = new System.Drawing.Size(75, 23);
			this.simpleButton2.TabIndex = 2;
			this.simpleButton2.Text = "OK";
			this.simpleButton2.Click += new System.EventHandler(this.popupContainerControl_Accept_Button_Clicked);
			//
			//simpleButton1
			//
			this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButton1.Location = new System.Drawing.Point(137, 139);
			this.simpleButton1.Name = "simpleButton1";
			this.simpleButton1.Size = new System.Drawing.Size(75, 23);
			this.simpleButton1.TabIndex = 1;
			this.simpleButton1.Text = "Cancel";
			this.simpleButton1.Click += new System.EventHandler(this.popupContainerControl_Cancel_Button_Clicked);
			//
			//checkedListBoxControl1
			//
			this.checkedListBoxControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.checkedListBoxControl1.CheckOnClick = true;
			this.checkedListBoxControl1.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnHotTrackEx;
			this.checkedListBoxControl1.Items.AddRange(new DevExpress.XtraEditors.Controls.CheckedListBoxItem[] { new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Item1"), new DevExpress.XtraEditors.Controls.CheckedListBoxItem("Item2") });
			this.checkedListBoxControl1.Location = new System.Drawing.Point(3, 3);
			this.checkedListBoxControl1.MultiColumn = true;
			this.checkedListBoxControl1.Name = "checkedListBoxControl1";
			this.checkedListBoxControl1.Size = new System.Drawing.Size(209, 130);
			this.checkedListBoxControl1.SortOrder = System.Windows.Forms.SortOrder.Ascending;
			this.checkedListBoxControl1.TabIndex = 0;
			//
			//CheckListBoxConfig
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.Controls.Add(this.popupContainerControl1);
			this.Controls.Add(this.popupContainerEdit1);
			this.Name = "CheckListBoxConfig";
			this.Controls.SetChildIndex(this.ItemCheckBox, 0);
			this.Controls.SetChildIndex(this.ItemLabel, 0);
			this.Controls.SetChildIndex(this.popupContainerEdit1, 0);
			this.Controls.SetChildIndex(this.popupContainerControl1, 0);
			((System.ComponentModel.ISupportInitialize)(this.ItemCheckBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
			this.popupContainerControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

	}
}
