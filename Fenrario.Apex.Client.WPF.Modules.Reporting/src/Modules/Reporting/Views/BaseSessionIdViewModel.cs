/*
 * Adds nothing of its own: it only hands the parameter definitions and report to
 * BaseReportViewModel, giving session-based report view models a shared base class.
 */
using System.Windows.Controls;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.WPF.Modules.Reporting.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels
{
    public class BaseSessionIdViewModel : BaseReportViewModel
    {
        #region Constructor

        public BaseSessionIdViewModel(ReportParameterDefinition[] parameterDefinitions, Report report) : base(parameterDefinitions, report)
        {
        }

        #endregion
    }
}
