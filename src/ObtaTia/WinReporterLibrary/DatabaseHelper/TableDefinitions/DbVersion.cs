namespace ObtaTia.WinReporterLibrary.DatabaseHelper.TableDefinitions
{
    /// <summary>
    /// The versions of the WinReporter database that tables and fields came with. vTable stands for
    /// a table that is there from the first version; its fields name their own versions.
    /// </summary>
    public enum DbVersion
    {
        vTable = 0,
        v3 = 3,
        v4 = 4
    }
}
