/*
 * Ties the route-optimization rejection reason code model to the shared reason-code editor base,
 * adding no state or behaviour.
 */
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    public class RouteOptimizationRejectionReasonCodeViewModel : ReasonCodeBaseViewModel<RouteOptimizationRejectionReasonCode>
    {
        public RouteOptimizationRejectionReasonCodeViewModel()
        {
        }
    }
}
