namespace ObtaTia.ConfigurationItems
{
    /// <summary>
    /// The check DateTimeConfig runs before it builds its editors. Nothing hands it a product,
    /// a key or a licence, it gives no result, and nothing in the item or the program names a
    /// prerequisite of a date and time item, so it finds nothing to refuse.
    /// </summary>
    internal static class PrereqCheck
    {
        public static void Run()
        {
        }
    }
}
