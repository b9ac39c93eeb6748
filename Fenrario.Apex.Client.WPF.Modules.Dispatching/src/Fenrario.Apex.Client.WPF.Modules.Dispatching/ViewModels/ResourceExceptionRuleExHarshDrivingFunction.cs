/*
 * Adds only a caption to the base function view model, no logic.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    public class ResourceExceptionRuleExHarshDrivingFunctionViewModel : ResourceExceptionRuleExFunctionViewModel
    {
        public string CorrectClassRequiredCaption { get; set; }
    }
}
