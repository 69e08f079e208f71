namespace ObtaTia.DocumentLibrary.DatabaseHelper
{
    /// <summary>
    /// Columns of the computer views that the snapshot reports filter, sort and group by.
    /// </summary>
    public static class DatabaseFields
    {
        public const string ComputerName = "ComputerName";
        public const string Domain = "Domain";
        public const string Container = "Container";
        public const string Subnet = "Subnet";
    }
}
