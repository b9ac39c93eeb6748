using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Defines and represents a common contract for all ContextMenuItem lists.
    /// </summary>
    public interface IContextMenuViewModel
    {
        /// <summary>
        /// A list of ContextMenuItems to display in the IContextMenuView.
        /// </summary>
        List<IContextMenuItem> ContextMenuItems { get; set; }

        /// <summary>
        /// Gets or sets the menu item denoting the "default" action that result when the control is double-clicked.
        /// </summary>
        IContextMenuItem DefaultMenuItem { get; set; }

        /// <summary>
        /// Gets or sets the commands available via macro like formatting on a binding.
        /// </summary>
        IContextMenuItemsViewModel ContextMenuItemsViewModel { get; set; }
    }
}
