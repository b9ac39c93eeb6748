/*
 * Tracks which registered context menu is open so that other code can close it through
 * CloseContextMenu. Register hooks a menu's opening and closed events. Opening records the menu in
 * a shared field, and closing unhooks it, forgets it and clears any drag-and-drop indicator. A
 * lock guards the field so that the handlers and CloseContextMenu do not interleave.
 */
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    public class ContextMenuHandler : IContextMenuHandler
    {
        private ContextMenu _openedContextMenu;
        private readonly object _lockObject;

        public ContextMenuHandler()
        {
            _lockObject = new object();
        }


        public void CloseContextMenu()
        {
            lock (_lockObject)
            {
                if (_openedContextMenu == null)
                {
                    return;
                }
                _openedContextMenu.IsOpen = false;
            }
        }

        public void Register(ContextMenu contextMenu)
        {
            contextMenu.ContextMenuOpening += OnOpen;
            contextMenu.Closed += OnClosed;
        }

        private void OnOpen(object sender, ContextMenuEventArgs e)
        {
            lock (_lockObject)
            {
                _openedContextMenu = sender as ContextMenu;
            }
        }

        private void OnClosed(object sender, RoutedEventArgs routedEventArgs)
        {
            lock (_lockObject)
            {
                if (_openedContextMenu == null)
                {
                    return;
                }
                // Both handlers are removed on the first close, so a menu has to go through
                // Register again before its next opening is tracked.
                _openedContextMenu.ContextMenuOpening -= OnOpen;
                _openedContextMenu.Closed -= OnClosed;
                _openedContextMenu = null;
                DropIndicatorTool.ClearDragDropIndicator();
            }
        }
    }
}
