namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Interfaces
{
    /// <summary>
    /// An interface to be implemented by each entity import options window.
    /// </summary>
    /// <typeparam name="T">A type of the entity to be imported.</typeparam>
    public interface IEntityImportOptionsView<T>
    {
        /// <summary>
        /// Shares the import window's view model type, so one instance can serve both windows.
        /// </summary>
        IEntityImportViewModel<T> ViewModel { get; set; }
    }
}
