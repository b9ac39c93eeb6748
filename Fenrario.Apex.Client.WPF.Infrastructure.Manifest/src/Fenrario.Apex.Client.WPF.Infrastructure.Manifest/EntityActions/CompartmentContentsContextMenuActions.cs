using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    /// <summary>
    /// The context menu actions of the compartment contents explorer: the contents of a compartment are read from the
    /// route, so they hold no actions of their own beyond those of every manifest list.
    /// </summary>
    public class CompartmentContentsContextMenuActions : ManifestContextMenuActions<CompartmentContents>
    {
        public CompartmentContentsContextMenuActions()
        {
            MenuItemsForSingleEntity = new List<IContextMenuItem>();
            MenuItemsForMultipleEntities = new List<IContextMenuItem>();
        }
    }
}
