using ObtaTia.DocumentConfigurations;
using ObtaTia.EventReportLibrary.DatabaseHelper;
using ObtaTia.EventReportLibrary.Properties;

namespace ObtaTia.EventReportLibrary.Reports
{
	/// <summary>
	/// The tracked processes, one row each: start and stop, computer, process id, file, user and
	/// domain; grouped by the given field when grouping is on.
	/// </summary>
	public class ProcessTrackingReport : EventReportBase
	{
		public ProcessTrackingReport(string groupField, bool groupEnabled)
		{
			AddColumn(Resources.StartDate, "DateStart");
			AddColumn(Resources.StopDate, "DateStop");
			AddColumn(Resources.Computer, "Machine");
			AddColumn(Resources.ProcessID, "ProcessID");
			AddColumn(Resources.FileName, "Fichier");
			AddColumn(Resources.UserName, "NomUser");
			AddColumn(Resources.DomainName, "NomDomain");
			DataSource = new QueryEventDesign();
			if (groupEnabled)
			{
				GroupField = groupField;
			}
		}
	}
}
