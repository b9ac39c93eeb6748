using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Handling context menus This is required because there isn't a good way to handle ESCAPE commands in normal WPF menus
    /// and thus we deal with closing the Context Menu manually.
    /// </summary>
    public interface IContextMenuHandler
    {
        /// <summary>
        /// Closes the context menu that was manually opened.
        /// </summary>
        void CloseContextMenu();

        /// <summary>
        /// Registers the menu for manual handling.
        /// </summary>
        /// <param name="contextMenu">Context menu.</param>
        void Register(ContextMenu contextMenu);
    }
}
