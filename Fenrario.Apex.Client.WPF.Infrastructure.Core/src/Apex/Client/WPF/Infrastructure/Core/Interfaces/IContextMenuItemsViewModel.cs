namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Defines the view model that keeps the state and selection of the items of a context menu, which its items bind to.
    /// </summary>
    public interface IContextMenuItemsViewModel
    {
    }
}
