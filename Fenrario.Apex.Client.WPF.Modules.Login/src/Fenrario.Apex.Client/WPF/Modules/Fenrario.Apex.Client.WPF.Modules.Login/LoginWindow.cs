using DevExpress.Xpf.Core;
using Fenrario.Apex.Client.WPF.Modules.Login.Views;
using Fenrario.Apex.Client.WPF.Modules.Login.ViewModels;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Login
{
    /// <summary>
    /// Provides an entry point for working with the Apex frontend application.  This is the out-of-the-box "passthrough"
    /// startup for all applications until a client replacemnet module is implemented to launch a specific set of functionality
    /// based on objects that are passed in at start up time.
    /// </summary>
    public class LoginWindow : DXWindow
    {
        /// <summary>
        /// The view owns the view model and raises Cancel; the window reads its title from that
        /// view model and closes when Cancel fires.
        /// </summary>
        private LoginView _view;

        /// <summary>
        /// Initializes a new instance of the <see cref="LoginWindow"/> class.
        /// </summary>
        /// <param name="view">The view to be displayed.</param>
        public LoginWindow(LoginView view)
        {            
            // The window sizes itself to the view and cannot be resized, so the view's layout
            // alone fixes its dimensions.
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            ResizeMode = ResizeMode.NoResize;
            ShowIcon = false;
            Padding = new Thickness(-2, 0, -2, -2);
            Content = view;
            _view = view;
            Title = _view.ViewModel.TitleInfo.Title;

            // Closing always shuts the application down, so Escape and the view's Cancel end the
            // process rather than just hiding the login window.
            Closing += ClosingHandler;
            KeyDown += KeyDownHandler;
            _view.Cancel += CancelHandler;

            // TryFindResource returns null when no resource has this key, and a null Style leaves
            // the default window style in place.
            var windowStyle = (Style)Application.Current.TryFindResource("WindowRegionStyle");
            Style = windowStyle;
        }

        /// <summary>
        /// Gets the view model.
        /// </summary>
        public LoginViewModel ViewModel
        {
            get { return _view.ViewModel; }
        }

        private void ClosingHandler(object sender, CancelEventArgs e)
        {
            _view.Close();
            Application.Current.Shutdown();
        }

        private void KeyDownHandler(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Close();
            }
        }

        private void CancelHandler()
        {
            Close();
        }
    }
}
