/*
 * Turns one FitOnExistingMapMenuParameters into menu entries, one per view in its Views. It can
 * build either a context-menu tree or a flat list of bar buttons. Every entry shares the static
 * FitOnExistingMapCommand and carries its own FitOnExistingMapParameters, which pairs the selected
 * entities with that entry's view. Focusing or hovering over an entry highlights its view through
 * HighlightView.
 */
using System.Collections.Generic;
using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using DevExpress.Xpf.Bars;
using Resources2 = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls
{
    internal static class FitOnExistingMapMenuFactory
    {
        internal static ContextMenuItem BuildContextMenu(FitOnExistingMapMenuParameters menuParameters)
        {
            var items = new List<IContextMenuItem>();

            foreach (IFitOnMapView view in menuParameters.Views)
            {
                var menuItemTitle = GetMenuItemTitle(view);

                // The view's plain Title is used as the item's first argument, while the second
                // argument is the caption, which may carry the hidden-view star.
                var menuItem = new ContextMenuItem(view.Title, menuItemTitle, null,
                    FitOnExistingMapParameters.FitOnExistingMapCommand,
                    false, GetFitCommandParameters(menuParameters, view));

                // Highlight the view represented by the context menu item,
                // if the context menu item gets focus.
                menuItem.OnGotFocus = () => FitOnExistingMapParameters.HighlightView(view);

                items.Add(menuItem);
            }

            // Wraps all per-view items in one parent entry whose command is the menu-level
            // MenuCommand, not the per-view fit command.
            return new ContextMenuItem("FitOnExistingMap", Resources2.EntityToolbar.FitOnExistingMapCaption, items, menuParameters.MenuCommand);
        }

        internal static void BuildButtonMenu(FitOnExistingMapMenuParameters parameters, BarItemLinkCollection barSubItems)
        {
            foreach (IFitOnMapView view in parameters.Views)
            {
                string menuItemTitle = GetMenuItemTitle(view);
                
                BarButtonItem item = new BarButtonItem();

                item.Content = menuItemTitle;
                item.Command = FitOnExistingMapParameters.FitOnExistingMapCommand;
                item.CommandParameter = GetFitCommandParameters(parameters, view);

                BarItemLink link = barSubItems.Add(item);
                // The MouseEnter hook is attached only once the link has loaded, through its
                // LinkControl; items whose link is not a BarButtonItemLink get no hover highlight.
                link.Loaded += (s, a) =>
                {
                    BarButtonItemLink l = s as BarButtonItemLink;
                    if (l != null)
                        l.LinkControl.MouseEnter += (sender, routedEventArgs) => FitOnExistingMapParameters.HighlightView(view);
                };
            }
        }

        private static FitOnExistingMapParameters GetFitCommandParameters(FitOnExistingMapMenuParameters menuParameters, IFitOnMapView view)
        {
            // A new object per view, so each entry carries its own target view while sharing the
            // same selected-entity sequence and BringViewToFront callback.
            return new FitOnExistingMapParameters(menuParameters.SelectedEntities, view)
            {
                BringViewToFront = menuParameters.BringViewToFront
            };
        }

        /// <summary>
        /// Return the title to show for a given IFitOnMapView.
        /// </summary>
        private static string GetMenuItemTitle(IFitOnMapView view)
        {
            var menuItemTitle = view.Title;
            // For example, a hidden view titled "Map 2" is listed as "*Map 2".
            if (!view.IsVisible)
            {
                // Denote tabs that are hidden.
                menuItemTitle = "*" + menuItemTitle;
            }
            return menuItemTitle;
        }
    }
}
