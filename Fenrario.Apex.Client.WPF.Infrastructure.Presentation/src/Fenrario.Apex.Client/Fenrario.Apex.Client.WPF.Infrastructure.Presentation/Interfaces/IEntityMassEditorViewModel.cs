using System.Collections.ObjectModel;
using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    /// <summary>
    /// This interface describes the minimum requirements of a ViewModel
    /// that manage's a view that shows the mass edit panel for a entity type.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IEntityMassEditorViewModel<T> : IBaseViewModel
    {
        /// <summary>
        /// Returns true if populate was successful.  If populate fails, it will
        /// likely be because all selected items don't share a common base class
        /// in which case, mass edit is not possible.
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        bool TryPopulate(ObservableCollection<T> items);

        #region Properties

        ObservableCollection<IEntityMassEditViewModel<T>> ItemViewModels { get; }

        #endregion
        #region Commands
        ICommand SaveAllItems { get; }
        ICommand Close { get; }
        ICommand RevertPropertyOnAllItems { get; }
        /// <summary>
        /// The only command here with a setter, so it can be replaced after construction.
        /// </summary>
        ICommand MarkUnmarkSharedToAll { get; set; }

        #endregion

        #region Properties
        string ValidationError { get; }

        #endregion

        System.Collections.Generic.List<IEntityDetailsMassEditControlViewModel> EntityDetailsMassEditControlViewModels { get; }

        ObservableCollection<T> OriginalItems { get; }

        /// <summary>
        /// Dirty tracking is a count rather than a flag. Each increment needs a matching decrement,
        /// or the count stops matching the dirty items.
        /// </summary>
        void IncrementNumDirty();
        void DecrementNumDirty();

        Fenrario.Base.TimeZone.WorldTimeZone TimeZone { get; }

        IProgressBarViewModel ProgressBarViewModel { get; set; } 
    }


        
}
