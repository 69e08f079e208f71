/*
 * Sets up a query data set with an empty connection string and provider, its disabled state taken
 * from Manual, and field names translated through the event report columns.
 */
namespace ObtaTia.EventReportLibrary.DatabaseHelper
{
  using DocumentLibrary;
  using DocumentLibrary.DatabaseHelper;

  public class QueryEventDesign : QueryDataSetBase
  {
    protected override bool ShouldSerializeTables()
    {
      return false;
    }
    public QueryEventDesign()
    {
      m_bDisabled = Manual;
      m_ConnectionString = "";
      m_DatabaseProvider = "";
      FieldTranslation = new DocumentLibrary.DatabaseHelper.FieldTranslator.TranslateFields( EventReports.EventReportColumns.TranslateFields );
    }
  }
}
