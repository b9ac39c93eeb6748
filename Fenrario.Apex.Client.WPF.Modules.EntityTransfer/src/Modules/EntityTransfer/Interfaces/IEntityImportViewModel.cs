using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using System;
using System.ComponentModel;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Interfaces
{
    /// <summary>
    /// An interface to be implemented by each entity import view model.
    /// </summary>
    /// <typeparam name="T">A type of the entity to be imported.</typeparam>
    public interface IEntityImportViewModel<T> : IBaseViewModel, INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Restore the settings of the entity transfer settings view model.
        /// </summary>
        void RestoreSettings();

        /// <summary>
        /// Because the interface extends INotifyPropertyChanged, bound views see changes only if
        /// the implementer raises PropertyChanged for this property.
        /// </summary>
        Boolean ShowCancelCommand { get; set; }
    }
}
