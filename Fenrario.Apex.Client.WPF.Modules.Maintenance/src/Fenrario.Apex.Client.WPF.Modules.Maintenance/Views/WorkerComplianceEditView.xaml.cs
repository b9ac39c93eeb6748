/*
 * Code-behind for the worker compliance edit view. When the carrier selection box is unchecked, it
 * uses the user's answer to decide which carrier the WorkerViewModel should use.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    using System;
    using System.Windows;

    using Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels;

    /// <summary>
    /// Interaction logic for WorkerComplianceEditView.xaml
    /// </summary>
    public partial class WorkerComplianceEditView
    {
        public WorkerComplianceEditView()
        {
            this.InitializeComponent();
        }

        private void SelectCarrier_Unchecked(Object sender, RoutedEventArgs e)
        {
            var viewModel = this.DataContext as WorkerViewModel;
            if (viewModel == null)
            {
                return;
            }

            // When the view model's popup flag is off, this uncheck only turns the flag back on
            // and asks nothing. The question is therefore skipped once and shown on the next
            // uncheck.
            if (!viewModel.ShowPopUpForDefaultToParentCarrier)
            {
                viewModel.ShowPopUpForDefaultToParentCarrier = true;
                return;
            }

            var regionCarrierPopUpResult = viewModel._userMessageService.AskQuestion(
               Views.Resources.WorkerComplianceEditView.DefaultRegionCarrierPopUpMessageCaption,
               Views.Resources.WorkerComplianceEditView.DefaultRegionCarrierPopUpTitleCaption,
               System.Windows.MessageBoxButton.YesNo);

            // Yes locks carrier selection and applies the primary region carrier. Any other answer
            // re-enables selection and restores the worker's own carrier.
            if (regionCarrierPopUpResult == MessageBoxResult.Yes)
            {
                viewModel.AllowCarrierSelection = false;
                viewModel.SelectedCarrier = viewModel.AssignedPrimaryRegionCarrier;
            }
            else
            {
                viewModel.AllowCarrierSelection = true;
                viewModel.SelectedCarrier = viewModel.AssignedWorkerCarrier;
            }
        }
    }
}
