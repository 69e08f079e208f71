/*
 * Builds the configuration panel for a session-history event report. It offers checkable combos
 * for organization group, user account group, user, published version and event document version,
 * plus a time threshold editor. UpdateQueries turns the combo selections into local conditions and
 * queries through base-class helpers. SaveConfig and LoadConfig store the threshold as a tick
 * count in this section's XML node. The threshold checkbox controls whether the time editor is
 * enabled, both on Load and whenever it changes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.ConfigurationControls;
using ObtaTia.ConfigurationItems;
using EventReports;
using Licensing;

namespace ObtaTia.EventReportLibrary.ConfigurationSections
{
    public class SessionHistorySection : EventReportSectionBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer;
        private CheckComboConfig publishedVersionCombo;
        private CheckComboConfig userCombo;
        private CheckComboConfig userAccountGroupCombo;
        private CheckComboConfig eventDocumentVersionCombo;
        private CheckBoxConfig groupOptionCheckBox4;
        private CheckBoxConfig groupOptionCheckBox3;
        private CheckBoxConfig additionalOptionCheckBox;
        private CheckComboConfig organizationGroupCombo;
        private DevExpress.XtraEditors.TimeEdit timeThresholdEdit;
        private CheckBoxConfig timeThresholdCheckBox;
        private DevExpress.XtraEditors.GroupControl optionsGroup;
        private CheckBoxConfig groupOptionCheckBox2;
        private CheckBoxConfig groupOptionCheckBox1;

        public SessionHistorySection()
        {
            InitializeComponent();
            // This must run after InitializeComponent, which sets IdValue to null and would
            // otherwise overwrite it.
            eventDocumentVersionCombo.IdValue = EventReportColumns.NumberedLabels;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SessionHistorySection));
            DatabaseConnectionSettings organizationGroupSettings = new DatabaseConnectionSettings();
            DatabaseConnectionSettings publishedVersionSettings = new DatabaseConnectionSettings();
            DatabaseConnectionSettings userSettings = new DatabaseConnectionSettings();
            DatabaseConnectionSettings eventDocumentVersionSettings = new DatabaseConnectionSettings();
            DatabaseConnectionSettings userAccountGroupSettings = new DatabaseConnectionSettings();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.optionsGroup = new DevExpress.XtraEditors.GroupControl();
            this.groupOptionCheckBox1 = new CheckBoxConfig();
            this.groupOptionCheckBox2 = new CheckBoxConfig();
            this.groupOptionCheckBox3 = new CheckBoxConfig();
            this.groupOptionCheckBox4 = new CheckBoxConfig();
            this.timeThresholdEdit = new DevExpress.XtraEditors.TimeEdit();
            this.timeThresholdCheckBox = new CheckBoxConfig();
            this.organizationGroupCombo = new CheckComboConfig();
            this.publishedVersionCombo = new CheckComboConfig();
            this.additionalOptionCheckBox = new CheckBoxConfig();
            this.userCombo = new CheckComboConfig();
            this.eventDocumentVersionCombo = new CheckComboConfig();
            this.userAccountGroupCombo = new CheckComboConfig();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionsGroup)).BeginInit();
            this.optionsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.timeThresholdEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.organizationGroupCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.publishedVersionCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventDocumentVersionCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userAccountGroupCombo)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            resources.ApplyResources(this.splitContainer, NativeLoader.DecryptString(85142));
            this.splitContainer.Name = NativeLoader.DecryptString(85176);
            this.splitContainer.Panel1.Controls.Add(this.optionsGroup);
            this.splitContainer.Panel1.Controls.Add(this.timeThresholdEdit);
            this.splitContainer.Panel1.Controls.Add(this.timeThresholdCheckBox);
            this.splitContainer.Panel2.Controls.Add(this.organizationGroupCombo);
            this.splitContainer.Panel2.Controls.Add(this.publishedVersionCombo);
            this.splitContainer.Panel2.Controls.Add(this.additionalOptionCheckBox);
            this.splitContainer.Panel2.Controls.Add(this.userCombo);
            this.splitContainer.Panel2.Controls.Add(this.eventDocumentVersionCombo);
            this.splitContainer.Panel2.Controls.Add(this.userAccountGroupCombo);
            // 
            // optionsGroup
            // 
            resources.ApplyResources(this.optionsGroup, NativeLoader.DecryptString(85210));
            this.optionsGroup.Controls.Add(this.groupOptionCheckBox1);
            this.optionsGroup.Controls.Add(this.groupOptionCheckBox2);
            this.optionsGroup.Controls.Add(this.groupOptionCheckBox3);
            this.optionsGroup.Controls.Add(this.groupOptionCheckBox4);
            this.optionsGroup.Name = NativeLoader.DecryptString(85240);
            // 
            // groupOptionCheckBox1
            // 
            resources.ApplyResources(this.groupOptionCheckBox1, NativeLoader.DecryptString(85270));
            this.groupOptionCheckBox1.CheckBox = true;
            this.groupOptionCheckBox1.Checked = true;
            this.groupOptionCheckBox1.Grayed = false;
            this.groupOptionCheckBox1.MaximumSize = new System.Drawing.Size(500, 200);
            this.groupOptionCheckBox1.Name = NativeLoader.DecryptString(85296);
            this.groupOptionCheckBox1.ParentDisplayName = null;
            this.groupOptionCheckBox1.ReceiveNotifications = false;
            this.groupOptionCheckBox1.SendNotifications = false;
            // 
            // groupOptionCheckBox2
            // 
            resources.ApplyResources(this.groupOptionCheckBox2, NativeLoader.DecryptString(85322));
            this.groupOptionCheckBox2.CheckBox = true;
            this.groupOptionCheckBox2.Checked = true;
            this.groupOptionCheckBox2.Grayed = false;
            this.groupOptionCheckBox2.MaximumSize = new System.Drawing.Size(500, 200);
            this.groupOptionCheckBox2.Name = NativeLoader.DecryptString(85348);
            this.groupOptionCheckBox2.ParentDisplayName = null;
            this.groupOptionCheckBox2.ReceiveNotifications = false;
            this.groupOptionCheckBox2.SendNotifications = false;
            // 
            // groupOptionCheckBox3
            // 
            this.groupOptionCheckBox3.CheckBox = true;
            resources.ApplyResources(this.groupOptionCheckBox3, NativeLoader.DecryptString(85374));
            this.groupOptionCheckBox3.Checked = true;
            this.groupOptionCheckBox3.Grayed = false;
            this.groupOptionCheckBox3.MaximumSize = new System.Drawing.Size(500, 200);
            this.groupOptionCheckBox3.Name = NativeLoader.DecryptString(85414);
            this.groupOptionCheckBox3.ParentDisplayName = null;
            this.groupOptionCheckBox3.ReceiveNotifications = false;
            this.groupOptionCheckBox3.SendNotifications = false;
            // 
            // groupOptionCheckBox4
            // 
            this.groupOptionCheckBox4.CheckBox = true;
            resources.ApplyResources(this.groupOptionCheckBox4, NativeLoader.DecryptString(85454));
            this.groupOptionCheckBox4.Checked = true;
            this.groupOptionCheckBox4.Grayed = false;
            this.groupOptionCheckBox4.MaximumSize = new System.Drawing.Size(500, 200);
            this.groupOptionCheckBox4.Name = NativeLoader.DecryptString(85494);
            this.groupOptionCheckBox4.ParentDisplayName = null;
            this.groupOptionCheckBox4.ReceiveNotifications = false;
            this.groupOptionCheckBox4.SendNotifications = false;
            // 
            // timeThresholdEdit
            // 
            resources.ApplyResources(this.timeThresholdEdit, NativeLoader.DecryptString(85534));
            this.timeThresholdEdit.Name = NativeLoader.DecryptString(85560);
            this.timeThresholdEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeThresholdEdit.Properties.Mask.EditMask = resources.GetString(NativeLoader.DecryptString(85586));
            // 
            // timeThresholdCheckBox
            // 
            this.timeThresholdCheckBox.CheckBox = true;
            resources.ApplyResources(this.timeThresholdCheckBox, NativeLoader.DecryptString(85662));
            this.timeThresholdCheckBox.Checked = false;
            this.timeThresholdCheckBox.Grayed = false;
            this.timeThresholdCheckBox.MaximumSize = new System.Drawing.Size(500, 200);
            this.timeThresholdCheckBox.Name = NativeLoader.DecryptString(85690);
            this.timeThresholdCheckBox.ParentDisplayName = null;
            this.timeThresholdCheckBox.ReceiveNotifications = false;
            this.timeThresholdCheckBox.SendNotifications = false;
            this.timeThresholdCheckBox.OnChanged += new System.EventHandler(this.timeThresholdCheckBox_OnChanged);
            // 
            // organizationGroupCombo
            // 
            resources.ApplyResources(this.organizationGroupCombo, NativeLoader.DecryptString(85718));
            this.organizationGroupCombo.CheckBox = true;
            this.organizationGroupCombo.Checked = false;
            this.organizationGroupCombo.ComboBox = true;
            this.organizationGroupCombo.ComboBoxItemsSorted = false;
            this.organizationGroupCombo.ComboBoxSubstringChar = NativeLoader.DecryptString(85738);
            this.organizationGroupCombo.ComboBoxSubstringItems = false;
            this.organizationGroupCombo.ComboBoxSubstringLeftRemove = true;
            organizationGroupSettings.ConnectionString = null;
            organizationGroupSettings.DatabaseProvider = null;
            this.organizationGroupCombo.DatabaseConfiguration = organizationGroupSettings;
            this.organizationGroupCombo.DisplayMember = NativeLoader.DecryptString(85744);
            this.organizationGroupCombo.Grayed = false;
            this.organizationGroupCombo.IdValue = null;
            this.organizationGroupCombo.MaximumSize = new System.Drawing.Size(500, 200);
            this.organizationGroupCombo.Name = NativeLoader.DecryptString(85760);
            this.organizationGroupCombo.ParentDisplayName = null;
            this.organizationGroupCombo.Query = null;
            this.organizationGroupCombo.ReceiveNotifications = true;
            this.organizationGroupCombo.SelectedIndex = -1;
            this.organizationGroupCombo.SelectedText = "";
            this.organizationGroupCombo.SendNotifications = true;
            this.organizationGroupCombo.TextEditDisabled = false;
            this.organizationGroupCombo.UseInternalValue = false;
            // 
            // publishedVersionCombo
            // 
            resources.ApplyResources(this.publishedVersionCombo, NativeLoader.DecryptString(85780));
            this.publishedVersionCombo.CheckBox = true;
            this.publishedVersionCombo.Checked = false;
            this.publishedVersionCombo.ComboBox = true;
            this.publishedVersionCombo.ComboBoxItemsSorted = false;
            this.publishedVersionCombo.ComboBoxSubstringChar = NativeLoader.DecryptString(85806);
            this.publishedVersionCombo.ComboBoxSubstringItems = false;
            this.publishedVersionCombo.ComboBoxSubstringLeftRemove = true;
            publishedVersionSettings.ConnectionString = null;
            publishedVersionSettings.DatabaseProvider = null;
            this.publishedVersionCombo.DatabaseConfiguration = publishedVersionSettings;
            this.publishedVersionCombo.DisplayMember = NativeLoader.DecryptString(85812);
            this.publishedVersionCombo.Grayed = false;
            this.publishedVersionCombo.IdValue = null;
            this.publishedVersionCombo.MaximumSize = new System.Drawing.Size(500, 200);
            this.publishedVersionCombo.Name = NativeLoader.DecryptString(85828);
            this.publishedVersionCombo.ParentDisplayName = null;
            this.publishedVersionCombo.Query = null;
            this.publishedVersionCombo.ReceiveNotifications = true;
            this.publishedVersionCombo.SelectedIndex = -1;
            this.publishedVersionCombo.SelectedText = "";
            this.publishedVersionCombo.SendNotifications = true;
            this.publishedVersionCombo.TextEditDisabled = false;
            this.publishedVersionCombo.UseInternalValue = false;
            // 
            // additionalOptionCheckBox
            // 
            this.additionalOptionCheckBox.CheckBox = true;
            resources.ApplyResources(this.additionalOptionCheckBox, NativeLoader.DecryptString(85854));
            this.additionalOptionCheckBox.Checked = false;
            this.additionalOptionCheckBox.Grayed = false;
            this.additionalOptionCheckBox.MaximumSize = new System.Drawing.Size(500, 200);
            this.additionalOptionCheckBox.Name = NativeLoader.DecryptString(85888);
            this.additionalOptionCheckBox.ParentDisplayName = null;
            this.additionalOptionCheckBox.ReceiveNotifications = false;
            this.additionalOptionCheckBox.SendNotifications = false;
            // 
            // userCombo
            // 
            resources.ApplyResources(this.userCombo, NativeLoader.DecryptString(85922));
            this.userCombo.CheckBox = true;
            this.userCombo.Checked = false;
            this.userCombo.ComboBox = true;
            this.userCombo.ComboBoxItemsSorted = false;
            this.userCombo.ComboBoxSubstringChar = NativeLoader.DecryptString(85946);
            this.userCombo.ComboBoxSubstringItems = false;
            this.userCombo.ComboBoxSubstringLeftRemove = true;
            userSettings.ConnectionString = null;
            userSettings.DatabaseProvider = null;
            this.userCombo.DatabaseConfiguration = userSettings;
            this.userCombo.DisplayMember = NativeLoader.DecryptString(85952);
            this.userCombo.Grayed = false;
            this.userCombo.IdValue = null;
            this.userCombo.MaximumSize = new System.Drawing.Size(500, 200);
            this.userCombo.Name = NativeLoader.DecryptString(85972);
            this.userCombo.ParentDisplayName = null;
            this.userCombo.Query = null;
            this.userCombo.ReceiveNotifications = true;
            this.userCombo.SelectedIndex = -1;
            this.userCombo.SelectedText = "";
            this.userCombo.SendNotifications = true;
            this.userCombo.TextEditDisabled = false;
            this.userCombo.UseInternalValue = false;
            // 
            // eventDocumentVersionCombo
            // 
            resources.ApplyResources(this.eventDocumentVersionCombo, NativeLoader.DecryptString(85996));
            this.eventDocumentVersionCombo.CheckBox = true;
            this.eventDocumentVersionCombo.Checked = false;
            this.eventDocumentVersionCombo.ComboBox = true;
            this.eventDocumentVersionCombo.ComboBoxItemsSorted = false;
            this.eventDocumentVersionCombo.ComboBoxSubstringChar = NativeLoader.DecryptString(86022);
            this.eventDocumentVersionCombo.ComboBoxSubstringItems = false;
            this.eventDocumentVersionCombo.ComboBoxSubstringLeftRemove = true;
            eventDocumentVersionSettings.ConnectionString = null;
            eventDocumentVersionSettings.DatabaseProvider = null;
            this.eventDocumentVersionCombo.DatabaseConfiguration = eventDocumentVersionSettings;
            this.eventDocumentVersionCombo.DisplayMember = NativeLoader.DecryptString(86028);
            this.eventDocumentVersionCombo.Grayed = false;
            this.eventDocumentVersionCombo.IdValue = null;
            this.eventDocumentVersionCombo.MaximumSize = new System.Drawing.Size(500, 200);
            this.eventDocumentVersionCombo.Name = NativeLoader.DecryptString(86044);
            this.eventDocumentVersionCombo.ParentDisplayName = null;
            this.eventDocumentVersionCombo.Query = null;
            this.eventDocumentVersionCombo.ReceiveNotifications = true;
            this.eventDocumentVersionCombo.SelectedIndex = -1;
            this.eventDocumentVersionCombo.SelectedText = "";
            this.eventDocumentVersionCombo.SendNotifications = true;
            this.eventDocumentVersionCombo.TextEditDisabled = false;
            this.eventDocumentVersionCombo.UseInternalValue = false;
            // 
            // userAccountGroupCombo
            // 
            resources.ApplyResources(this.userAccountGroupCombo, NativeLoader.DecryptString(86070));
            this.userAccountGroupCombo.CheckBox = true;
            this.userAccountGroupCombo.Checked = false;
            this.userAccountGroupCombo.ComboBox = true;
            this.userAccountGroupCombo.ComboBoxItemsSorted = false;
            this.userAccountGroupCombo.ComboBoxSubstringChar = NativeLoader.DecryptString(86094);
            this.userAccountGroupCombo.ComboBoxSubstringItems = false;
            this.userAccountGroupCombo.ComboBoxSubstringLeftRemove = true;
            userAccountGroupSettings.ConnectionString = null;
            userAccountGroupSettings.DatabaseProvider = null;
            this.userAccountGroupCombo.DatabaseConfiguration = userAccountGroupSettings;
            this.userAccountGroupCombo.DisplayMember = NativeLoader.DecryptString(86100);
            this.userAccountGroupCombo.Grayed = false;
            this.userAccountGroupCombo.IdValue = null;
            this.userAccountGroupCombo.MaximumSize = new System.Drawing.Size(500, 200);
            this.userAccountGroupCombo.Name = NativeLoader.DecryptString(86116);
            this.userAccountGroupCombo.ParentDisplayName = null;
            this.userAccountGroupCombo.Query = null;
            this.userAccountGroupCombo.ReceiveNotifications = true;
            this.userAccountGroupCombo.SelectedIndex = -1;
            this.userAccountGroupCombo.SelectedText = "";
            this.userAccountGroupCombo.SendNotifications = true;
            this.userAccountGroupCombo.TextEditDisabled = false;
            this.userAccountGroupCombo.UseInternalValue = false;
            // 
            // SessionHistorySection
            // 
            resources.ApplyResources(this, NativeLoader.DecryptString(86140));
            this.Controls.Add(this.splitContainer);
            this.Name = NativeLoader.DecryptString(86154);
            this.ReceiveNotifications = true;
            this.Load += new System.EventHandler(this.SessionHistory_Load);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optionsGroup)).EndInit();
            this.optionsGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.timeThresholdEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.organizationGroupCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.publishedVersionCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventDocumentVersionCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userAccountGroupCombo)).EndInit();
            this.ResumeLayout(false);
        }

        protected override void UpdateQueries()
        {
            ResetLocalConditions();
            // Three condition entries are registered after the reset and before the
            // AddLocalCondition calls; Published Version and Event Document Version get no entry
            // here.
            LocalConditions.Add(new ConfigurationSection.ConditionListItem("Organization Group"));
            LocalConditions.Add(new ConfigurationSection.ConditionListItem("UserAcctGroup"));
            LocalConditions.Add(new ConfigurationSection.ConditionListItem("User"));
            AddLocalCondition(organizationGroupCombo, "Organization Group");
            AddLocalCondition(userAccountGroupCombo, "UserAcctGroup");
            AddLocalCondition(userCombo, "User");
            AddLocalCondition(publishedVersionCombo, "Published Version");
            AddLocalCondition(eventDocumentVersionCombo, "Event Document Version");
            GenerateQuery(organizationGroupCombo, "Organization Group");
            GenerateQuery(userAccountGroupCombo, "UserAcctGroup");
            GenerateQuery(userCombo, "User");
            GenerateQuery(publishedVersionCombo, "Published Version");
            GenerateQuery(eventDocumentVersionCombo, "Event Document Version");
        }

        private void SessionHistory_Load(object sender, EventArgs e)
        {
            // The designer leaves the checkbox unchecked, so the editor starts disabled unless the
            // checkbox state has changed before Load.
            timeThresholdEdit.Enabled = timeThresholdCheckBox.Checked;
        }
 
        public override void SaveConfig(XmlNode xmlConfiguration)
        {
            base.SaveConfig(xmlConfiguration);
            XmlNode xmlMyNode = base.GetCreateMyNode(xmlConfiguration);
            // Only the time-of-day part is kept, as ticks; for example, 01:30:00 is written as
            // 54,000,000,000.
            XmlDataHelper.WriteLong(xmlMyNode, "TimeThreshold", timeThresholdEdit.Time.TimeOfDay.Ticks);
        }

        public override void LoadConfig(System.Xml.XmlNode xmlConfiguration) 
        {
            base.LoadConfig(xmlConfiguration);
            XmlNode xmlMyNode = base.GetMyNode(xmlConfiguration);
            // The ticks are added to DateTime.MinValue to rebuild a time on day one; the fallback
            // 0 gives 00:00.
            timeThresholdEdit.Time = DateTime.MinValue + new TimeSpan(XmlDataHelper.ReadLong(xmlMyNode, "TimeThreshold", 0));
        }

        private void timeThresholdCheckBox_OnChanged(object sender, EventArgs e)
        {
            // This keeps the editor's enabled state matching the checkbox after each change.
            timeThresholdEdit.Enabled = timeThresholdCheckBox.Checked;
        }

    }
}
