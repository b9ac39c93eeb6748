/*
 * Declares a dialog view that carries an odometer calibration view model in a settable property.
 */
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Interfaces
{
    public interface ICalibrateOdometerView : IDialogView
    {
        ICalibrateOdometerViewModel ViewModel { get; set; }
    }
}
