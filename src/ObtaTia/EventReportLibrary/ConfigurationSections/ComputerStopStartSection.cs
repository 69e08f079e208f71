/*
 * A Windows Forms report section that lets the user choose which pairs of event action ids to
 * report and which computers to filter on, then turns those choices into SQL conditions. The
 * constructor builds the controls through InitializeComponent. The UpdateQueries override clears
 * the local conditions, adds one event-type condition, and passes the combo box to GenerateQuery
 * with a "ComputerId IN ({0})" template.
 */
using System.Windows.Forms;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.DatabaseHelper;

namespace ObtaTia.EventReportLibrary.ConfigurationSections {
  ///<summary>
  ///Configuration section for computer stop and start events.
  ///</summary>
  public class ComputerStopStartSection : EventReportSectionBase {
    ///<summary> 
    /// Required designer variable.
    ///</summary>
    private System.ComponentModel.IContainer components;
    private SplitContainer splitContainer1;
    /// <summary>
    /// In UpdateQueries, checkBoxConfig1 selects EventActionId 76/77, checkBoxConfig2 selects 78/79
    /// and checkBoxConfig3 selects 14/15.
    /// </summary>
    private ObtaTia.ConfigurationItems.CheckBoxConfig checkBoxConfig3;
    private ObtaTia.ConfigurationItems.CheckBoxConfig checkBoxConfig2;
    private ObtaTia.ConfigurationItems.CheckBoxConfig checkBoxConfig1;
    private ObtaTia.ConfigurationItems.CheckComboConfig checkComboConfig1;

