using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    /// <summary>
    ///  RouteBreackReasonCode view model.
    /// </summary>
    public class RouteBreakReasonCodeViewModel : ReasonCodeBaseViewModel<RouteBreakReasonCode>
    {
    }
}
