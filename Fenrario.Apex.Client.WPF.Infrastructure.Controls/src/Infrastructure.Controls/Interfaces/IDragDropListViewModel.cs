/*
 * Declares a list view model that is itself an IDropViewModel and also exposes its current
 * selection and a settable reference to another IDropViewModel.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces
{
    #region Using Directives

    using System.Collections.ObjectModel;

    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    
    #endregion

    public interface IDragDropListViewModel : IDropViewModel
    {
        ObservableCollection<object> SelectedItems { get; }
        IDropViewModel DropViewModel { get; set; }
    }
}
