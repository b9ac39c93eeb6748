/*
 * Declares a depot equipment edit dialog view that can resize, sit in a region and close, and that
 * exposes its depot equipment view model.
 */
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.Interfaces
{
    public interface IDepotEquipmentEditView : IDialogView, IResizingAwareView, IRegionView, ICloseableView
    {
        IRoutingSessionResourceDepotEquipmentViewModel ViewModel { get; set; }
    }
}
