/*
 * Builds the XAML layout of the custom form detail options view; the constructor keeps neither the
 * container nor the report.
 */
#region

using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;

#endregion

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    public partial class ReportOptionsCustomFormDetailView
    {
        #region Initialization
        public ReportOptionsCustomFormDetailView(IUnityContainer container, Report report)
        {         
            InitializeComponent();    
        }//ctor
		#endregion
		
    }
}
