using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.Common.Core.Validation;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Interfaces
{
    /// <summary>
    /// Viewmodel behind IDepotEquipmentTypeQuantitiesEditView, editing equipment type quantities
    /// for one SelectedDepot. SelectedEquipmentTypes has no setter, so callers change its contents
    /// instead of replacing it, and bindings keep the same instance.
    /// </summary>
    public interface IPassAttributesDepotEquipmentTypeQuantitiesViewModel : IEditableViewModel
    {
        /// <summary>
        /// Validates the current item
        /// </summary>
        /// <returns>ValidationResult</returns>
        ValidationResult Validate();

        /// <summary>
        /// List of all equipment types
        /// </summary>
        ObservableCollection<EquipmentType> AvailableEquipmentTypes { get; set; }

        /// <summary>
        /// List of equipment types selected for pass
        /// </summary>
        ObservableCollection<EquipmentType> SelectedEquipmentTypes { get; }

        /// <summary>
        /// List of existing quantities from the Server
        /// </summary>
        ObservableCollection<DepotEquipmentTypeQuantity> ExistingQuantities { get; set; }

        /// <summary>
        /// Depot for which edit is requested
        /// </summary>
        Depot SelectedDepot { get; set; }

        /// <summary>
        /// Quantity
        /// </summary>
        int Quantity { get; set; }

        /// <summary>
        /// Exposed as ICommand so the view can bind to it. Quantities go out through
        /// RequestSaveQuantities.
        /// </summary>
        ICommand SaveCurrentItems { get; }

        /// <summary>
        /// Request to save quantities
        /// </summary>
        event Action<DepotEquipmentTypeQuantity[]> RequestSaveQuantities;
    }
}
