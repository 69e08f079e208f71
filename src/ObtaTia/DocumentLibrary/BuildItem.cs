namespace ObtaTia.DocumentLibrary
{
    /// <summary>
    /// Turns a saved text line into the value of a list item, as ImageListBoxHelper.AddRange uses
    /// it.
    /// </summary>
    public delegate object BuildItem(string textItem);
}
