using System.Windows.Forms;
using ObtaTia.DocumentLibrary.ConfigurationControls;

namespace ObtaTia.EventReportLibrary.ConfigurationSections
{
    public partial class PrintingReportSection : EventReportSectionBase
    {

		#region Constructors

        public PrintingReportSection()
        {
            //
            // Please don't modify these lines.
            //
            InitializeComponent();
        }

		#endregion

		#region Overrides

		protected override void UpdateQueries()
		{
            ResetLocalConditions();

            // Height and Width conditions are added on every call, whatever the state of the total size
            // and page count controls.
            LocalConditions.Add(new ConditionListItem("Height"));
            LocalConditions.Add(new ConditionListItem("Width"));

            // These condition names must match the names given to GenerateQuery below, and differ
            // from each control's DisplayMember.
            AddLocalCondition(printerName, "PageSize");
            AddLocalCondition(serverName, "PrintingTemp");
            AddLocalCondition(userName, "Landingposition");

			GenerateQuery(printerName, "PageSize");
			GenerateQuery(serverName , "PrintingTemp");
			GenerateQuery(userName , "Landingposition");
		}

		#endregion


    }
}
