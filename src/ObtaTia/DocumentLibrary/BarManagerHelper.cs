/*
 * Builds and shows DevExpress popup context menus from the action items of a document
 * configuration. ShowContextMenu takes the selected configuration's items, empties the menu, sets
 * its caption, then hands off to AddPopupMenuItems and shows the menu at the cursor. Every button
 * is created on the static BarManager field, which both methods share.
 */
namespace ObtaTia.DocumentLibrary
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using ObtaTia.DocumentLibrary.DocumentConfigurations;

    public static class BarManagerHelper
    {
        public static BarManager BarManager;

        public static void AddPopupMenuItems(PopupMenu popupMenu, List<ActionMenuItem> menuItems)
        {
            if (menuItems == null)
            {
                return;
            }

            // The first created item is remembered so that, after the loop, all of its links start
            // a group and get a separator before them.
            BarItem firstBarItem = null;
            foreach (ActionMenuItem menuItem in menuItems)
            {
                BarItem item = new BarButtonItem(BarManager, menuItem.DisplayName, menuItem.IconId);

                if (firstBarItem == null)
                {
                    firstBarItem = item;
                }

                item.ItemClick += menuItem.MenuItemActionRoutine;
                // The item's Name holds the menu item's verb.
                item.Name = menuItem.Verb;
                popupMenu.AddItem(item);
            }

            if (firstBarItem != null)
            {
                foreach (BarItemLink link in firstBarItem.Links)
                {
                    link.BeginGroup = true;
                }
            }
        }

        public static void ShowContextMenu(DocumentConfiguration selectedDocConfig, string menuName, PopupMenu popupMenu)
        {
            if (selectedDocConfig != null)
            {
                List<ActionMenuItem> itemContextMenuItems = selectedDocConfig.GetActionMenuItems();
                // With no items, the menu keeps its previous links and is not shown.
                if (itemContextMenuItems == null || itemContextMenuItems.Count == 0)
                {
                    return;
                }

                // Clears the old links, and disposes their items, which the shared manager would
                // keep, so the actions of earlier selections do not pile up.
                List<BarItem> oldItems = new List<BarItem>();
                foreach (BarItemLink link in popupMenu.ItemLinks)
                {
                    oldItems.Add(link.Item);
                }
                popupMenu.ClearLinks();
                oldItems.ForEach(item => item.Dispose());
                popupMenu.MenuCaption = menuName;
                AddPopupMenuItems(popupMenu, itemContextMenuItems);
                // Control.MousePosition is in screen coordinates.
                popupMenu.ShowPopup(Control.MousePosition);
            }
        }
    }
}
