/*
 * Lists the three ways a resource exception rule can be processed.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    public enum ResourceExceptionRuleExProcessType
    {
        Continually,
        TimeOfDay,
        EventBased
    }
}
