using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using ObtaTia.DocumentConfigurations;
using ObtaTia.EventReportLibrary.DatabaseHelper;
using ObtaTia.EventReportLibrary.Properties;

namespace ObtaTia.EventReportLibrary.Reports
{
	/// <summary>
	/// The service errors, one row a service: its error code and how often each kind of error
	/// occurred.
	/// </summary>
	public class ServiceErrorsReport : EventReportBase
	{
		private QueryEventDesign queryEvent;
		private XRTable headerTable;
		private XRTableRow headerRow;
		private XRTable detailTable;
		private XRTableRow detailRow;

		public ServiceErrorsReport()
		{
			InitializeComponent();
		}

		private void AddColumn(string caption, string field)
		{
			XRTableCell headerCell = new XRTableCell();
			headerCell.Text = caption;
			headerCell.Borders = BorderSide.All;
			headerCell.TextAlignment = TextAlignment.MiddleCenter;
			headerRow.Cells.Add(headerCell);
			XRTableCell detailCell = new XRTableCell();
			detailCell.DataBindings.Add("Text", null, field);
			detailCell.Borders = BorderSide.Left | BorderSide.Right | BorderSide.Bottom;
			detailRow.Cells.Add(detailCell);
		}

		private void InitializeComponent()
		{
			this.queryEvent = new QueryEventDesign();
			this.headerTable = new XRTable();
			this.headerRow = new XRTableRow();
			this.detailTable = new XRTable();
			this.detailRow = new XRTableRow();
			this.headerTable.Rows.Add(this.headerRow);
			this.detailTable.Rows.Add(this.detailRow);
			AddColumn(Resources.ServiceName, "ServiceName");
			AddColumn(Resources.ErrorCode, "ErrorCode");
			AddColumn(Resources.FailedToStart, "FailedToStart");
			AddColumn(Resources.HungOnStarting, "HungOnStarting");
			AddColumn(Resources.StopWithError, "StopWithError");
			AddColumn(Resources.Crash, "Crash");
			AddColumn(Resources.TimeOut, "TimeOut");
			AddColumn(Resources.CorrectiveAction, "CorrectiveAction");
			// 
			// GroupHeader1
			// 
			this.GroupHeader1.Controls.Add(this.headerTable);
			this.GroupHeader1.Height = 42;
			// 
			// Detail
			// 
			this.Detail.Controls.Add(this.detailTable);
			this.Detail.Height = 17;
			// 
			// ServiceErrorsReport
			// 
			this.queryEvent.DataSetName = "queryEvent";
			this.DataSource = this.queryEvent;
			this.Landscape = true;
			this.PageHeight = 827;
			this.PageWidth = 1169;
		}
	}
}
