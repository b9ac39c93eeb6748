/*
 * Dialog that hosts the report-specific options view and records whether the user saved or
 * cancelled. Setting ViewModel assigns the DataContext and resolves an options view named after
 * the report type. That view gets ExecuteParametersViewModel as its DataContext.
 */
using System.Windows;

using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Reporting.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Views
{
    /// <summary>
    /// Implements Report Options Dialog View
    /// </summary>
    public partial class ReportOptionsDialogView : BaseDialogView
    {
        private IUnityContainer _container;

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container">Unity Container</param>
        /// <param name="viewModel">ViewModel for the View</param>
        public ReportOptionsDialogView(IUnityContainer container, ReportOptionsDialogViewModel viewModel)
        {
            // Must be stored before ViewModel is assigned below, because its setter resolves the
            // options view from the container.
            _container = container;

            this.SizeToContentMode = SizeToContent.WidthAndHeight;
            InitializeComponent();
            ViewModel = viewModel;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the view model for this view
        /// </summary>
        public ReportOptionsDialogViewModel ViewModel
        {
            get { return DataContext as ReportOptionsDialogViewModel; }
            set
            {
                this.DataContext = value;
                // Reads ViewModel.ExecuteParametersViewModel.Report, so the value must be non-null
                // with those members set.
                SetReportDialogView();
            }
        }

        /// <summary>
        /// Dialog Result
        /// </summary>
        public MessageBoxResult Result { get; set; }
        #endregion

        #region Private Methods
        private void SetReportDialogView()
        {
            // Uses the registration named after the report type, passing the report to the
            // constructor parameter named report.
            ReportOptionsView view = _container.Resolve<ReportOptionsView>(
                ViewModel.ExecuteParametersViewModel.Report.Type.ToString(),
                new ParameterOverride("report", ViewModel.ExecuteParametersViewModel.Report));

            // Assigning this raises DataContextChanged on the options view, which is what makes
            // the custom view build its controls.
            view.DataContext = ViewModel.ExecuteParametersViewModel;
            this.ReportOptionsPlaceholder.Content = view;

            // Appends the report type, so for identifier H and type T it becomes H.T; each
            // ViewModel assignment appends again.
            HelpIdentifier = string.Concat(HelpIdentifier, string.Format(".{0}",ViewModel.ExecuteParametersViewModel.Report.Type.ToString()));
        }
        #endregion
         
        #region Event Handlers
        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            // If the dialog is closed any other way, Result keeps its default of
            // MessageBoxResult.None.
            Result = MessageBoxResult.OK;
            this.Close();
        }
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            Result = MessageBoxResult.Cancel;
            this.Close();
        }
        #endregion
    }
}
