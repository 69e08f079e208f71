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
		public ServiceErrorsReport()
		{
			AddColumn(Resources.ServiceName, "ServiceName");
			AddColumn(Resources.ErrorCode, "ErrorCode");
			AddColumn(Resources.FailedToStart, "FailedToStart");
			AddColumn(Resources.HungOnStarting, "HungOnStarting");
			AddColumn(Resources.StopWithError, "StopWithError");
			AddColumn(Resources.Crash, "Crash");
			AddColumn(Resources.TimeOut, "TimeOut");
			AddColumn(Resources.CorrectiveAction, "CorrectiveAction");
			AddColumn(Resources.Start, "Started");
			AddColumn(Resources.Stop, "Stopped");
			DataSource = new QueryEventDesign();
		}
	}
}
