namespace ObtaTia.EventReportLibrary.ConfigurationSections
{
  using DocumentLibrary;

  /// <summary>
  /// Diese Report - Erweiterung erzeugt einen Report ueber den FILE-Zugriffstyp
  /// </summary>
  public partial class FileAccessSection
  {
    private System.ComponentModel.IContainer components;
    private ObtaTia.ConfigurationItems.CheckComboConfig cboxMainQueryFileComputer;
    private ObtaTia.ConfigurationItems.CheckComboConfig cboxMainQueryFileUserName;
    private System.Windows.Forms.SplitContainer splitContainer;
    private ObtaTia.ConfigurationItems.CheckComboConfig cboxMainQueryFileName;
    private ObtaTia.ConfigurationItems.CheckComboConfig cboxMainQueryFileAccessType;
    private ObtaTia.ConfigurationItems.CheckComboConfig cboxMainQueryFileDomain;

    /// <summary>
    /// UserControl overrides Dispose to clean up the component list.
    /// </summary>
    /// <param name="disposing">Managed-Releasing</param>
    protected override void Dispose(bool disposing)
    {
      if( disposing && (this.components != null) )
      {
        this.components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FileAccessSection ) );
      ObtaTia.DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings1 = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
      ObtaTia.DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings2 = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
      ObtaTia.DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings3 = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
      ObtaTia.DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings4 = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
      ObtaTia.DocumentLibrary.DatabaseConnectionSettings databaseConnectionSettings5 = new ObtaTia.DocumentLibrary.DatabaseConnectionSettings();
      this.splitContainer = new System.Windows.Forms.SplitContainer();
      this.cboxMainQueryFileName = new ObtaTia.ConfigurationItems.CheckComboConfig();
      this.cboxMainQueryFileAccessType = new ObtaTia.ConfigurationItems.CheckComboConfig();
      this.cboxMainQueryFileUserName = new ObtaTia.ConfigurationItems.CheckComboConfig();
      this.cboxMainQueryFileComputer = new ObtaTia.ConfigurationItems.CheckComboConfig();
      this.cboxMainQueryFileDomain = new ObtaTia.ConfigurationItems.CheckComboConfig();
      this.splitContainer.Panel1.SuspendLayout();
      this.splitContainer.Panel2.SuspendLayout();
      this.splitContainer.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.cboxMainQueryFileName)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cboxMainQueryFileAccessType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cboxMainQueryFileUserName)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cboxMainQueryFileComputer)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cboxMainQueryFileDomain)).BeginInit();
      this.SuspendLayout();
      // 
      // splitContainer
      // 
      this.splitContainer.AccessibleDescription = null;
      this.splitContainer.AccessibleName = null;
      resources.ApplyResources( this.splitContainer, "AdvTBBYXb" );
      this.splitContainer.BackgroundImage = null;
      this.splitContainer.Font = null;
      this.splitContainer.Name = "AdvTBBYXb";
      // 
      // splitContainer.Panel1
      // 
      this.splitContainer.Panel1.AccessibleDescription = null;
      this.splitContainer.Panel1.AccessibleName = null;
      resources.ApplyResources( this.splitContainer.Panel1, "AdvTBBYXb.Panel1" );
      this.splitContainer.Panel1.BackgroundImage = null;
      this.splitContainer.Panel1.Controls.Add( this.cboxMainQueryFileName );
      this.splitContainer.Panel1.Controls.Add( this.cboxMainQueryFileAccessType );
      this.splitContainer.Panel1.Controls.Add( this.cboxMainQueryFileUserName );
      this.splitContainer.Panel1.Font = null;
      // 
      // splitContainer.Panel2
      // 
      this.splitContainer.Panel2.AccessibleDescription = null;
      this.splitContainer.Panel2.AccessibleName = null;
      resources.ApplyResources( this.splitContainer.Panel2, "AdvTBBYXb.Panel2" );
      this.splitContainer.Panel2.BackgroundImage = null;
      this.splitContainer.Panel2.Controls.Add( this.cboxMainQueryFileDomain );
      this.splitContainer.Panel2.Controls.Add( this.cboxMainQueryFileComputer );
      this.splitContainer.Panel2.Font = null;
      // 
      // cboxMainQueryFileName
      // 
      this.cboxMainQueryFileName.AccessibleDescription = null;
      this.cboxMainQueryFileName.AccessibleName = null;
      resources.ApplyResources( this.cboxMainQueryFileName, "cboxMainQueryFileName" );
      this.cboxMainQueryFileName.BackgroundImage = null;
      this.cboxMainQueryFileName.Name = "cboxMainQueryFileName";
      this.cboxMainQueryFileName.CheckBox = true;
      this.cboxMainQueryFileName.Checked = false;
      this.cboxMainQueryFileName.ComboBox = true;
      this.cboxMainQueryFileName.ComboBoxItemsSorted = false;
      this.cboxMainQueryFileName.ComboBoxSubstringChar = "%";
      this.cboxMainQueryFileName.ComboBoxSubstringItems = false;
      this.cboxMainQueryFileName.ComboBoxSubstringLeftRemove = true;
      databaseConnectionSettings1.ConnectionString = null;
      databaseConnectionSettings1.DatabaseProvider = null;
      this.cboxMainQueryFileName.DatabaseConfiguration = databaseConnectionSettings1;
      this.cboxMainQueryFileName.DisplayMember = "NomFichier";
      this.cboxMainQueryFileName.Grayed = false;
      this.cboxMainQueryFileName.IdValue = null;
      this.cboxMainQueryFileName.MaximumSize = new System.Drawing.Size(500, 200);
      this.cboxMainQueryFileName.ParentDisplayName = null;
      this.cboxMainQueryFileName.Query = null;
      this.cboxMainQueryFileName.ReceiveNotifications = true;
      this.cboxMainQueryFileName.SelectedIndex = -1;
      this.cboxMainQueryFileName.SelectedText = "";
      this.cboxMainQueryFileName.SendNotifications = true;
      this.cboxMainQueryFileName.TextEditDisabled = false;
      this.cboxMainQueryFileName.UseInternalValue = false;
      // 
      // cboxMainQueryFileAccessType
      // 
      this.cboxMainQueryFileAccessType.AccessibleDescription = null;
      this.cboxMainQueryFileAccessType.AccessibleName = null;
      resources.ApplyResources( this.cboxMainQueryFileAccessType, "cboxMainQueryFileAccessType" );
      this.cboxMainQueryFileAccessType.BackgroundImage = null;
      this.cboxMainQueryFileAccessType.Name = "cboxMainQueryFileAccessType";
      this.cboxMainQueryFileAccessType.CheckBox = true;
      this.cboxMainQueryFileAccessType.Checked = false;
      this.cboxMainQueryFileAccessType.ComboBox = true;
      this.cboxMainQueryFileAccessType.ComboBoxItemsSorted = false;
      this.cboxMainQueryFileAccessType.ComboBoxSubstringChar = "%";
      this.cboxMainQueryFileAccessType.ComboBoxSubstringItems = false;
      this.cboxMainQueryFileAccessType.ComboBoxSubstringLeftRemove = true;
      databaseConnectionSettings2.ConnectionString = null;
      databaseConnectionSettings2.DatabaseProvider = null;
      this.cboxMainQueryFileAccessType.DatabaseConfiguration = databaseConnectionSettings2;
      this.cboxMainQueryFileAccessType.DisplayMember = "AccessType";
      this.cboxMainQueryFileAccessType.Grayed = false;
      this.cboxMainQueryFileAccessType.IdValue = null;
      this.cboxMainQueryFileAccessType.MaximumSize = new System.Drawing.Size(500, 200);
      this.cboxMainQueryFileAccessType.ParentDisplayName = null;
      this.cboxMainQueryFileAccessType.Query = null;
      this.cboxMainQueryFileAccessType.ReceiveNotifications = true;
      this.cboxMainQueryFileAccessType.SelectedIndex = -1;
      this.cboxMainQueryFileAccessType.SelectedText = "";
      this.cboxMainQueryFileAccessType.SendNotifications = true;
      this.cboxMainQueryFileAccessType.TextEditDisabled = false;
      this.cboxMainQueryFileAccessType.UseInternalValue = false;
      // 
      // cboxMainQueryFileUserName
      // 
      this.cboxMainQueryFileUserName.AccessibleDescription = null;
      this.cboxMainQueryFileUserName.AccessibleName = null;
      resources.ApplyResources( this.cboxMainQueryFileUserName, "cboxMainQueryFileUserName" );
      this.cboxMainQueryFileUserName.BackgroundImage = null;
      this.cboxMainQueryFileUserName.Name = "cboxMainQueryFileUserName";
      this.cboxMainQueryFileUserName.CheckBox = true;
      this.cboxMainQueryFileUserName.Checked = false;
      this.cboxMainQueryFileUserName.ComboBox = true;
      this.cboxMainQueryFileUserName.ComboBoxItemsSorted = false;
      this.cboxMainQueryFileUserName.ComboBoxSubstringChar = "%";
      this.cboxMainQueryFileUserName.ComboBoxSubstringItems = false;
      this.cboxMainQueryFileUserName.ComboBoxSubstringLeftRemove = true;
      databaseConnectionSettings3.ConnectionString = null;
      databaseConnectionSettings3.DatabaseProvider = null;
      this.cboxMainQueryFileUserName.DatabaseConfiguration = databaseConnectionSettings3;
      this.cboxMainQueryFileUserName.DisplayMember = "UserName";
      this.cboxMainQueryFileUserName.Grayed = false;
      this.cboxMainQueryFileUserName.IdValue = null;
      this.cboxMainQueryFileUserName.MaximumSize = new System.Drawing.Size(500, 200);
      this.cboxMainQueryFileUserName.ParentDisplayName = null;
      this.cboxMainQueryFileUserName.Query = null;
      this.cboxMainQueryFileUserName.ReceiveNotifications = true;
      this.cboxMainQueryFileUserName.SelectedIndex = -1;
      this.cboxMainQueryFileUserName.SelectedText = "";
      this.cboxMainQueryFileUserName.SendNotifications = true;
      this.cboxMainQueryFileUserName.TextEditDisabled = false;
      this.cboxMainQueryFileUserName.UseInternalValue = false;
      // 
      // cboxMainQueryFileComputer
      // 
      this.cboxMainQueryFileComputer.AccessibleDescription = null;
      this.cboxMainQueryFileComputer.AccessibleName = null;
      resources.ApplyResources( this.cboxMainQueryFileComputer, "cboxMainQueryFileComputer" );
      this.cboxMainQueryFileComputer.BackgroundImage = null;
      this.cboxMainQueryFileComputer.Name = "cboxMainQueryFileComputer";
      this.cboxMainQueryFileComputer.CheckBox = true;
      this.cboxMainQueryFileComputer.Checked = false;
      this.cboxMainQueryFileComputer.ComboBox = true;
      this.cboxMainQueryFileComputer.ComboBoxItemsSorted = false;
      this.cboxMainQueryFileComputer.ComboBoxSubstringChar = "%";
      this.cboxMainQueryFileComputer.ComboBoxSubstringItems = false;
      this.cboxMainQueryFileComputer.ComboBoxSubstringLeftRemove = true;
      databaseConnectionSettings4.ConnectionString = null;
      databaseConnectionSettings4.DatabaseProvider = null;
      this.cboxMainQueryFileComputer.DatabaseConfiguration = databaseConnectionSettings4;
      this.cboxMainQueryFileComputer.DisplayMember = "Computer";
      this.cboxMainQueryFileComputer.Grayed = false;
      this.cboxMainQueryFileComputer.IdValue = null;
      this.cboxMainQueryFileComputer.MaximumSize = new System.Drawing.Size(500, 200);
      this.cboxMainQueryFileComputer.ParentDisplayName = null;
      this.cboxMainQueryFileComputer.Query = null;
      this.cboxMainQueryFileComputer.ReceiveNotifications = true;
      this.cboxMainQueryFileComputer.SelectedIndex = -1;
      this.cboxMainQueryFileComputer.SelectedText = "";
      this.cboxMainQueryFileComputer.SendNotifications = true;
      this.cboxMainQueryFileComputer.TextEditDisabled = false;
      this.cboxMainQueryFileComputer.UseInternalValue = false;
      // 
      // cboxMainQueryFileDomain
      // 
      this.cboxMainQueryFileDomain.AccessibleDescription = null;
      this.cboxMainQueryFileDomain.AccessibleName = null;
      resources.ApplyResources( this.cboxMainQueryFileDomain, "cboxMainQueryFileDomain" );
      this.cboxMainQueryFileDomain.BackgroundImage = null;
      this.cboxMainQueryFileDomain.Name = "cboxMainQueryFileDomain";
      this.cboxMainQueryFileDomain.CheckBox = true;
      this.cboxMainQueryFileDomain.Checked = false;
      this.cboxMainQueryFileDomain.ComboBox = true;
      this.cboxMainQueryFileDomain.ComboBoxItemsSorted = false;
      this.cboxMainQueryFileDomain.ComboBoxSubstringChar = "%";
      this.cboxMainQueryFileDomain.ComboBoxSubstringItems = false;
      this.cboxMainQueryFileDomain.ComboBoxSubstringLeftRemove = false;
      databaseConnectionSettings5.ConnectionString = null;
      databaseConnectionSettings5.DatabaseProvider = null;
      this.cboxMainQueryFileDomain.DatabaseConfiguration = databaseConnectionSettings5;
      this.cboxMainQueryFileDomain.DisplayMember = "Domaine";
      this.cboxMainQueryFileDomain.Grayed = false;
      this.cboxMainQueryFileDomain.IdValue = null;
      this.cboxMainQueryFileDomain.MaximumSize = new System.Drawing.Size(500, 200);
      this.cboxMainQueryFileDomain.ParentDisplayName = null;
      this.cboxMainQueryFileDomain.Query = null;
      this.cboxMainQueryFileDomain.ReceiveNotifications = true;
      this.cboxMainQueryFileDomain.SelectedIndex = -1;
      this.cboxMainQueryFileDomain.SelectedText = "";
      this.cboxMainQueryFileDomain.SendNotifications = true;
      this.cboxMainQueryFileDomain.TextEditDisabled = false;
      this.cboxMainQueryFileDomain.UseInternalValue = false;
      // 
      // FileAccessSection
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources( this, "$this" );
      this.BackgroundImage = null;
      this.Controls.Add( this.splitContainer );
      this.Name = "FileAccessSection";
      this.ReceiveNotifications = true;
      this.splitContainer.Panel1.ResumeLayout( false );
      this.splitContainer.Panel2.ResumeLayout( false );
      this.splitContainer.ResumeLayout( false );
      ((System.ComponentModel.ISupportInitialize)(this.cboxMainQueryFileName)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cboxMainQueryFileAccessType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cboxMainQueryFileUserName)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cboxMainQueryFileComputer)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cboxMainQueryFileDomain)).EndInit();
      this.ResumeLayout( false );

    }
    #endregion
  }
}
