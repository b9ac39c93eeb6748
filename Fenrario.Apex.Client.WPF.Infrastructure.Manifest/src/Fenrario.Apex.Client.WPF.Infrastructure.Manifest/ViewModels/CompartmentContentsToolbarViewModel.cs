/*
 * Toolbar for CompartmentContents entities whose EntityActionCommand takes a menu item id and
 * resolves it against the context menu actions built for the current selection, parent entity and
 * focused item.
 */
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class CompartmentContentsToolbarViewModel : EntityToolbarViewModel<CompartmentContents>
    {
        private CompartmentContentsContextMenuActions _contextMenuActions;

        public CompartmentContentsToolbarViewModel(CompartmentContentsContextMenuActions contextMenuActions, ICustomLogger logger)
            : base(contextMenuActions, logger)
        {
            _contextMenuActions = contextMenuActions;

            EntityActionCommand = new DelegateCommandEx<string>(EntityActionCommandExecute, EntityActionCommandCanExecute, logger);
        }

        private bool EntityActionCommandCanExecute(string menuItemId)
        {
            // The menu is rebuilt on every query from the current selection, so availability
            // follows selection changes; an unknown id gives false.
            var contextMenuItem = _contextMenuActions.GetAllMenuItems(SelectedItems.ToList(), ParentEntity, FocusedItem).FindMenuItem(menuItemId);
            return contextMenuItem != null && contextMenuItem.CanExecute();
        }

        private void EntityActionCommandExecute(string menuItemId)
        {
            // Rebuilt again at execution time, so the item acts on the selection as it is when
            // clicked; an unknown id does nothing.
            var contextMenuItem = _contextMenuActions.GetAllMenuItems(SelectedItems.ToList(), ParentEntity, FocusedItem).FindMenuItem(menuItemId);
            if (contextMenuItem != null)
            {
                contextMenuItem.Execute();
            }
        }
    }
}
