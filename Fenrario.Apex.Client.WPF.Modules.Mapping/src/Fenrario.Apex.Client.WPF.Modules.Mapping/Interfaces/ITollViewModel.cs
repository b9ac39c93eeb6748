/*
 * Defines the contract for a view model that edits tolls, on top of IEditableViewModel. It exposes
 * a bindable toll collection, single and multiple selection, a selected penalized turn, a nested
 * NodeEditViewModel, and add, remove and edit commands that have matching methods.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.Interfaces
{
    public interface ITollViewModel : IEditableViewModel
    {
        ObservableCollection<Toll> Tolls { get; set; }
        Toll SelectedToll { get; set; }
        List<Toll> SelectedTolls { get; set; }
        NetworkPenalizedTurn SelectedTurn { get; set; }
        NodeEditViewModel NodeEditViewModel { get; set; }
        ICommand AddTolls { get; }
        ICommand RemoveTolls { get; }
        ICommand EditTolls { get; }

        void Populate(List<Toll> tolls);
        /// <summary>
        /// The list is passed by ref, so an implementation can replace the caller's list reference
        /// as well as change its contents.
        /// </summary>
        void PrepareItem(ref List<Toll> tolls);
        void DisplayTollsEditor(EntityEditState editState, Toll toll);
        void EditTollsExecute();
        void RemoveTollsExecute();
    }
}
