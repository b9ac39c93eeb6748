using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;
using Fenrario.Apex.Client.WPF.Modules.Dispatching.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    /// <summary>
    /// RemoteVehicleShutdownEx expception rule function view model.
    /// </summary>
    public class RemoteVehicleShutdownExViewModel : ResourceExceptionRuleExFunctionViewModel
    {
    }
}
