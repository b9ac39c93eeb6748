using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Interfaces
{
    /// <summary>
    /// Interface for the Window on which we will display the Edit collection.
    /// </summary>
    public interface IDepotEquipmentTypeQuantitiesEditView : IDialogView, IResizingAwareView, IRegionView
    {
        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        /// <value>The view model.</value>
        IPassAttributesDepotEquipmentTypeQuantitiesViewModel ViewModel { get; set; }
    }
}
