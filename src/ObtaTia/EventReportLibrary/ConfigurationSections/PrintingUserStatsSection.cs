/*
 * Builds a report settings panel for print statistics and turns its selections into report
 * conditions and pick-list queries. The constructor lays out the child controls once; the
 * UpdateQueries override then registers conditions and assigns a query to each pick list. The
 * three pick lists fill from the database, while the three numeric controls take typed Int32
 * values with a comparison operator.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObtaTia.ConfigurationItems;
using ObtaTia.DocumentLibrary;
using ObtaTia.DocumentLibrary.ConfigurationControls;
using Licensing;

#endregion

namespace ObtaTia.EventReportLibrary.ConfigurationSections
{
    /// <summary>
    /// Settings panel: three pick lists on the left half of the split, three numeric conditions on
    /// the right.
    /// </summary>
    public class PrintingUserStatsSection : EventReportSectionBase
    {
        #region Fields

        private IContainer components;
        private CheckComboConfig oCNumberOfPages;
        private CheckOperatorListConfig oNumericCondition1;
        private CheckOperatorListConfig oNumericCondition2;
        private SplitContainer splitContainer;
        private CheckOperatorListConfig oNumericCondition3;
        private CheckComboConfig oPrintedByUser;
        private CheckComboConfig oPrintedTo;

        #endregion

        #region Constructors and Destructors

        public PrintingUserStatsSection()
        {
            // The child control fields stay null until this call creates them, so any use of them
            // must come after construction.
            InitializeComponent();
        }

        #endregion

        #region Methods
        /// <summary>
        /// Disposes the designer component container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each BeginInit and SuspendLayout call is paired with an EndInit or ResumeLayout call at
        /// the end, so layout runs once, after every property is set.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PrintingUserStatsSection));
            DatabaseConnectionSettings databaseConnectionSettings1 = new DatabaseConnectionSettings();
            DatabaseConnectionSettings databaseConnectionSettings2 = new DatabaseConnectionSettings();
            DatabaseConnectionSettings databaseConnectionSettings3 = new DatabaseConnectionSettings();
            oCNumberOfPages = new CheckComboConfig();
            oNumericCondition1 = new CheckOperatorListConfig();
            oNumericCondition2 = new CheckOperatorListConfig();
            splitContainer = new SplitContainer();
            oPrintedByUser = new CheckComboConfig();
            oPrintedTo = new CheckComboConfig();
            oNumericCondition3 = new CheckOperatorListConfig();
            ((ISupportInitialize)oCNumberOfPages).BeginInit();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            ((ISupportInitialize)oPrintedByUser).BeginInit();
            ((ISupportInitialize)oPrintedTo).BeginInit();
            SuspendLayout();
            // 
            // oCNumberOfPages
            // 
            oCNumberOfPages.AccessibleDescription = null;
            oCNumberOfPages.AccessibleName = null;
            resources.ApplyResources(oCNumberOfPages, NativeLoader.DecryptString(23806));
            oCNumberOfPages.BackgroundImage = null;
            oCNumberOfPages.CheckBox = true;
            oCNumberOfPages.Checked = false;
            oCNumberOfPages.ComboBox = true;
            oCNumberOfPages.ComboBoxItemsSorted = false;
            oCNumberOfPages.ComboBoxPosition = 106;
            oCNumberOfPages.ComboBoxSubstringChar = NativeLoader.DecryptString(23826);
            oCNumberOfPages.ComboBoxSubstringItems = false;
            oCNumberOfPages.ComboBoxSubstringLeftRemove = true;
            databaseConnectionSettings1.ConnectionString = null;
            databaseConnectionSettings1.DatabaseProvider = null;
            oCNumberOfPages.DatabaseConfiguration = databaseConnectionSettings1;
            oCNumberOfPages.DisplayMember = NativeLoader.DecryptString(23832);
            oCNumberOfPages.Grayed = false;
            oCNumberOfPages.IdValue = null;
            oCNumberOfPages.MaximumSize = new Size(500, 200);
            oCNumberOfPages.Name = NativeLoader.DecryptString(23848);
            oCNumberOfPages.ParentDisplayName = null;
            oCNumberOfPages.Query = null;
            oCNumberOfPages.ReceiveNotifications = true;
            oCNumberOfPages.SelectedIndex = -1;
            oCNumberOfPages.SelectedText = "";
            oCNumberOfPages.SendNotifications = true;
            oCNumberOfPages.TextEditDisabled = false;
            oCNumberOfPages.UseInternalValue = false;
            // 
            // oNumericCondition1
            // 
            oNumericCondition1.AccessibleDescription = null;
            oNumericCondition1.AccessibleName = null;
            resources.ApplyResources(oNumericCondition1, NativeLoader.DecryptString(23868));
            oNumericCondition1.BackgroundImage = null;
            oNumericCondition1.CheckBox = true;
            oNumericCondition1.Checked = false;
            oNumericCondition1.ComboBox = false;
            oNumericCondition1.ComboBoxPosition = 140;
            oNumericCondition1.DefaultUnit = -1;
            oNumericCondition1.Grayed = false;
            oNumericCondition1.MaximumSize = new Size(500, 200);
            oNumericCondition1.Name = NativeLoader.DecryptString(23894);
            oNumericCondition1.Operator = 3;
            oNumericCondition1.ParentDisplayName = null;
            oNumericCondition1.ReceiveNotifications = false;
            oNumericCondition1.SelectedIndex = -1;
            oNumericCondition1.SelectedText = NativeLoader.DecryptString(23920);
            oNumericCondition1.SendNotifications = false;
            oNumericCondition1.TextEditDisabled = false;
            oNumericCondition1.Unit = NativeLoader.DecryptString(23926);
            oNumericCondition1.UnitMode = CheckOperatorConfigBase.OperatorUnitMode.Fixed;
            oNumericCondition1.UseInternalValue = false;
            oNumericCondition1.ValueType = TypeCode.Int32;
            // 
            // oNumericCondition2
            // 
            oNumericCondition2.AccessibleDescription = null;
            oNumericCondition2.AccessibleName = null;
            resources.ApplyResources(oNumericCondition2, NativeLoader.DecryptString(23938));
            oNumericCondition2.BackgroundImage = null;
            oNumericCondition2.CheckBox = true;
            oNumericCondition2.Checked = false;
            oNumericCondition2.ComboBox = false;
            oNumericCondition2.ComboBoxPosition = 140;
            oNumericCondition2.DefaultUnit = -1;
            oNumericCondition2.Grayed = false;
            oNumericCondition2.MaximumSize = new Size(500, 200);
            oNumericCondition2.Name = NativeLoader.DecryptString(23960);
            oNumericCondition2.Operator = 3;
            oNumericCondition2.ParentDisplayName = null;
            oNumericCondition2.ReceiveNotifications = false;
            oNumericCondition2.SelectedIndex = -1;
            oNumericCondition2.SelectedText = NativeLoader.DecryptString(23982);
            oNumericCondition2.SendNotifications = false;
            oNumericCondition2.TextEditDisabled = false;
            oNumericCondition2.Unit = NativeLoader.DecryptString(23988);
            oNumericCondition2.UnitMode = CheckOperatorConfigBase.OperatorUnitMode.Selectable;
            oNumericCondition2.UseInternalValue = false;
            oNumericCondition2.ValueType = TypeCode.Int32;
            // 
            // splitContainer
            // 
            splitContainer.AccessibleDescription = null;
            splitContainer.AccessibleName = null;
            resources.ApplyResources(splitContainer, NativeLoader.DecryptString(23996));
            splitContainer.BackgroundImage = null;
            splitContainer.Font = null;
            splitContainer.Name = NativeLoader.DecryptString(24030);
            // 
            // splitContainer.Panel1
            // 
            splitContainer.Panel1.AccessibleDescription = null;
            splitContainer.Panel1.AccessibleName = null;
            resources.ApplyResources(splitContainer.Panel1, NativeLoader.DecryptString(24064));
            splitContainer.Panel1.BackgroundImage = null;
            splitContainer.Panel1.Controls.Add(oPrintedByUser);
            splitContainer.Panel1.Controls.Add(oPrintedTo);
            splitContainer.Panel1.Controls.Add(oCNumberOfPages);
            splitContainer.Panel1.Font = null;
            // 
            // splitContainer.Panel2
            // 
            splitContainer.Panel2.AccessibleDescription = null;
            splitContainer.Panel2.AccessibleName = null;
            resources.ApplyResources(splitContainer.Panel2, NativeLoader.DecryptString(24112));
            splitContainer.Panel2.BackgroundImage = null;
            splitContainer.Panel2.Controls.Add(oNumericCondition3);
            splitContainer.Panel2.Controls.Add(oNumericCondition2);
            splitContainer.Panel2.Controls.Add(oNumericCondition1);
            splitContainer.Panel2.Font = null;
            // 
            // oPrintedByUser
            // 
            oPrintedByUser.AccessibleDescription = null;
            oPrintedByUser.AccessibleName = null;
            resources.ApplyResources(oPrintedByUser, NativeLoader.DecryptString(24160));
            oPrintedByUser.BackgroundImage = null;
            oPrintedByUser.CheckBox = true;
            oPrintedByUser.Checked = false;
            oPrintedByUser.ComboBox = true;
            oPrintedByUser.ComboBoxItemsSorted = false;
            oPrintedByUser.ComboBoxPosition = 106;
            oPrintedByUser.ComboBoxSubstringChar = NativeLoader.DecryptString(24182);
            oPrintedByUser.ComboBoxSubstringItems = true;
            oPrintedByUser.ComboBoxSubstringLeftRemove = false;
            databaseConnectionSettings2.ConnectionString = null;
            databaseConnectionSettings2.DatabaseProvider = null;
            oPrintedByUser.DatabaseConfiguration = databaseConnectionSettings2;
            oPrintedByUser.DisplayMember = NativeLoader.DecryptString(24188);
            oPrintedByUser.Grayed = false;
            oPrintedByUser.IdValue = null;
            oPrintedByUser.MaximumSize = new Size(500, 200);
            oPrintedByUser.Name = NativeLoader.DecryptString(24204);
            oPrintedByUser.ParentDisplayName = null;
            oPrintedByUser.Query = null;
            oPrintedByUser.ReceiveNotifications = true;
            oPrintedByUser.SelectedIndex = -1;
            oPrintedByUser.SelectedText = "";
            oPrintedByUser.SendNotifications = true;
            oPrintedByUser.TextEditDisabled = false;
            oPrintedByUser.UseInternalValue = false;
            // 
            // oPrintedTo
            // 
            oPrintedTo.AccessibleDescription = null;
            oPrintedTo.AccessibleName = null;
            resources.ApplyResources(oPrintedTo, NativeLoader.DecryptString(24226));
            oPrintedTo.BackgroundImage = null;
            oPrintedTo.CheckBox = true;
            oPrintedTo.Checked = false;
            oPrintedTo.ComboBox = true;
            oPrintedTo.ComboBoxItemsSorted = false;
            oPrintedTo.ComboBoxPosition = 106;
            oPrintedTo.ComboBoxSubstringChar = NativeLoader.DecryptString(24250);
            oPrintedTo.ComboBoxSubstringItems = false;
            oPrintedTo.ComboBoxSubstringLeftRemove = true;
            databaseConnectionSettings3.ConnectionString = null;
            databaseConnectionSettings3.DatabaseProvider = null;
            oPrintedTo.DatabaseConfiguration = databaseConnectionSettings3;
            oPrintedTo.DisplayMember = NativeLoader.DecryptString(24256);
            oPrintedTo.Grayed = false;
            oPrintedTo.IdValue = null;
            oPrintedTo.MaximumSize = new Size(500, 200);
            oPrintedTo.Name = NativeLoader.DecryptString(24276);
            oPrintedTo.ParentDisplayName = null;
            oPrintedTo.Query = null;
            oPrintedTo.ReceiveNotifications = true;
            oPrintedTo.SelectedIndex = -1;
            oPrintedTo.SelectedText = "";
            oPrintedTo.SendNotifications = true;
            oPrintedTo.TextEditDisabled = false;
            oPrintedTo.UseInternalValue = false;
            // 
            // oNumericCondition3
            // 
            oNumericCondition3.AccessibleDescription = null;
            oNumericCondition3.AccessibleName = null;
            resources.ApplyResources(oNumericCondition3, NativeLoader.DecryptString(24300));
            oNumericCondition3.BackgroundImage = null;
            oNumericCondition3.CheckBox = true;
            oNumericCondition3.Checked = false;
            oNumericCondition3.ComboBox = false;
            oNumericCondition3.ComboBoxPosition = 140;
            oNumericCondition3.DefaultUnit = -1;
            oNumericCondition3.Grayed = false;
            oNumericCondition3.MaximumSize = new Size(500, 200);
            oNumericCondition3.Name = NativeLoader.DecryptString(24334);
            oNumericCondition3.Operator = 3;
            oNumericCondition3.ParentDisplayName = null;
            oNumericCondition3.ReceiveNotifications = false;
            oNumericCondition3.SelectedIndex = -1;
            oNumericCondition3.SelectedText = NativeLoader.DecryptString(24368);
            oNumericCondition3.SendNotifications = false;
            oNumericCondition3.TextEditDisabled = false;
            oNumericCondition3.Unit = NativeLoader.DecryptString(24376);
            oNumericCondition3.UnitMode = CheckOperatorConfigBase.OperatorUnitMode.Fixed;
            oNumericCondition3.UseInternalValue = false;
            oNumericCondition3.ValueType = TypeCode.Int32;
            // 
            // PrintingUserStatsSection
            // 
            AccessibleDescription = null;
            AccessibleName = null;
            resources.ApplyResources(this, NativeLoader.DecryptString(24388));
            BackgroundImage = null;
            Controls.Add(splitContainer);
            Name = NativeLoader.DecryptString(24402);
            ReceiveNotifications = true;
            ((ISupportInitialize)oCNumberOfPages).EndInit();
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel2.ResumeLayout(false);
            splitContainer.ResumeLayout(false);
            ((ISupportInitialize)oPrintedByUser).EndInit();
            ((ISupportInitialize)oPrintedTo).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Rebuilds this section's report conditions and pick-list queries; the local conditions
        /// start anew first so the ones below replace those of the last call.
        /// </summary>
        protected override void UpdateQueries()
        {
            ResetLocalConditions();

            LocalConditions.Add(new ConditionListItem("Printing.User"));    
            LocalConditions.Add(new ConditionListItem("Printing.Printer"));

            // Only the three pick lists are passed to AddLocalCondition here; the numeric
            // conditions are not.
            AddLocalCondition(oPrintedByUser, NativeLoader.DecryptString(24518));
            AddLocalCondition(oPrintedTo, NativeLoader.DecryptString(24534));
            AddLocalCondition(oCNumberOfPages, NativeLoader.DecryptString(24554));
            // Each pick list gets its own query; the user list joins scope 2 entries to users by
            // domain and username, then to the person for the display name.
            GenerateQuery(oPrintedByUser, "SELECT [Users].[ID],[Person].[Name] FROM[Network].[Scopes] , [Users], [Person] WHERE[Network].[Scopes].[ID] = 2 AND [Users].[Domain] = [Network].[Scopes].[Data1ID] AND [Users].[Username] = [Network].[Scopes].[Data2ID] AND [Users].[Person] = [Person].[ID]");
            // This query has no filter, so every row of the printers table is offered, with ID as
            // the value and Name as the text.
            GenerateQuery(oPrintedTo, "SELECT [ID],[Name] FROM [Printing].[Printers]");
            // The number-of-pages list reads the values of its own field.
            GenerateQuery(oCNumberOfPages);
        }



        #endregion
    }
}
