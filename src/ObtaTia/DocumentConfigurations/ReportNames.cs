namespace ObtaTia.DocumentConfigurations
{
    public static class ReportNames
    {
        /// <summary>
        /// Internal names of the pages that the snapshot reports add.
        /// </summary>
        public static class ReportTitles
        {
            public const string SnapshotSelection = "SnapshotSelection";
            public const string ComputerSelection = "ComputerSelection";
            public const string ColumnsSort = "ColumnsSort";
        }
    }
}
