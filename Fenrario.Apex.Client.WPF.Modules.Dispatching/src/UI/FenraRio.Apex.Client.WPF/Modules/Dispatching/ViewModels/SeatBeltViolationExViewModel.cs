/*
 * Gives the seat-belt violation exception its own view model type, inheriting everything from
 * ResourceExceptionRuleExFunctionViewModel and adding nothing.
 */
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    public class SeatBeltViolationExViewModel : ResourceExceptionRuleExFunctionViewModel
    {
        public SeatBeltViolationExViewModel()
        {
        }
    }
}
