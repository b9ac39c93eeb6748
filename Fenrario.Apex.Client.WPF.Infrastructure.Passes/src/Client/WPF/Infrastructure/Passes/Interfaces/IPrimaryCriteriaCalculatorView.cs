using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Interfaces
{
    /// <summary>
    /// Interface for the dialog that calculates the territory values of the primary criteria.
    /// </summary>
    public interface IPrimaryCriteriaCalculatorView : IDialogView
    {
    }
}
