namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    /// <summary>
    /// ResourceExceptionRuleExDeviceUnplugged expception rule function view model.
    /// </summary>
    public class ResourceExceptionRuleExDeviceUnpluggedFunctionViewModel : ResourceExceptionRuleExFunctionViewModel
    {
    }
}
