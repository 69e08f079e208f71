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
            this.printerName = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.serverName = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.userName = new ObtaTia.ConfigurationItems.CheckComboConfig();
            this.rptTotalSizeOp = new ObtaTia.ConfigurationItems.CheckOperatorListConfig();
            this.rptPageCountOp = new ObtaTia.ConfigurationItems.CheckOperatorListConfig();
            this.reportModule = new DevExpress.XtraEditors.ButtonEdit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.printerName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serverName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userName)).BeginInit();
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
            this.splitContainer1.Panel1.Controls.Add(this.printerName);
            this.splitContainer1.Panel1.Controls.Add(this.serverName);
            this.splitContainer1.Panel1.Controls.Add(this.userName);
            this.splitContainer1.Panel1.Font = null;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AccessibleDescription = null;
            this.splitContainer1.Panel2.AccessibleName = null;
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.BackgroundImage = null;
            this.splitContainer1.Panel2.Controls.Add(this.rptTotalSizeOp);
            this.splitContainer1.Panel2.Controls.Add(this.rptPageCountOp);
            this.splitContainer1.Panel2.Font = null;
            // 
            // printerName
            // 
            this.printerName.AccessibleDescription = null;
            this.printerName.AccessibleName = null;
            resources.ApplyResources(this.printerName, "pageSize");
            this.printerName.BackgroundImage = null;
            this.printerName.CheckBox = true;
            this.printerName.Checked = false;
            this.printerName.ComboBox = true;
            this.printerName.ComboBoxItemsSorted = false;
            this.printerName.ComboBoxPosition = 106;
            this.printerName.ComboBoxSubstringChar = "*";
            this.printerName.ComboBoxSubstringItems = true;
            this.printerName.ComboBoxSubstringLeftRemove = false;
            databaseConnectionSettings1.ConnectionString = null;
            databaseConnectionSettings1.DatabaseProvider = null;
            this.printerName.DatabaseConfiguration = databaseConnectionSettings1;
            this.printerName.DisplayMember = "PageSize";
            this.printerName.Grayed = false;
            this.printerName.IdValue = null;
            this.printerName.MaximumSize = new System.Drawing.Size(500, 200);
            this.printerName.Name = "pageSize";
            this.printerName.ParentDisplayName = null;
            this.printerName.Query = null;
            this.printerName.ReceiveNotifications = true;
            this.printerName.SelectedIndex = -1;
            this.printerName.SelectedText = "";
            this.printerName.SendNotifications = true;
            this.printerName.TextEditDisabled = false;
            this.printerName.UseInternalValue = false;
            // 
            // serverName
            // 
            this.serverName.AccessibleDescription = null;
            this.serverName.AccessibleName = null;
            resources.ApplyResources(this.serverName, "tempName");
            this.serverName.BackgroundImage = null;
            this.serverName.CheckBox = true;
            this.serverName.Checked = false;
            this.serverName.ComboBox = true;
            this.serverName.ComboBoxItemsSorted = false;
            this.serverName.ComboBoxPosition = 106;
            this.serverName.ComboBoxSubstringChar = "*";
            this.serverName.ComboBoxSubstringItems = false;
            this.serverName.ComboBoxSubstringLeftRemove = true;
            databaseConnectionSettings2.ConnectionString = null;
            databaseConnectionSettings2.DatabaseProvider = null;
            this.serverName.DatabaseConfiguration = databaseConnectionSettings2;
            this.serverName.DisplayMember = "PrintingTemplate";
            this.serverName.Grayed = false;
            this.serverName.IdValue = null;
            this.serverName.MaximumSize = new System.Drawing.Size(500, 200);
            this.serverName.Name = "tempName";
            this.serverName.ParentDisplayName = null;
            this.serverName.Query = null;
            this.serverName.ReceiveNotifications = true;
            this.serverName.SelectedIndex = -1;
            this.serverName.SelectedText = "";
            this.serverName.SendNotifications = true;
            this.serverName.TextEditDisabled = false;
            this.serverName.UseInternalValue = false;
            // 
            // userName
            // 
            this.userName.AccessibleDescription = null;
            this.userName.AccessibleName = null;
            resources.ApplyResources(this.userName, "LandingPosition");
            this.userName.BackgroundImage = null;
            this.userName.CheckBox = true;
            this.userName.Checked = false;
            this.userName.ComboBox = true;
            this.userName.ComboBoxItemsSorted = false;
            this.userName.ComboBoxPosition = 106;
            this.userName.ComboBoxSubstringChar = "*";
            this.userName.ComboBoxSubstringItems = false;
            this.userName.ComboBoxSubstringLeftRemove = true;
            databaseConnectionSettings3.ConnectionString = null;
            databaseConnectionSettings3.DatabaseProvider = null;
            this.userName.DatabaseConfiguration = databaseConnectionSettings3;
            this.userName.DisplayMember = "LandingPosition";
            this.userName.Grayed = false;
            this.userName.IdValue = null;
            this.userName.MaximumSize = new System.Drawing.Size(500, 200);
            this.userName.Name = "LandingPosition";
            this.userName.ParentDisplayName = null;
            this.userName.Query = null;
            this.userName.ReceiveNotifications = true;
            this.userName.SelectedIndex = -1;
            this.userName.SelectedText = "";
            this.userName.SendNotifications = true;
            this.userName.TextEditDisabled = false;
            this.userName.UseInternalValue = false;
            // 
            // rptTotalSizeOp
            // 
            this.rptTotalSizeOp.AccessibleDescription = null;
            this.rptTotalSizeOp.AccessibleName = null;
            resources.ApplyResources(this.rptTotalSizeOp, "rptWidthOp");
            this.rptTotalSizeOp.BackgroundImage = null;
            this.rptTotalSizeOp.CheckBox = true;
            this.rptTotalSizeOp.Checked = false;
            this.rptTotalSizeOp.ComboBox = false;
            this.rptTotalSizeOp.ComboBoxPosition = 125;
            this.rptTotalSizeOp.DefaultUnit = -1;
            this.rptTotalSizeOp.Grayed = false;
            this.rptTotalSizeOp.MaximumSize = new System.Drawing.Size(500, 200);
            this.rptTotalSizeOp.Name = "rptWidthOp";
            this.rptTotalSizeOp.Operator = 3;
            this.rptTotalSizeOp.ParentDisplayName = null;
            this.rptTotalSizeOp.ReceiveNotifications = false;
            this.rptTotalSizeOp.SelectedIndex = -1;
            this.rptTotalSizeOp.SelectedText = "pageSize.Width";
            this.rptTotalSizeOp.SendNotifications = false;
            this.rptTotalSizeOp.TextEditDisabled = false;
            this.rptTotalSizeOp.Unit = "width";
            this.rptTotalSizeOp.UnitMode = ObtaTia.DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase.OperatorUnitMode.Right;
            this.rptTotalSizeOp.UseInternalValue = false;
            this.rptTotalSizeOp.ValueType = System.TypeCode.Int32;
            // 
            // rptPageCountOp
            // 
            this.rptPageCountOp.AccessibleDescription = null;
            this.rptPageCountOp.AccessibleName = null;
            resources.ApplyResources(this.rptPageCountOp, "rptHeightOp");
            this.rptPageCountOp.BackgroundImage = null;
            this.rptPageCountOp.CheckBox = true;
            this.rptPageCountOp.Checked = false;
            this.rptPageCountOp.ComboBox = false;
            this.rptPageCountOp.ComboBoxPosition = 125;
            this.rptPageCountOp.DefaultUnit = -1;
            this.rptPageCountOp.Grayed = false;
            this.rptPageCountOp.MaximumSize = new System.Drawing.Size(500, 200);
            this.rptPageCountOp.Name = "rptHeightOp";
            this.rptPageCountOp.Operator = 3;
            this.rptPageCountOp.ParentDisplayName = null;
            this.rptPageCountOp.ReceiveNotifications = false;
            this.rptPageCountOp.SelectedIndex = -1;
            this.rptPageCountOp.SelectedText = "pageSize.Height";
            this.rptPageCountOp.SendNotifications = false;
            this.rptPageCountOp.TextEditDisabled = false;
            this.rptPageCountOp.Unit = "height";
            this.rptPageCountOp.UnitMode = ObtaTia.DocumentLibrary.ConfigurationControls.CheckOperatorConfigBase.OperatorUnitMode.Left;
            this.rptPageCountOp.UseInternalValue = false;
            this.rptPageCountOp.ValueType = System.TypeCode.Int32;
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
            ((System.ComponentModel.ISupportInitialize)(this.printerName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serverName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportModule.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.ButtonEdit reportModule;
        private ObtaTia.ConfigurationItems.CheckOperatorListConfig rptPageCountOp;
        private ObtaTia.ConfigurationItems.CheckComboConfig userName;
        private ObtaTia.ConfigurationItems.CheckComboConfig serverName;
        private ObtaTia.ConfigurationItems.CheckComboConfig printerName;
        private ObtaTia.ConfigurationItems.CheckOperatorListConfig rptTotalSizeOp;
        private SplitContainer splitContainer1;



    }
}
