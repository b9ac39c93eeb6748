using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Login.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Login.Views
{
    /// <summary>
    /// Interaction logic for PrivacyNoticeView.xaml
    /// </summary>
    public partial class PrivacyNoticeView : BaseDialogView
    {
        /// <summary>
        /// Browser control showing the privacy notice.
        /// </summary>
        private WebBrowserPrivacyNoticeControl _PrivacyNoticeBrowser;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="viewModel">Supplies the ViewModel for this View.</param>
        public PrivacyNoticeView(PrivacyNoticeViewModel viewModel)
        {
            InitializeComponent();
            ViewModel = viewModel;

            // The browser is built on every Loaded; a second load replaces the control and
            // attaches a fresh NewWindow handler.
            Loaded += (sender, e) => this.PrivacyNoticeView_Loaded(sender, e);
        }

        /// <summary>
        /// URL for the page.
        /// </summary>
        public string URL { get; set; }

        /// <summary>
        /// Supplies the ViewModel for this view.
        /// </summary>
        public PrivacyNoticeViewModel ViewModel
        {
            get
            {
                return DataContext as PrivacyNoticeViewModel;
            }

            set
            {
                DataContext = value;
            }
        }

        /// <summary>
        /// Handles the "loaded" event. Configures the privacy notice view to our specifications.
        /// </summary>
        /// <param name="sender">Supplies the object that fired the event.</param>
        /// <param name="e">Supplies the arguments associated with the event.</param>
        private void PrivacyNoticeView_Loaded(object sender, RoutedEventArgs e)
        {
            // Stretching lets the browser fill the ContentControl.
            this._PrivacyNoticeBrowser = new WebBrowserPrivacyNoticeControl
            {
                Focusable = true, // This is to focus the browser control for tab scrolling.
                VerticalAlignment = VerticalAlignment.Stretch,
                HorizontalAlignment = HorizontalAlignment.Stretch,
            };

            // Get the URL to the privacy notice page.
            var url = string.Format("file:///{0}Web/PrivacyNotice.html", System.AppDomain.CurrentDomain.BaseDirectory);
            // The page is expected in a Web folder under the application base directory, loaded as
            // a local file.
            this._PrivacyNoticeBrowser.WebView.Url = url;
            // Requests to open a new window are sent back into this same browser.
            this._PrivacyNoticeBrowser.WebView.NewWindow += this.WebView_NewWindow;
            this.ContentControl.Content = this._PrivacyNoticeBrowser;
        }

        /// <summary>
        /// This event is fired when there is a request to open a new window. Stops the current page from opening a 
        /// new window and navigates the browser to the URL.
        /// </summary>
        /// <param name="sender">Supplies the object that fired this event.</param>
        /// <param name="e">Contains the arguments associated with the event.</param>
        private void WebView_NewWindow(object sender, EO.WebBrowser.NewWindowEventArgs e)
        {
            // The target page replaces the privacy notice in this control, so no second window is
            // shown.
            this._PrivacyNoticeBrowser.WebView.Url = e.TargetUrl;
        }
    }
}
