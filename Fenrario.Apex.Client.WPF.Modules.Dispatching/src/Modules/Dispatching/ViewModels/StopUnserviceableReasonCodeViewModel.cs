/*
 * Reason code view model bound to StopUnserviceableReasonCode, with all behaviour inherited.
 */
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    public class StopUnserviceableReasonCodeViewModel : ReasonCodeBaseViewModel<StopUnserviceableReasonCode>
    {
    }
}
