using System;
using System.Windows;
using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Login.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Login.Views
{
    /// <summary>
    /// Interaction logic for SSOLoginView.xaml
    /// </summary>
    public partial class SSOLoginView : BaseDialogView
    {
        /// <summary>
        /// Browser control hosting the login page.
        /// </summary>
        private WebBrowserSSOLoginControl _loginBrowser;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="viewModel">Supplies the ViewModel for this View.</param>
        public SSOLoginView(SSOLoginViewModel viewModel)
        {
            InitializeComponent();
            ViewModel = viewModel;

            // The browser is built in the Loaded handler, so URL and TokenFoundHandler must be set
            // before the view is shown. Later changes to them do not reach the browser.
            Loaded += (sender, e) => this.SSOLoginView_Loaded(sender, e);
            this.IsGP2Closed = false;
        }

        /// <summary>
        /// URL for the login page.
        /// </summary>
        public string URL { get; set; }

        /// <summary>
        /// Indicates whether this view is for retrieving AnyGP2 token.
        /// </summary>
        public bool IsGP2 { get; set; }

        /// <summary>
        /// Indicates whether this view was closed while retrieving AnyGP2 token.
        /// </summary>
        public bool IsGP2Closed { get; set; }

        /// <summary>
        /// This method is overriden from base because this particular Dialog
        /// when closed, it needs to close the whole app unless a Token is found.
        /// In case the login is 2-factor authentication, the Login required window
        /// will close prior to App startup.
        /// </summary>
        public override void Close()
        {
            // The browser is disposed here only when no token arrived. After a token, OnTokenFound
            // still holds the browser and disposes it once Close returns.
            if (!this.IsTokenFound && this._loginBrowser != null)
            {
                this._loginBrowser.Dispose();
                this._loginBrowser = null;
            }

            // For the normal login, closing without a token ends the application. The GP2 view
            // only records that it was closed, so its caller can tell a cancel from a success.
            if (!IsGP2)
            {
                base.Close();

                if (!this.IsTokenFound)
                {
                    Application.Current.Shutdown();
                }
            }
            else
            {
                this.IsGP2Closed = true;
                base.Close();
            }
        }

        /// <summary>
        /// This event will be fired when AuthToken was found
        /// </summary>
        internal EventHandler<JwtTokenEventArgs> TokenFoundHandler { get; set; }

        /// <summary>
        /// Supplies the ViewModel for this view.
        /// </summary>
        public SSOLoginViewModel ViewModel
        {
            get
            {
                // This is null when DataContext holds anything other than an SSOLoginViewModel.
                return DataContext as SSOLoginViewModel;
            }

            set
            {
                DataContext = value;
            }
        }

        /// <summary>
        /// Set when token is found
        /// </summary>
        private bool IsTokenFound { get; set; }

        /// <summary>
        /// Handles the "loaded" event. Configures the login view to our specifications.
        /// </summary>
        /// <param name="sender">Supplies the object that fired the event.</param>
        /// <param name="e">Supplies the arguments associated with the event.</param>
        private void SSOLoginView_Loaded(object sender, RoutedEventArgs e)
        {
            // This is reset on every load, so a reused view starts without a token.
            this.IsTokenFound = false;

            this._loginBrowser = new WebBrowserSSOLoginControl
            {
                ContextMenuSupport = true,
                Focusable = true, // This is to focus the browser control for tab scrolling.
                VerticalAlignment = VerticalAlignment.Stretch,
                HorizontalAlignment = HorizontalAlignment.Stretch,
            };

            // The external handler is subscribed before OnTokenFound, so it runs first, while the
            // view is still open and the browser is not yet disposed.
            if (this.TokenFoundHandler != null)
            {
                this._loginBrowser.AuthenticationTokenFound += this.TokenFoundHandler;
            }

            this._loginBrowser.AuthenticationTokenFound += this.OnTokenFound;
            this._loginBrowser.WebView.Engine.Start();
            // Cookies are cleared after the engine starts and before the URL is set. The login
            // page then loads without cookies from an earlier session.
            this._loginBrowser.WebView.Engine.CookieManager.DeleteCookies(null, null);
            this._loginBrowser.WebView.Url = this.URL;

            // See defect 7633 - this is to ensure the directional keys only work within the browser rather than on the main window
            KeyboardNavigation.SetDirectionalNavigation(this._loginBrowser, KeyboardNavigationMode.Contained);
            this.ContentControl.Content = this._loginBrowser;
        }

        /// <summary>
        /// When the token is found, close our view and clean up the browser control.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Arguments associated with the event.</param>
        private void OnTokenFound(object sender, JwtTokenEventArgs e)
        {
            // This must be set before Close. Close then neither shuts down the application nor
            // disposes and nulls the browser that the next line uses.
            this.IsTokenFound = true;
            this.Close();
            this._loginBrowser.Dispose(); // If we leave the browser running around and we try to do another connection, things go bad.
        }
    }
}
