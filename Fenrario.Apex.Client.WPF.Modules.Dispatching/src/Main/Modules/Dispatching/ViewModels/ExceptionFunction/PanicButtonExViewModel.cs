namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    /// <summary>
    /// PanicButtonEx expception rule function view model.
    /// </summary>
    public class PanicButtonExViewModel : ResourceExceptionRuleExFunctionViewModel
    {
    }
}
