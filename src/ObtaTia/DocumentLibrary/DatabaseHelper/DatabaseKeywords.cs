namespace ObtaTia.DocumentLibrary.DatabaseHelper
{
    /// <summary>
    /// Sort orders, written after a field name.
    /// </summary>
    public static class DatabaseKeywords
    {
        public const string Ascending = " ASC";
        public const string Descending = " DESC";
    }
}
