using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Login.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Login.Views
{
    /// <summary>
    /// Interaction logic for ProxyView.xaml: the proxy settings the login connects through.
    /// </summary>
    public partial class ProxyView : BaseDialogView, IProxyView
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="viewModel">Supplies the ViewModel for this View.</param>
        public ProxyView(IProxyViewModel viewModel)
        {
            InitializeComponent();
            ViewModel = viewModel;
            // PasswordBox.Password cannot be bound, so the starting values are copied in, with
            // null shown as empty.
            PasswordBox.Password = viewModel.DisplayedPassword ?? string.Empty;
            VerifiedPasswordBox.Password = viewModel.VerifiedDisplayedPassword ?? string.Empty;
        }

        /// <summary>
        /// Supplies the ViewModel for this view.
        /// </summary>
        public IProxyViewModel ViewModel
        {
            get { return DataContext as IProxyViewModel; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Both boxes are copied on every change, so the view model always receives the current
        /// pair, whichever box was edited.
        /// </summary>
        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ViewModel.DisplayedPassword = PasswordBox.Password;
            ViewModel.VerifiedDisplayedPassword = VerifiedPasswordBox.Password;
        }
    }
}
