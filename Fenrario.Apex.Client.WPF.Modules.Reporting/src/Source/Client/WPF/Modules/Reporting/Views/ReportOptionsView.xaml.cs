/*
 * Shared base type for the report options views: a BaseView subclass whose parameterless
 * constructor only chains to the BaseView constructor.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    public class ReportOptionsView : BaseView
    {
        public ReportOptionsView() : base()
        {
        }
    }
}
