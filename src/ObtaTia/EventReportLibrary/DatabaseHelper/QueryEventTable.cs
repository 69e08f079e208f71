namespace ObtaTia.EventReportLibrary.DatabaseHelper
{
  using DocumentLibrary.DatabaseHelper;

  /// <summary>
  /// The rows of an event query, read when the table is made.
  /// </summary>
  public class QueryEventTable : QueryDataTable
  {
    public QueryEventTable(string connectionString, string databaseProvider, string query)
      : base(connectionString, databaseProvider, query)
    {
    }
  }
}
