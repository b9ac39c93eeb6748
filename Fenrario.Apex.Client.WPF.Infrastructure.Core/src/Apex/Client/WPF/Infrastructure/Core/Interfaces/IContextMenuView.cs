namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Shows the items of an IContextMenuViewModel as a context menu, optionally with a Cancel
    /// item; IsOpen reports whether it is open.
    /// </summary>
    public interface IContextMenuView
    {
        /// <summary>
        /// Gets or sets the ViewModel.
        /// </summary>
        IContextMenuViewModel ViewModel { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to have a Cancel item.
        /// </summary>
        bool AddCancel { get; set; }

        /// <summary>
        /// Display the context menu.
        /// </summary>
        void Show();

        /// <summary>
        /// Gets a value indicating whether the context menu is open.
        /// </summary>
        bool IsOpen { get; }
    }
}
