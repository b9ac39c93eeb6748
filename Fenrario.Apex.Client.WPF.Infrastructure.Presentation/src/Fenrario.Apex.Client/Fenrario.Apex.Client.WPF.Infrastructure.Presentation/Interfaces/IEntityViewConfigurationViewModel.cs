/*
 * Contract for the view model that edits and saves an EntityViewConfiguration of T. It holds a
 * configuration name, a list of restricted names, sort detail view models with a command to add a
 * sort, a save command, and flags for whether a name is required, whether the configuration was
 * saved and whether any sorting details exist.
 */
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    /// <summary>
    /// An interface used to define the workflow of maintaining views. 
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IEntityViewConfigurationViewModel<T> : IBaseViewModel
    {
        #region Properties
        
        string ViewConfigurationName { get; set; }
        
		EntityViewConfiguration<T> ViewConfiguration { get; set; }

		#region Commands

        ICommand NewSortCommand { get; }
        ICommand SaveCommand { get; }

        #endregion

		ObservableCollection<ISortDetailViewModel> SortDetailViewModels { get; }
        List<string> RestrictedNames { get; set; }
        bool IsConfigurationSaved { get; set; }
        bool IsNameRequired { get; set; }
        bool ContainsSortingDetails { get; }
        #endregion
    }
}
