/*
 * Holds one context-menu action: the text shown, a verb, an icon number and the click handler, all
 * in public fields that the constructor sets and callers may change.
 */
using DevExpress.XtraBars;

namespace ObtaTia.DocumentLibrary.DocumentConfigurations
{
    /// <summary>
    /// An action of a configuration's context menu.
    /// </summary>
    public class ActionMenuItem
    {
        public string DisplayName;
        public string Verb;
        public int IconId;
        public ItemClickEventHandler MenuItemActionRoutine;

        public ActionMenuItem(string displayName, string verb, int iconId, ItemClickEventHandler menuItemActionRoutine)
        {
            DisplayName = displayName;
            Verb = verb;
            IconId = iconId;
            MenuItemActionRoutine = menuItemActionRoutine;
        }
    }
}
