namespace ObtaTia.DocumentLibrary.ConfigurationControls
{
    /// <summary>
    /// Base of the items a configuration page is made of.
    /// </summary>
    public class ConfigurationItem : ConfigurationControl
    {
    }
}
