namespace ObtaTia.DocumentLibrary.ConfigurationControls
{
    /// <summary>
    /// The name the page designers give CheckBoxValueBase, the base of the check box items.
    /// </summary>
    public class CheckBoxConfigBase : CheckBoxValueBase
    {
    }
}
