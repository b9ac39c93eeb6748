/*
 * Names the five pages of the resource exception rule wizard, in declared order.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    public enum ResourceExceptionRuleExWizardPage
    {
        GeneralItemsPage,
        ProcessPage,
        ParameterGroupPage,
        ExpressionsParameterPage,
        SpecialFunctionPage
    }
}
