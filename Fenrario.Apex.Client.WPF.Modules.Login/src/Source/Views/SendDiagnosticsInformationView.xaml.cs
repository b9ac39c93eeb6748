using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Login.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Login.Views
{
    /// <summary>
    /// Interaction logic for SendDiagnosticsInformationView.xaml
    /// </summary>
    public partial class SendDiagnosticsInformationView : BaseDialogView
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="viewModel">Supplies the ViewModel for this View.</param>
        public SendDiagnosticsInformationView(SendDiagnosticsInformationViewModel viewModel)
        {
            InitializeComponent();
            ViewModel = viewModel;
        }

        /// <summary>
        /// Supplies the ViewModel for this view.
        /// </summary>
        public SendDiagnosticsInformationViewModel ViewModel
        {
            get
            {
                return DataContext as SendDiagnosticsInformationViewModel;
            }

            set
            {
                DataContext = value;
            }
        }

        /// <summary>
        /// Event handler to send the diagnostics information, report the result and close the view.
        /// </summary>
        /// <param name="sender"><see cref="object"/></param>
        /// <param name="e"><see cref="RoutedEventArgs"/></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Sending runs synchronously in the click handler, and its boolean result only picks
            // which message is shown.
            if (this.ViewModel.SendDiagnosticsInformation())
            {
                MessageBox.Show(Views.Resources.SendDiagnosticsInformationView.SendDiagnosticsInformationSuccessCaption,
                    Views.Resources.SendDiagnosticsInformationView.SendDiagnosticsInformationTitle,
                    MessageBoxButton.OK,
                    MessageBoxImage.Information);
            }
            else
            {
                MessageBox.Show(Views.Resources.SendDiagnosticsInformationView.SendDiagnosticsInformationErrorCaption,
                    Views.Resources.SendDiagnosticsInformationView.SendDiagnosticsInformationTitle,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
            }

            // The view closes once the message box is dismissed, after success and after failure
            // alike.
            this.Close();
        }
    }
}