    public ComputerStopStartSection() {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }
    /// <summary>
    /// Builds the query that will be run at execute time. Must be called before Execution.
    /// </summary>
    protected override void UpdateQueries() {
      //Start the local conditions anew
      ResetLocalConditions();

      string eventTypesSql = string.Empty;
      // When no box is checked, the filter is the same as when all three are checked, so an empty
      // selection still yields a condition that matches every pair.
      if (checkBoxConfig1.Checked == false && checkBoxConfig2.Checked == false && checkBoxConfig3.Checked == false ||
           checkBoxConfig1.Checked && checkBoxConfig2.Checked && checkBoxConfig3.Checked) {
        eventTypesSql = "((EventActionId = 76 OR EventActionId = 77) OR ((EventActionId = 78 OR EventActionId = 79) OR (EventActionId = 14 OR EventActionId = 15)))";
      } else {
        eventTypesSql = checkBoxConfig1.Checked ? "EventActionId = 76 OR EventActionId = 77" : string.Empty;
        // With only boxes 1 and 3 checked, the 76/77 and 14/15 clauses are joined with " OR ".
        SqlGenerator.MergeWithSeparator(ref eventTypesSql, checkBoxConfig2.Checked ? "EventActionId = 78 OR EventActionId = 79" : string.Empty, " OR ");
        SqlGenerator.MergeWithSeparator(ref eventTypesSql, checkBoxConfig3.Checked ? "EventActionId = 14 OR EventActionId = 15" : string.Empty, " OR ");
      }
      // The outer parentheses keep the OR chain together as a single condition.
      LocalConditions.Add(new ConditionListItem(string.Format("({0})", eventTypesSql)));

      //build main query
      GenerateQuery(checkComboConfig1, "ComputerId IN ({0})");
    }
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      // InitializeComponent never assigns components, so it can still be null here.
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComputerStopStartSection));
      ObtaTia.DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings1 = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.checkBoxConfig3 = new ObtaTia.ConfigurationItems.CheckBoxConfig();
      this.checkBoxConfig2 = new ObtaTia.ConfigurationItems.CheckBoxConfig();
      this.checkBoxConfig1 = new ObtaTia.ConfigurationItems.CheckBoxConfig();
      this.checkComboConfig1 = new ObtaTia.ConfigurationItems.CheckComboConfig();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.checkComboConfig1)).BeginInit();
      this.SuspendLayout();
      // 
      // splitContainer1
      // 
      this.splitContainer1.AccessibleDescription = null;
      this.splitContainer1.AccessibleName = null;
      resources.ApplyResources(this.splitContainer1, "splitContainer1");
      this.splitContainer1.BackgroundImage = null;
      this.splitContainer1.Font = null;
      this.splitContainer1.Name = "splitContainer1";
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.AccessibleDescription = null;
      this.splitContainer1.Panel1.AccessibleName = null;
      resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
      this.splitContainer1.Panel1.BackgroundImage = null;
      this.splitContainer1.Panel1.Controls.Add(this.checkBoxConfig3);
      this.splitContainer1.Panel1.Controls.Add(this.checkBoxConfig2);
      this.splitContainer1.Panel1.Controls.Add(this.checkBoxConfig1);
      this.splitContainer1.Panel1.Font = null;
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.AccessibleDescription = null;
      this.splitContainer1.Panel2.AccessibleName = null;
      resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
      this.splitContainer1.Panel2.BackgroundImage = null;
      this.splitContainer1.Panel2.Controls.Add(this.checkComboConfig1);
      this.splitContainer1.Panel2.Font = null;
      // 
      // checkBoxConfig3
      // 
      this.checkBoxConfig3.AccessibleDescription = null;
      this.checkBoxConfig3.AccessibleName = null;
      resources.ApplyResources(this.checkBoxConfig3, "checkBoxConfig3");
      this.checkBoxConfig3.BackgroundImage = null;
      this.checkBoxConfig3.CheckBox = true;
      this.checkBoxConfig3.Checked = false;
      this.checkBoxConfig3.Grayed = false;
      this.checkBoxConfig3.MaximumSize = new System.Drawing.Size(500, 200);
      this.checkBoxConfig3.Name = "checkBoxConfig3";
      this.checkBoxConfig3.ParentDisplayName = null;
      this.checkBoxConfig3.ReceiveNotifications = false;
      this.checkBoxConfig3.SendNotifications = true;
      // 
      // checkBoxConfig2
      // 
      this.checkBoxConfig2.AccessibleDescription = null;
      this.checkBoxConfig2.AccessibleName = null;
      resources.ApplyResources(this.checkBoxConfig2, "checkBoxConfig2");
      this.checkBoxConfig2.BackgroundImage = null;
      this.checkBoxConfig2.CheckBox = true;
      this.checkBoxConfig2.Checked = false;
      this.checkBoxConfig2.Grayed = false;
      this.checkBoxConfig2.MaximumSize = new System.Drawing.Size(500, 200);
      this.checkBoxConfig2.Name = "checkBoxConfig2";
      this.checkBoxConfig2.ParentDisplayName = null;
      this.checkBoxConfig2.ReceiveNotifications = false;
      this.checkBoxConfig2.SendNotifications = true;
      // 
      // checkBoxConfig1
      // 
      this.checkBoxConfig1.AccessibleDescription = null;
      this.checkBoxConfig1.AccessibleName = null;
      resources.ApplyResources(this.checkBoxConfig1, "checkBoxConfig1");
      this.checkBoxConfig1.BackgroundImage = null;
      this.checkBoxConfig1.CheckBox = true;
      this.checkBoxConfig1.Checked = false;
      this.checkBoxConfig1.Grayed = false;
      this.checkBoxConfig1.MaximumSize = new System.Drawing.Size(500, 200);
      this.checkBoxConfig1.Name = "checkBoxConfig1";
      this.checkBoxConfig1.ParentDisplayName = null;
      this.checkBoxConfig1.ReceiveNotifications = false;
      this.checkBoxConfig1.SendNotifications = true;
      // 
      // checkComboConfig1
      // 
      this.checkComboConfig1.AccessibleDescription = null;
      this.checkComboConfig1.AccessibleName = null;
      resources.ApplyResources(this.checkComboConfig1, "checkComboConfig1");
      this.checkComboConfig1.BackgroundImage = null;
      this.checkComboConfig1.CheckBox = true;
      this.checkComboConfig1.Checked = false;
      this.checkComboConfig1.ComboBox = true;
      this.checkComboConfig1.ComboBoxItemsSorted = false;
      this.checkComboConfig1.ComboBoxSubstringChar = "";
      this.checkComboConfig1.ComboBoxSubstringItems = false;
      this.checkComboConfig1.ComboBoxSubstringLeftRemove = true;
      databaseConnectionSettings1.ConnectionString = null;
      databaseConnectionSettings1.DatabaseProvider = null;
      this.checkComboConfig1.DatabaseConfiguration = databaseConnectionSettings1;
      this.checkComboConfig1.DisplayMember = "DisplayName";
      this.checkComboConfig1.Grayed = false;
      this.checkComboConfig1.IdValue = null;
      this.checkComboConfig1.MaximumSize = new System.Drawing.Size(500, 200);
      this.checkComboConfig1.Name = "checkComboConfig1";
      this.checkComboConfig1.ParentDisplayName = null;
      this.checkComboConfig1.Query = null;
      this.checkComboConfig1.ReceiveNotifications = true;
      this.checkComboConfig1.SelectedIndex = -1;
      this.checkComboConfig1.SelectedText = "";
      this.checkComboConfig1.SendNotifications = false;
      this.checkComboConfig1.TextEditDisabled = false;
      this.checkComboConfig1.UseInternalValue = false;
      // 
      // ComputerStopStartSection
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.BackgroundImage = null;
      this.Controls.Add(this.splitContainer1);
      this.Name = "ComputerStopStartSection";
      this.ReceiveNotifications = true;
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.checkComboConfig1)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
