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
            ((System.Windows.Forms.Control)this).SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.AccessibleDescription = null;
            this.splitContainer1.AccessibleName = null;
            resources.ApplyResources((object)this.splitContainer1, "splitContainer1");
            this.splitContainer1.BackgroundImage = null;
            this.splitContainer1.Font = null;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AccessibleDescription = null;
            this.splitContainer1.Panel1.AccessibleName = null;
            resources.ApplyResources((object)this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.BackgroundImage = null;
            this.splitContainer1.Panel1.Controls.Add((System.Windows.Forms.Control)this.pageSize);
            this.splitContainer1.Panel1.Controls.Add((System.Windows.Forms.Control)this.tempName);
            this.splitContainer1.Panel1.Controls.Add((System.Windows.Forms.Control)this.LandingPosition);
            this.splitContainer1.Panel1.Font = null;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AccessibleDescription = null;
            this.splitContainer1.Panel2.AccessibleName = null;
            resources.ApplyResources((object)this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.BackgroundImage = null;
            this.splitContainer1.Panel2.Controls.Add((System.Windows.Forms.Control)this.rptWidthOp);
            this.splitContainer1.Panel2.Controls.Add((System.Windows.Forms.Control)this.rptHeightOp);
            this.splitContainer1.Panel2.Font = null;
            // 
            // pageSize
            // 
            ((System.Windows.Forms.Control)this.pageSize).AccessibleDescription = null;
            ((System.Windows.Forms.Control)this.pageSize).AccessibleName = null;
            resources.ApplyResources((object)this.pageSize, "pageSize");
            ((System.Windows.Forms.Control)this.pageSize).BackgroundImage = null;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckBoxConfigBase)this.pageSize).CheckBox = true;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckBoxConfigBase)this.pageSize).Checked = false;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckBoxValueBase)this.pageSize).ComboBox = true;
            this.pageSize.ComboBoxItemsSorted = false;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckBoxValueBase)this.pageSize).ComboBoxPosition = 106;
            this.pageSize.ComboBoxSubstringChar = "*";
            this.pageSize.ComboBoxSubstringItems = true;
            this.pageSize.ComboBoxSubstringLeftRemove = false;
            databaseConnectionSettings1.ConnectionString = null;
            databaseConnectionSettings1.DatabaseProvider = null;
            this.pageSize.DatabaseConfiguration = databaseConnectionSettings1;
            this.pageSize.DisplayMember = "PageSize";
            ((ObtaTia.DocumentLibrary.ConfigurationControls.ConfigurationControl)this.pageSize).Grayed = false;
            this.pageSize.IdValue = null;
            ((System.Windows.Forms.Control)this.pageSize).MaximumSize = new System.Drawing.Size(500, 200);
            ((System.Windows.Forms.Control)this.pageSize).Name = "pageSize";
            ((ObtaTia.DocumentLibrary.ConfigurationControls.ConfigurationItem)this.pageSize).ParentDisplayName = null;
            this.pageSize.Query = null;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.ConfigurationControl)this.pageSize).ReceiveNotifications = true;
            this.pageSize.SelectedIndex = -1;
            this.pageSize.SelectedText = "";
            ((ObtaTia.DocumentLibrary.ConfigurationControls.ConfigurationControl)this.pageSize).SendNotifications = true;
            this.pageSize.TextEditDisabled = false;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckBoxValueBase)this.pageSize).UseInternalValue = false;
            // 
            // tempName
            // 
            ((System.Windows.Forms.Control)this.tempName).AccessibleDescription = null;
            ((System.Windows.Forms.Control)this.tempName).AccessibleName = null;
            resources.ApplyResources((object)this.tempName, "tempName");
            ((System.Windows.Forms.Control)this.tempName).BackgroundImage = null;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckBoxConfigBase)this.tempName).CheckBox = true;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckBoxConfigBase)this.tempName).Checked = false;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckBoxValueBase)this.tempName).ComboBox = true;
            this.tempName.ComboBoxItemsSorted = false;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckBoxValueBase)this.tempName).ComboBoxPosition = 106;
            this.tempName.ComboBoxSubstringChar = "*";
            this.tempName.ComboBoxSubstringItems = false;
            this.tempName.ComboBoxSubstringLeftRemove = true;
            databaseConnectionSettings2.ConnectionString = null;
            databaseConnectionSettings2.DatabaseProvider = null;
            this.tempName.DatabaseConfiguration = databaseConnectionSettings2;
            this.tempName.DisplayMember = "PrintingTemplate";
            ((ObtaTia.DocumentLibrary.ConfigurationControls.ConfigurationControl)this.tempName).Grayed = false;
            this.tempName.IdValue = null;
            ((System.Windows.Forms.Control)this.tempName).MaximumSize = new System.Drawing.Size(500, 200);
            ((System.Windows.Forms.Control)this.tempName).Name = "tempName";
            ((ObtaTia.DocumentLibrary.ConfigurationControls.ConfigurationItem)this.tempName).ParentDisplayName = null;
            this.tempName.Query = null;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.ConfigurationControl)this.tempName).ReceiveNotifications = true;
            this.tempName.SelectedIndex = -1;
            this.tempName.SelectedText = "";
            ((ObtaTia.DocumentLibrary.ConfigurationControls.ConfigurationControl)this.tempName).SendNotifications = true;
            this.tempName.TextEditDisabled = false;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckBoxValueBase)this.tempName).UseInternalValue = false;
            // 
            // LandingPosition
            // 
            ((System.Windows.Forms.Control)this.LandingPosition).AccessibleDescription = null;
            ((System.Windows.Forms.Control)this.LandingPosition).AccessibleName = null;
            resources.ApplyResources((object)this.LandingPosition, "LandingPosition");
            ((System.Windows.Forms.Control)this.LandingPosition).BackgroundImage = null;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckBoxConfigBase)this.LandingPosition).CheckBox = true;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckBoxConfigBase)this.LandingPosition).Checked = false;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckBoxValueBase)this.LandingPosition).ComboBox = true;
            this.LandingPosition.ComboBoxItemsSorted = false;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckBoxValueBase)this.LandingPosition).ComboBoxPosition = 106;
            this.LandingPosition.ComboBoxSubstringChar = "*";
            this.LandingPosition.ComboBoxSubstringItems = false;
            this.LandingPosition.ComboBoxSubstringLeftRemove = true;
            databaseConnectionSettings3.ConnectionString = null;
            databaseConnectionSettings3.DatabaseProvider = null;
            this.LandingPosition.DatabaseConfiguration = databaseConnectionSettings3;
            this.LandingPosition.DisplayMember = "LandingPosition";
            ((ObtaTia.DocumentLibrary.ConfigurationControls.ConfigurationControl)this.LandingPosition).Grayed = false;
            this.LandingPosition.IdValue = null;
            ((System.Windows.Forms.Control)this.LandingPosition).MaximumSize = new System.Drawing.Size(500, 200);
            ((System.Windows.Forms.Control)this.LandingPosition).Name = "LandingPosition";
            ((ObtaTia.DocumentLibrary.ConfigurationControls.ConfigurationItem)this.LandingPosition).ParentDisplayName = null;
            this.LandingPosition.Query = null;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.ConfigurationControl)this.LandingPosition).ReceiveNotifications = true;
            this.LandingPosition.SelectedIndex = -1;
            this.LandingPosition.SelectedText = "";
            ((ObtaTia.DocumentLibrary.ConfigurationControls.ConfigurationControl)this.LandingPosition).SendNotifications = true;
            this.LandingPosition.TextEditDisabled = false;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckBoxValueBase)this.LandingPosition).UseInternalValue = false;
            // 
            // rptWidthOp
            // 
            ((System.Windows.Forms.Control)this.rptWidthOp).AccessibleDescription = null;
            ((System.Windows.Forms.Control)this.rptWidthOp).AccessibleName = null;
            resources.ApplyResources((object)this.rptWidthOp, "rptWidthOp");
            ((System.Windows.Forms.Control)this.rptWidthOp).BackgroundImage = null;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckBoxConfigBase)this.rptWidthOp).CheckBox = true;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckBoxConfigBase)this.rptWidthOp).Checked = false;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckBoxValueBase)this.rptWidthOp).ComboBox = false;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckBoxValueBase)this.rptWidthOp).ComboBoxPosition = 125;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase)this.rptWidthOp).DefaultUnit = -1;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.ConfigurationControl)this.rptWidthOp).Grayed = false;
            ((System.Windows.Forms.Control)this.rptWidthOp).MaximumSize = new System.Drawing.Size(500, 200);
            ((System.Windows.Forms.Control)this.rptWidthOp).Name = "rptWidthOp";
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase)this.rptWidthOp).Operator = 3;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.ConfigurationItem)this.rptWidthOp).ParentDisplayName = null;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.ConfigurationControl)this.rptWidthOp).ReceiveNotifications = false;
            this.rptWidthOp.SelectedIndex = -1;
            this.rptWidthOp.SelectedText = "pageSize.Width";
            ((ObtaTia.DocumentLibrary.ConfigurationControls.ConfigurationControl)this.rptWidthOp).SendNotifications = false;
            this.rptWidthOp.TextEditDisabled = false;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase)this.rptWidthOp).Unit = "width";
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase)this.rptWidthOp).UnitMode = ObtaTia.DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase.OperatorUnitMode.Right;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckBoxValueBase)this.rptWidthOp).UseInternalValue = false;
            this.rptWidthOp.ValueType = System.TypeCode.Int32;
            // 
            // rptHeightOp
            // 
            ((System.Windows.Forms.Control)this.rptHeightOp).AccessibleDescription = null;
            ((System.Windows.Forms.Control)this.rptHeightOp).AccessibleName = null;
            resources.ApplyResources((object)this.rptHeightOp, "rptHeightOp");
            ((System.Windows.Forms.Control)this.rptHeightOp).BackgroundImage = null;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckBoxConfigBase)this.rptHeightOp).CheckBox = true;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckBoxConfigBase)this.rptHeightOp).Checked = false;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckBoxValueBase)this.rptHeightOp).ComboBox = false;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckBoxValueBase)this.rptHeightOp).ComboBoxPosition = 125;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase)this.rptHeightOp).DefaultUnit = -1;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.ConfigurationControl)this.rptHeightOp).Grayed = false;
            ((System.Windows.Forms.Control)this.rptHeightOp).MaximumSize = new System.Drawing.Size(500, 200);
            ((System.Windows.Forms.Control)this.rptHeightOp).Name = "rptHeightOp";
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase)this.rptHeightOp).Operator = 3;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.ConfigurationItem)this.rptHeightOp).ParentDisplayName = null;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.ConfigurationControl)this.rptHeightOp).ReceiveNotifications = false;
            this.rptHeightOp.SelectedIndex = -1;
            this.rptHeightOp.SelectedText = "pageSize.Height";
            ((ObtaTia.DocumentLibrary.ConfigurationControls.ConfigurationControl)this.rptHeightOp).SendNotifications = false;
            this.rptHeightOp.TextEditDisabled = false;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase)this.rptHeightOp).Unit = "height";
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase)this.rptHeightOp).UnitMode = ObtaTia.DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase.OperatorUnitMode.Left;
            ((ObtaTia.DocumentLibrary.ConfigurationControls.CheckBoxValueBase)this.rptHeightOp).UseInternalValue = false;
            this.rptHeightOp.ValueType = System.TypeCode.Int32;
            // 
            // reportModule
            // 
            resources.ApplyResources((object)this.reportModule, "reportModule");
            ((System.Windows.Forms.Control)this.reportModule).BackgroundImage = null;
            ((DevExpress.XtraEditors.BaseEdit)this.reportModule).EditValue = null;
            ((System.Windows.Forms.Control)this.reportModule).Name = "reportModule";
            ((DevExpress.XtraEditors.Repository.RepositoryItem)this.reportModule.Properties).AccessibleDescription = null;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)this.reportModule.Properties).AccessibleName = null;
            ((DevExpress.XtraEditors.Repository.RepositoryItem)this.reportModule.Properties).AutoHeight = (bool)resources.GetObject("reportModule.Properties.AutoHeight");
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)this.reportModule.Properties).Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("reportModule.Properties.Mask.AutoComplete");
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)this.reportModule.Properties).Mask.BeepOnError = (bool)resources.GetObject("reportModule.Properties.Mask.BeepOnError");
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)this.reportModule.Properties).Mask.EditMask = resources.GetString("reportModule.Properties.Mask.EditMask");
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)this.reportModule.Properties).Mask.IgnoreMaskBlank = (bool)resources.GetObject("reportModule.Properties.Mask.IgnoreMaskBlank");
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)this.reportModule.Properties).Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("reportModule.Properties.Mask.MaskType");
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)this.reportModule.Properties).Mask.PlaceHolder = (char)resources.GetObject("reportModule.Properties.Mask.PlaceHolder");
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)this.reportModule.Properties).Mask.SaveLiteral = (bool)resources.GetObject("reportModule.Properties.Mask.SaveLiteral");
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)this.reportModule.Properties).Mask.ShowPlaceHolders = (bool)resources.GetObject("reportModule.Properties.Mask.ShowPlaceHolders");
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)this.reportModule.Properties).Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("reportModule.Properties.Mask.UseMaskAsDisplayFormat");
            // 
            // PrintingReportSection
            // 
            ((System.Windows.Forms.Control)this).AccessibleDescription = null;
            ((System.Windows.Forms.Control)this).AccessibleName = null;
            resources.ApplyResources((object)this, "$this");
            ((System.Windows.Forms.Control)this).BackgroundImage = null;
            ((System.Windows.Forms.Control)this).Controls.Add((System.Windows.Forms.Control)this.splitContainer1);
            ((System.Windows.Forms.Control)this).Name = "PrintingReportSection";
            base.ReceiveNotifications = true;
            base.SendNotifications = true;
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pageSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LandingPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportModule.Properties)).EndInit();
            ((System.Windows.Forms.Control)this).ResumeLayout(false);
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
