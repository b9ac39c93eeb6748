/*
 * Extension methods over lists of context menu items: one searches the menu tree by identifier,
 * the other flattens it into one list. Flattening recurses into sub-menus first, so nested items
 * come back as copies whose titles combine each ancestor title through a resource format string,
 * and items with a title already present are dropped.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Refrence = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Models
{
    public static class ListContextMenuItemExtensions
    {
        /// <summary>
        /// Depth-first search in list order that checks an item before its sub-items, so a matching
        /// parent wins over matching children; returns null when nothing matches.
        /// </summary>
        public static IContextMenuItem FindMenuItem(this List<IContextMenuItem> self, string identifier)
        {
            foreach (var item in self)
            {
                if (item.Identifier == identifier) { return item; }
                else if (item.SubItems != null && item.SubItems.Count > 0)
                {
                    // Empty or null sub-lists are skipped; a null result means keep scanning
                    // siblings.
                    var subItem = FindMenuItem(item.SubItems, identifier);
                    if (subItem != null)
                    {
                        return subItem;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Creates a list by extrapolating all lower level menu items into a master list of child menu items.
        /// </summary>
        /// <param name="self">Master List to process</param>
        /// <returns>Extended child list.</returns>
        public static List<IContextMenuItem> ToMenuItemsList(this List<IContextMenuItem> self)
        {
            var menuList = new List<IContextMenuItem>();

            foreach (var item in self)
            {
                // Only items with null SubItems are kept as leaves; an item with an empty sub-list
                // contributes nothing, and parents themselves are never added.
                if (item.SubItems == null)
                {
                    if (!menuList.Exists(c => c.Title == item.Title))
                    {
                        menuList.Add(item);
                    }
                }
                else
                {
                    /* Since there are subitems for this particular item, 
                    * we need to preappend the main menu'sc item name to the submenu's name.
                    */
                    foreach (var listedSubItem in item.SubItems.ToMenuItemsList())
                    {
                        // The recursive call has already prefixed deeper titles, so for A > B > C
                        // the inner level formats B with C, and this level formats A with that
                        // result. IsDefault is copied only from ContextMenuItem instances,
                        // otherwise false.
                        var subItem = new ContextMenuItem(listedSubItem.Identifier, string.Format(Refrence.ContextMenuSubMenuTitleFormat, item.Title, listedSubItem.Title), listedSubItem.ToolTip, listedSubItem.Command, listedSubItem.StartsNewGroup, listedSubItem.CommandParameter, listedSubItem.RequiredPurchaseFeature, listedSubItem.RequiredPurchaseModule, (listedSubItem as ContextMenuItem)?.IsDefault ?? false)
                        {
                            IsHidden = listedSubItem.IsHidden,
                            IsCheckable = listedSubItem.IsCheckable,
                            OnGotFocus = listedSubItem.OnGotFocus
                        };

                        // Deduplication compares the combined title, so the first item with a
                        // given full path is kept.
                        if (!menuList.Exists(c => c.Title == subItem.Title))
                        {
                            menuList.Add(subItem);
                        }
                    }
                }
            }

            return menuList;
        }
    }
}
