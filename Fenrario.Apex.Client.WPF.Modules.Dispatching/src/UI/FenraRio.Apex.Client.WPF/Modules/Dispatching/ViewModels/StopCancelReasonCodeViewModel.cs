/*
 * Ties the stop-cancel reason code model to the shared reason-code editor base. The class adds no
 * fields, properties or overrides, only an empty public constructor.
 */
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Dispatching.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    public class StopCancelReasonCodeViewModel : ReasonCodeBaseViewModel<StopCancelReasonCode>
    {
        public StopCancelReasonCodeViewModel()
        {
        }
    }
}
