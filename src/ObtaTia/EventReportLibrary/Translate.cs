namespace ObtaTia.EventReportLibrary
{
    /// <summary>
    /// Names the pages read in the results of their list queries.
    /// </summary>
    public static class Translate
    {
        /// <summary>
        /// The columns of the file access list query, as the file access page's lists show them.
        /// </summary>
        public static class FileAccessSectionTexts
        {
            public const string C_COLUMN_FILENAME = "NomFichier";
            public const string C_COLUMN_ACCESS_TYPE = "AccessType";
            public const string C_COLUMN_USER_NAME = "UserName";
            public const string C_COLUMN_COMPUTER = "Computer";
            public const string C_COLUMN_DOMAIN = "Domaine";
        }
    }
}
