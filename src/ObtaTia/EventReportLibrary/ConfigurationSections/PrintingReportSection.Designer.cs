using System.Windows.Forms;

namespace ObtaTia.EventReportLibrary.ConfigurationSections
{
    partial class PrintingReportSection
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintingReportSection));
            ObtaTia.DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings1 = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
            ObtaTia.DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings2 = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
            ObtaTia.DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings3 = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pageSize = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.tempName = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.LandingPosition = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.rptWidthOp = new ObtaTia.ConfigurationItems.CheckOperatorListConfig();
            this.rptHeightOp = new ObtaTia.ConfigurationItems.CheckOperatorListConfig();
            this.reportModule = new DevExpress.XtraEditors.ButtonEdit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pageSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LandingPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportModule.Properties)).BeginInit();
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
            this.splitContainer1.Panel1.Controls.Add(this.pageSize);
            this.splitContainer1.Panel1.Controls.Add(this.tempName);
            this.splitContainer1.Panel1.Controls.Add(this.LandingPosition);
            this.splitContainer1.Panel1.Font = null;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AccessibleDescription = null;
            this.splitContainer1.Panel2.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.BackgroundImage = null;
            this.splitContainer1.Panel2.Controls.Add(this.rptWidthOp);
            this.splitContainer1.Panel2.Controls.Add(this.rptHeightOp);
            this.splitContainer1.Panel2.Font = null;
            // 
            // pageSize
            // 
            this.pageSize.AccessibleDescription = null;
            this.pageSize.AccessibleName = null;
            resources.ApplyResources(this.pageSize, "pageSize");
            this.pageSize.BackgroundImage = null;
            this.pageSize.CheckBox = true;
            this.pageSize.Checked = false;
            this.pageSize.ComboBox = true;
            this.pageSize.ComboBoxItemsSorted = false;
            this.pageSize.ComboBoxPosition = 106;
            this.pageSize.ComboBoxSubstringChar = "*";
            this.pageSize.ComboBoxSubstringItems = true;
            this.pageSize.ComboBoxSubstringLeftRemove = false;
            databaseConnectionSettings1.ConnectionString = null;
            databaseConnectionSettings1.DatabaseProvider = null;
            this.pageSize.DatabaseConfiguration = databaseConnectionSettings1;
            this.pageSize.DisplayMember = "PageSize";
            this.pageSize.Grayed = false;
            this.pageSize.IdValue = null;
            this.pageSize.MaximumSize = new System.Drawing.Size(500, 200);
            this.pageSize.Name = "pageSize";
            this.pageSize.ParentDisplayName = null;
            this.pageSize.Query = null;
            this.pageSize.ReceiveNotifications = true;
            this.pageSize.SelectedIndex = -1;
            this.pageSize.SelectedText = "";
            this.pageSize.SendNotifications = true;
            this.pageSize.TextEditDisabled = false;
            this.pageSize.UseInternalValue = false;
            // 
            // tempName
            // 
            this.tempName.AccessibleDescription = null;
            this.tempName.AccessibleName = null;
            resources.ApplyResources(this.tempName, "tempName");
            this.tempName.BackgroundImage = null;
            this.tempName.CheckBox = true;
            this.tempName.Checked = false;
            this.tempName.ComboBox = true;
            this.tempName.ComboBoxItemsSorted = false;
            this.tempName.ComboBoxPosition = 106;
            this.tempName.ComboBoxSubstringChar = "*";
            this.tempName.ComboBoxSubstringItems = false;
            this.tempName.ComboBoxSubstringLeftRemove = true;
            databaseConnectionSettings2.ConnectionString = null;
            databaseConnectionSettings2.DatabaseProvider = null;
            this.tempName.DatabaseConfiguration = databaseConnectionSettings2;
            this.tempName.DisplayMember = "PrintingTemplate";
            this.tempName.Grayed = false;
            this.tempName.IdValue = null;
            this.tempName.MaximumSize = new System.Drawing.Size(500, 200);
            this.tempName.Name = "tempName";
            this.tempName.ParentDisplayName = null;
            this.tempName.Query = null;
            this.tempName.ReceiveNotifications = true;
            this.tempName.SelectedIndex = -1;
            this.tempName.SelectedText = "";
            this.tempName.SendNotifications = true;
            this.tempName.TextEditDisabled = false;
            this.tempName.UseInternalValue = false;
            // 
            // LandingPosition
            // 
            this.LandingPosition.AccessibleDescription = null;
            this.LandingPosition.AccessibleName = null;
            resources.ApplyResources(this.LandingPosition, "LandingPosition");
            this.LandingPosition.BackgroundImage = null;
            this.LandingPosition.CheckBox = true;
            this.LandingPosition.Checked = false;
            this.LandingPosition.ComboBox = true;
            this.LandingPosition.ComboBoxItemsSorted = false;
            this.LandingPosition.ComboBoxPosition = 106;
            this.LandingPosition.ComboBoxSubstringChar = "*";
            this.LandingPosition.ComboBoxSubstringItems = false;
            this.LandingPosition.ComboBoxSubstringLeftRemove = true;
            databaseConnectionSettings3.ConnectionString = null;
            databaseConnectionSettings3.DatabaseProvider = null;
            this.LandingPosition.DatabaseConfiguration = databaseConnectionSettings3;
            this.LandingPosition.DisplayMember = "LandingPosition";
            this.LandingPosition.Grayed = false;
            this.LandingPosition.IdValue = null;
            this.LandingPosition.MaximumSize = new System.Drawing.Size(500, 200);
            this.LandingPosition.Name = "LandingPosition";
            this.LandingPosition.ParentDisplayName = null;
            this.LandingPosition.Query = null;
            this.LandingPosition.ReceiveNotifications = true;
            this.LandingPosition.SelectedIndex = -1;
            this.LandingPosition.SelectedText = "";
            this.LandingPosition.SendNotifications = true;
            this.LandingPosition.TextEditDisabled = false;
            this.LandingPosition.UseInternalValue = false;
            // 
            // rptWidthOp
            // 
            this.rptWidthOp.AccessibleDescription = null;
            this.rptWidthOp.AccessibleName = null;
            resources.ApplyResources(this.rptWidthOp, "rptWidthOp");
            this.rptWidthOp.BackgroundImage = null;
            this.rptWidthOp.CheckBox = true;
            this.rptWidthOp.Checked = false;
            this.rptWidthOp.ComboBox = false;
            this.rptWidthOp.ComboBoxPosition = 125;
            this.rptWidthOp.DefaultUnit = -1;
            this.rptWidthOp.Grayed = false;
            this.rptWidthOp.MaximumSize = new System.Drawing.Size(500, 200);
            this.rptWidthOp.Name = "rptWidthOp";
            this.rptWidthOp.Operator = 3;
            this.rptWidthOp.ParentDisplayName = null;
            this.rptWidthOp.ReceiveNotifications = false;
            this.rptWidthOp.SelectedIndex = -1;
            this.rptWidthOp.SelectedText = "pageSize.Width";
            this.rptWidthOp.SendNotifications = false;
            this.rptWidthOp.TextEditDisabled = false;
            this.rptWidthOp.Unit = "width";
            this.rptWidthOp.UnitMode = ObtaTia.DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase.OperatorUnitMode.Right;
            this.rptWidthOp.UseInternalValue = false;
            this.rptWidthOp.ValueType = System.TypeCode.Int32;
            // 
            // rptHeightOp
            // 
            this.rptHeightOp.AccessibleDescription = null;
            this.rptHeightOp.AccessibleName = null;
            resources.ApplyResources(this.rptHeightOp, "rptHeightOp");
            this.rptHeightOp.BackgroundImage = null;
            this.rptHeightOp.CheckBox = true;
            this.rptHeightOp.Checked = false;
            this.rptHeightOp.ComboBox = false;
            this.rptHeightOp.ComboBoxPosition = 125;
            this.rptHeightOp.DefaultUnit = -1;
            this.rptHeightOp.Grayed = false;
            this.rptHeightOp.MaximumSize = new System.Drawing.Size(500, 200);
            this.rptHeightOp.Name = "rptHeightOp";
            this.rptHeightOp.Operator = 3;
            this.rptHeightOp.ParentDisplayName = null;
            this.rptHeightOp.ReceiveNotifications = false;
            this.rptHeightOp.SelectedIndex = -1;
            this.rptHeightOp.SelectedText = "pageSize.Height";
            this.rptHeightOp.SendNotifications = false;
            this.rptHeightOp.TextEditDisabled = false;
            this.rptHeightOp.Unit = "height";
            this.rptHeightOp.UnitMode = ObtaTia.DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase.OperatorUnitMode.Left;
            this.rptHeightOp.UseInternalValue = false;
            this.rptHeightOp.ValueType = System.TypeCode.Int32;
            // 
            // reportModule
            // 
            resources.ApplyResources(this.reportModule, "reportModule");
            this.reportModule.BackgroundImage = null;
            this.reportModule.EditValue = null;
            this.reportModule.Name = "reportModule";
            this.reportModule.Properties.AccessibleDescription = null;
            this.reportModule.Properties.AccessibleName = null;
            this.reportModule.Properties.AutoHeight = (bool)resources.GetObject("reportModule.Properties.AutoHeight");
            this.reportModule.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("reportModule.Properties.Mask.AutoComplete");
            this.reportModule.Properties.Mask.BeepOnError = (bool)resources.GetObject("reportModule.Properties.Mask.BeepOnError");
            this.reportModule.Properties.Mask.EditMask = resources.GetString("reportModule.Properties.Mask.EditMask");
            this.reportModule.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("reportModule.Properties.Mask.IgnoreMaskBlank");
            this.reportModule.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("reportModule.Properties.Mask.MaskType");
            this.reportModule.Properties.Mask.PlaceHolder = (char)resources.GetObject("reportModule.Properties.Mask.PlaceHolder");
            this.reportModule.Properties.Mask.SaveLiteral = (bool)resources.GetObject("reportModule.Properties.Mask.SaveLiteral");
            this.reportModule.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("reportModule.Properties.Mask.ShowPlaceHolders");
            this.reportModule.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("reportModule.Properties.Mask.UseMaskAsDisplayFormat");
            // 
            // PrintingReportSection
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.splitContainer1);
            this.Name = "PrintingReportSection";
            base.ReceiveNotifications = true;
            base.SendNotifications = true;
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LandingPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportModule.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.ButtonEdit reportModule;
        private ObtaTia.ConfigurationItems.CheckOperatorListConfig rptHeightOp;
        private ObtaTia.ConfigurationItems.CheckComboConfig LandingPosition;
        private ObtaTia.ConfigurationItems.CheckComboConfig tempName;
        private ObtaTia.ConfigurationItems.CheckComboConfig pageSize;
        private ObtaTia.ConfigurationItems.CheckOperatorListConfig rptWidthOp;
        private SplitContainer splitContainer1;



    }
}
