namespace ObtaTia.DocumentLibrary.DatabaseHelper
{
    /// <summary>
    /// Conditions on the computer view (alias d) of the snapshot reports.
    /// </summary>
    public static class DatabaseQueries
    {
        public const string OSWorkstationSQL = "d.OsLevel = 0";
        public const string OSServerSQL = "d.OsLevel > 0";
    }
}
