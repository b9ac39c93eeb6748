using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.Interfaces 
{
    /// <summary>
    /// SelectedEquipment has no setter, so the selection can only change through adding to or
    /// removing from that collection. AvailableEquipment and ExistingDepotEquipment can be replaced
    /// whole.
    /// </summary>
    public interface IRoutingSessionResourceDepotEquipmentViewModel : IEditableViewModel
    {
        /// <summary>
        /// Validates the model.
        /// </summary>
        ValidationResult Validate();

        /// <summary>
        /// Gets or sets the available equipment.
        /// </summary>
        /// <value>The available equipment.</value>
        ObservableCollection<Common.Core.Models.Equipment> AvailableEquipment { get; set; }

        /// <summary>
        /// Gets the selected equipment.
        /// </summary>
        /// <value>The selected equipment.</value>
        ObservableCollection<Common.Core.Models.Equipment> SelectedEquipment { get; }

        /// <summary>
        /// Gets or sets the existing depot equipment.
        /// </summary>
        /// <value>The existing depot equipment.</value>
        ObservableCollection<DepotEquipment> ExistingDepotEquipment { get; set; }

        Depot SelectedDepot { get; set; }

	    ICommand SaveCurrentItems { get; }

        /// <summary>
        /// Handlers receive the depot equipment to save as one array, so several items go in a
        /// single call.
        /// </summary>
        event Action<DepotEquipment[]> RequestSaveDepotEquipment;
    }
}
