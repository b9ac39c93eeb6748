/*
 * Supplies the text that the DevExpress docking controls show for a fixed set of menu commands and
 * control buttons, taking it from DevExpressResources instead of the library's own strings. The
 * class overrides the single lookup method of DockingResXLocalizer. Each of the 21 identifiers
 * listed returns the DevExpressResources property with the same suffix, and every other identifier
 * is handed back to the base localizer.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools
{
    using DevExpress.Xpf.Docking;
    using DevExpress.Xpf.Docking.Base;

    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;

    /// <summary>
    /// DXDockingLocalizer
    /// </summary>
    public class DXDockingLocalizer : DockingResXLocalizer
    {
        /// <summary>
        /// GetLocalizedString method
        /// </summary>
        /// <param name="id">id parameter</param>
        /// <returns>returns string</returns>
        public override string GetLocalizedString(DockingStringId id)
        {
            // A string that has no case here keeps the library's text, so translating another
            // docking string needs both a new resource entry and a new case.
            switch (id)
            {
                // These are the context menu commands that change a panel's state: dock, float,
                // auto-hide and hide.
                case DockingStringId.MenuItemDock:
                    return DevExpressResources.DockingStringId_MenuItemDock;
                case DockingStringId.MenuItemFloat:
                    return DevExpressResources.DockingStringId_MenuItemFloat;
                case DockingStringId.MenuItemAutoHide:
                    return DevExpressResources.DockingStringId_MenuItemAutoHide;
                case DockingStringId.MenuItemHide:
                    return DevExpressResources.DockingStringId_MenuItemHide;
                // These are the captions of the control buttons: close, auto-hide, minimize,
                // maximize, restore, and the two scroll buttons.
                case DockingStringId.ControlButtonClose:
                    return DevExpressResources.DockingStringId_ControlButtonClose;
                case DockingStringId.ControlButtonAutoHide:
                    return DevExpressResources.DockingStringId_ControlButtonAutoHide;
                case DockingStringId.ControlButtonMinimize:
                    return DevExpressResources.DockingStringId_ControlButtonMinimize;
                case DockingStringId.ControlButtonMaximize:
                    return DevExpressResources.DockingStringId_ControlButtonMaximize;
                case DockingStringId.ControlButtonRestore:
                    return DevExpressResources.DockingStringId_ControlButtonRestore;
                case DockingStringId.ControlButtonScrollNext:
                    return DevExpressResources.DockingStringId_ControlButtonScrollNext;
                case DockingStringId.ControlButtonScrollPrev:
                    return DevExpressResources.DockingStringId_ControlButtonScrollPrev;
                // These commands move an item to the next or previous tab group, or create a new
                // horizontal or vertical tab group.
                case DockingStringId.MenuItemMoveToNextTabGroup:
                    return DevExpressResources.DockingStringId_MenuItemMoveToNextTabGroup;
                case DockingStringId.MenuItemMoveToPreviousTabGroup:
                    return DevExpressResources.DockingStringId_MenuItemMoveToPreviousTabGroup;
                case DockingStringId.MenuItemNewHorizontalTabGroup:
                    return DevExpressResources.DockingStringId_MenuItemNewHorizontalTabGroup;
                case DockingStringId.MenuItemNewVerticalTabGroup:
                    return DevExpressResources.DockingStringId_MenuItemNewVerticalTabGroup;
                // These are the close commands and the group and item commands.
                case DockingStringId.MenuItemClose:
                    return DevExpressResources.DockingStringId_MenuItemClose;
                case DockingStringId.MenuItemCloseAllButThis:
                    return DevExpressResources.DockingStringId_MenuItemCloseAllButThis;
                case DockingStringId.MenuItemExpandGroup:
                    return DevExpressResources.DockingStringId_MenuItemExpandGroup;
                case DockingStringId.MenuItemHideItem:
                    return DevExpressResources.DockingStringId_MenuItemHideItem;
                case DockingStringId.MenuItemRestoreItem:
                    return DevExpressResources.DockingStringId_MenuItemRestoreItem;
                case DockingStringId.MenuItemGroupItems:
                    return DevExpressResources.DockingStringId_MenuItemGroupItems;
                // Identifiers not listed above fall through to DockingResXLocalizer unchanged.
                default:
                    return base.GetLocalizedString(id);
            }
        }
    }
}
