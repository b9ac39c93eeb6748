namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces
{
    /// <summary>
    /// An explorer detail view registered for the type of the node it shows.
    /// </summary>
    /// <typeparam name="T">The type of the node's item.</typeparam>
    public interface IExplorerDetailView<T> : IExplorerDetailView
    {
    }
}
