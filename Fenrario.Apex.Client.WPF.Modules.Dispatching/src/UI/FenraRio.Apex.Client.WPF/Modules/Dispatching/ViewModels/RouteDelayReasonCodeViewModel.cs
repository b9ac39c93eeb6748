/*
 * Ties the route-delay reason code model to the shared reason-code editor base, adding nothing.
 */
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    public class RouteDelayReasonCodeViewModel : ReasonCodeBaseViewModel<RouteDelayReasonCode>
    {
        public RouteDelayReasonCodeViewModel()
        {
        }
    }
}
