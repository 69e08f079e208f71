namespace ObtaTia.DocumentConfigurations
{
    /// <summary>
    /// Names under which pages keep their settings in a configuration.
    /// </summary>
    public static class SectionNames
    {
        public const string SnapshotComputerFilterSection = "SnapshotComputerFilterSection";
        public const string SnapshotComputerSortSection = "SnapshotComputerSortSection";
    }
}
