namespace ObtaTia.DocumentConfigurations
{
    /// <summary>
    /// The database profiles that reports give their Database page.
    /// </summary>
    public static class ProfileModes
    {
        public const string Snapshot = "DatabaseSnapshotView";
    }
}
