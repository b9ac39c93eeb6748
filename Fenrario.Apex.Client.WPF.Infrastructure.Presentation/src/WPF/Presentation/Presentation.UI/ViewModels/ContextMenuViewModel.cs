using System.Collections.Generic;

using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    /// <summary>
    /// View model for default Context Menu 
    /// </summary>
    public class ContextMenuViewModel : IContextMenuViewModel
    {
        /// <summary>
        /// A <see cref="List"/> of <see cref="IContextMenuItem"/> that provide actions to perform on a object.
        /// </summary>
        public List<IContextMenuItem> ContextMenuItems { get; set; }

        /// <summary>
        /// A default <see cref="IContextMenuItem"/> for the object that has a context menu.
        /// </summary>
        public IContextMenuItem DefaultMenuItem { get; set; }

        /// <summary>
        /// An despendancy injected view model that provide <see cref="IContextMenuItem"/> collections that
        /// will be merged with <see cref="ContextMenuItems"/>.
        /// </summary>
        public IContextMenuItemsViewModel ContextMenuItemsViewModel { get; set; }
    }
}
