/*
 * Dialog that shows the available snapshots in a multi-column, multi-select list and returns the
 * ones the user chose. The OK button stays enabled only while something is selected, and this is
 * rechecked on load, on selection change and on mouse up. A double-click accepts the dialog when
 * there is a selection. ValidateData copies the selected items into SelectedSnapshots, which stays
 * null until it runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using SnapshotInfo = ObtaTia.DocumentConfigurations.ConfigurationSections.SnapshotEvolutionSection.SnapshotInfo;

namespace ObtaTia.DocumentConfigurations.Forms
{
    /// <summary>
    /// Summary description for SnapshotSelectionForm.
    /// </summary>
    public class SnapshotSelectionForm : DocumentLibrary.DialogFormBase
    {
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.ListBoxControl listBox;
        private SnapshotInfo[] m_SelectedSnapshots;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SnapshotSelectionForm));
            listBox = new DevExpress.XtraEditors.ListBoxControl();
            ((System.ComponentModel.ISupportInitialize)listBox).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.AccessibleDescription = null;
            this.simpleButtonCancel.AccessibleName = null;
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.BackgroundImage = null;
            // 
            // simpleButtonOk
            // 
            this.simpleButtonOk.AccessibleDescription = null;
            this.simpleButtonOk.AccessibleName = null;
            resources.ApplyResources(this.simpleButtonOk, "simpleButtonOk");
            this.simpleButtonOk.BackgroundImage = null;
            // 
            // listBox
            // 
            this.listBox.AccessibleDescription = null;
            this.listBox.AccessibleName = null;
            resources.ApplyResources(this.listBox, "listBox");
            this.listBox.BackgroundImage = null;
            this.listBox.MultiColumn = true;
            this.listBox.Name = "listBox";
            this.listBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox.DoubleClick += new System.EventHandler(this.listBox_DoubleClick);
            this.listBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listBox_MouseUp);
            this.listBox.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);
            // 
            // SnapshotSelectionForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listBox);
            this.Icon = null;
            this.Name = "SnapshotSelectionForm";
            this.Load += new System.EventHandler(this.SnapshotSelectionForm_Load);
            this.Controls.SetChildIndex(this.simpleButtonCancel, 0);
            this.Controls.SetChildIndex(this.simpleButtonOk, 0);
            this.Controls.SetChildIndex(this.listBox, 0);
            ((System.ComponentModel.ISupportInitialize)listBox).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        public SnapshotSelectionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the designer constructor first so that listBox exists before the snapshots are
        /// added to it.
        /// </summary>
        public SnapshotSelectionForm( SnapshotInfo[] AvailableSnapshots )
            : this()
        {
            listBox.Items.AddRange( AvailableSnapshots );
        }

        public SnapshotInfo[] SelectedSnapshots
        {
            get
            {
                return m_SelectedSnapshots;
            }
        }

        /// <summary>
        /// Validate data.
        /// </summary>
        protected override bool ValidateData()
        {
            // The array is sized to the selection count; items that are not SnapshotInfo are
            // skipped and leave their trailing slots null.
            m_SelectedSnapshots = new SnapshotInfo[ listBox.SelectedItems.Count ];
            int nIndex = 0;
            foreach( object o in listBox.SelectedItems )
            {
                SnapshotInfo si = o as SnapshotInfo;
                if( si != null )
                {
                    m_SelectedSnapshots[ nIndex++ ] = si;
                }
            }

            // Always accepts, so an empty selection yields an empty array rather than a refusal.
            return true;
        }

        private void RefreshData()
        {
            simpleButtonOk.Enabled = listBox.SelectedItems.Count > 0;
        }

        private void listBox_SelectedIndexChanged( object sender, EventArgs e )
        {
            RefreshData();
        }

        private void SnapshotSelectionForm_Load( object sender, EventArgs e )
        {
            RefreshData();
        }

        private void listBox_MouseUp( object sender, MouseEventArgs e )
        {
            RefreshData();
        }

        private void listBox_DoubleClick( object sender, EventArgs e )
        {
            // The guard keeps a double-click that leaves nothing selected from closing the dialog.
            if( listBox.SelectedItems.Count > 0 )
                Ok();
        }
    }
}
