/*
 * Connects the login form to its LoginViewModel and passes button clicks to it. The password is
 * synced both ways between PasswordBox and DisplayedPassword: the constructor seeds the box,
 * PasswordChanged pushes edits to the view model, and the PropertyChanged handler pushes view
 * model changes back. The Loaded handler does one-time setup, and Cancel is raised for the host to
 * handle.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Modules.Login.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Login.Views
{
    /// <summary>
    /// Interaction logic for LoginView.xaml: the login form that the login window holds.
    /// </summary>
    public partial class LoginView : BaseView
    {
        /// <summary>
        /// Set on the first Loaded, so the logging and settings load run once even if Loaded fires
        /// again.
        /// </summary>
        private bool _loaded;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="viewModel">Supplies the ViewModel for this View.</param>
        public LoginView(LoginViewModel viewModel)
        {
            InitializeComponent();
            ViewModel = viewModel;
            PasswordBox.Password = viewModel.DisplayedPassword;
            viewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        /// <summary>
        /// Fired when the user cancels the login.
        /// </summary>
        public event Action Cancel;

        /// <summary>
        /// Supplies the ViewModel for this view.
        /// </summary>
        public LoginViewModel ViewModel
        {
            // Returns null if DataContext holds anything other than a LoginViewModel.
            get { return DataContext as LoginViewModel; }
            set { DataContext = value; }
        }

        private void LoginView_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                _loaded = true;
                ViewModel.LogClientContext();
                ViewModel.LoadPersistedGP2Settings();
            }
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Skipping equal values stops the box being rewritten, which would raise
            // PasswordChanged and write the value back again.
            if (e.PropertyName == "DisplayedPassword" && PasswordBox.Password != ViewModel.DisplayedPassword)
            {
                // A null DisplayedPassword clears the box.
                PasswordBox.Password = ViewModel.DisplayedPassword ?? string.Empty;
            }
        }

        private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            ViewModel.DisplayedPassword = PasswordBox.Password;
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.ValidateMailAddress(ViewModel.EmailAddress);
        }

        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.IsNotSSO = false;
            ViewModel.EnableEmail = true;
            ViewModel.IsSSO = true;
        }

        private void TryAgainButton_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.LoginFailed = false;
            // Clears the failure flag before returning to the prompt state.
            ViewModel.LoginState = ViewModel.PromptLoginState;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing when no handler is attached.
            Cancel?.Invoke();
        }
    }
}
