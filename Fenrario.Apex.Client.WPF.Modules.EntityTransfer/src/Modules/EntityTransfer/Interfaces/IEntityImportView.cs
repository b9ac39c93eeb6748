namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Interfaces
{
    /// <summary>
    /// An interface to be implemented by each entity import window.
    /// </summary>
    /// <typeparam name="T">A type of the entity to be imported.</typeparam>
    public interface IEntityImportView<T>
    {
        /// <summary>
        /// Writable, so the view model can be assigned after the window is created.
        /// </summary>
        IEntityImportViewModel<T> ViewModel { get; set; }
    }
}
