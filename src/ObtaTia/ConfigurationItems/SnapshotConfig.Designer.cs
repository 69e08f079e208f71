namespace ObtaTia.ConfigurationItems
{
    partial class SnapshotConfig
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SnapshotConfig));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtSnapshot = new DevExpress.XtraEditors.LookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSnapshot.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.AccessibleDescription = null;
            this.labelControl1.AccessibleName = null;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // txtSnapshot
            // 
            resources.ApplyResources(this.txtSnapshot, "txtSnapshot");
            this.txtSnapshot.BackgroundImage = null;
            this.txtSnapshot.EditValue = null;
            this.txtSnapshot.Name = "txtSnapshot";
            this.txtSnapshot.Properties.AccessibleDescription = null;
            this.txtSnapshot.Properties.AccessibleName = null;
            this.txtSnapshot.Properties.AutoHeight = ((bool)(resources.GetObject("txtSnapshot.Properties.AutoHeight")));
            this.txtSnapshot.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtSnapshot.Properties.Buttons"))))});
            this.txtSnapshot.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("txtSnapshot.Properties.Columns"), resources.GetString("txtSnapshot.Properties.Columns1"), 8),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("txtSnapshot.Properties.Columns2"), resources.GetString("txtSnapshot.Properties.Columns3"), 25, DevExpress.Utils.FormatType.DateTime, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("txtSnapshot.Properties.Columns8"), resources.GetString("txtSnapshot.Properties.Columns9"), 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("txtSnapshot.Properties.Columns14"), resources.GetString("txtSnapshot.Properties.Columns15"), 30)});
            this.txtSnapshot.Properties.DisplayMember = "DisplayMember";
            this.txtSnapshot.Properties.DropDownRows = 20;
            this.txtSnapshot.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtSnapshot.Properties.Mask.AutoComplete")));
            this.txtSnapshot.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtSnapshot.Properties.Mask.BeepOnError")));
            this.txtSnapshot.Properties.Mask.EditMask = resources.GetString("txtSnapshot.Properties.Mask.EditMask");
            this.txtSnapshot.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtSnapshot.Properties.Mask.IgnoreMaskBlank")));
            this.txtSnapshot.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtSnapshot.Properties.Mask.MaskType")));
            this.txtSnapshot.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtSnapshot.Properties.Mask.PlaceHolder")));
            this.txtSnapshot.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtSnapshot.Properties.Mask.SaveLiteral")));
            this.txtSnapshot.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtSnapshot.Properties.Mask.ShowPlaceHolders")));
            this.txtSnapshot.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtSnapshot.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtSnapshot.Properties.NullText = resources.GetString("txtSnapshot.Properties.NullText");
            this.txtSnapshot.Properties.ValueMember = "mcpsSnapshotId";
            this.txtSnapshot.Properties.EditValueChanged += new System.EventHandler(this.txtSnapshot_EditValueChanged_1);
            this.txtSnapshot.EditValueChanged += new System.EventHandler(this.txtSnapshot_EditValueChanged);
            this.txtSnapshot.TextChanged += new System.EventHandler(this.OnSnapshotTextChanged);
            // 
            // SnapshotConfig
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.txtSnapshot);
            this.Controls.Add(this.labelControl1);
            this.Name = "SnapshotConfig";
            ((System.ComponentModel.ISupportInitialize)(this.txtSnapshot.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private void txtSnapshot_EditValueChanged_1(object sender, System.EventArgs e)
        {

        }
    }
}
