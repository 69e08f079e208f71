namespace ObtaTia.DocumentConfigurations
{
    /// <summary>
    /// Internal names of the pages that every database report adds.
    /// </summary>
    public static class Language
    {
        public const string DocumentConfigurations_Database = "Database";
        public const string DocumentConfigurations_Layout = "Layout";
        public const string DocumentConfigurations_DocumentGeneration = "DocumentGeneration";
        public const string DocumentConfigurations_Time = "Time";
    }
}
