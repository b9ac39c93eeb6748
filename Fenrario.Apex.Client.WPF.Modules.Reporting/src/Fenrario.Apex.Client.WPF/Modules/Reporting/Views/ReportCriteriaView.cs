using System.Linq;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    /// <summary>
    /// Implements Report Options View for Report Module
    /// </summary>
    public class ReportCriteriaView : BaseView
    {
        #region Constructor & Destructor

        public ReportCriteriaView() { }

        public ReportCriteriaView(IUnityContainer container, Report report, BaseReportViewModel viewModel)
        {
            // The container has to be stored before Report is assigned, because the Report setter
            // resolves the options view from it.
            _container = container;
            Report = report;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Methods to return the report object
        /// </summary>
        public Report Report
        {
            get { return _report; }
            set
            {
                _report = value;
                // The options view is resolved only when at least one parameter has usage Option;
                // otherwise OptionsView is left as it was, which is null on a new instance.
                if (HasOptions())
                {
                    // The registration name is the report's Type as a string, so each report type
                    // needs its own named ReportOptionsView registration; the report is passed as
                    // the "report" constructor argument.
                    OptionsView = _container.Resolve<ReportOptionsView>(_report.Type.ToString(),
                        new ParameterOverride("report", Report));
                }
            }
        }

        /// <summary>
        /// Checks if Report has any Options
        /// </summary>
        /// <returns>True if there are options with Usage Type = Option</returns>
        private bool HasOptions()
        {
            return Report.ParameterDefinitions.Any(
                r => r.UsageType == ReportParameterDefinition.ParameterUsageType.Option);
        }

        /// <summary>
        /// Gets or sets the Report View Model
        /// </summary>
        public virtual BaseReportViewModel ViewModel { get; set; }

        /// <summary>
        /// Gets or sets the Report Options View object
        /// </summary>
        protected ReportOptionsView OptionsView { get; set; }
        #endregion

        /// <summary>
        /// Releases all resource used by this control
        /// </summary>
        public override void Close()
        {
            // The view model is disposed before the base close; a view without a view model skips
            // this.
            if(ViewModel != null)
                ViewModel.Dispose();
            base.Close();
        }

        #region Private Fields

        private Report _report;
        private IUnityContainer _container;
        #endregion
    }
}
