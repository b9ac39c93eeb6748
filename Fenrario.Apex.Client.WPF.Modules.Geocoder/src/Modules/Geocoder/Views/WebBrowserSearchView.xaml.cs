/*
 * Embeds a web browser control that shows search pages for the current service location, with the
 * URLs supplied by WebBrowserSearchViewModel. The constructor only registers with the status
 * service. The browser is created later, when the parent calls Initialize, and that call requires
 * the view model to already be the DataContext. After that, each service-location change asks the
 * view model for a new query, and each SearchQueryUpdated event points the browser at
 * SearchQueryUrl. Dispose sets a flag that stops further location updates.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using EO.Wpf;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.Views
{
    /// <summary>
    /// Interaction logic for WebBrowserSearchView.xaml
    /// </summary>
    public partial class WebBrowserSearchView : BaseView, IDisposable
    {
        #region Members

        private WebBrowserSearchControl _webSearchControl;
        /// <summary>
        /// Read once in the constructor; it stops both registration and browser creation inside the
        /// designer.
        /// </summary>
        private readonly bool _isInDesignMode;
        private readonly IApplicationStatusService _statusService;
        private readonly IUnityContainer _container;

        #endregion

        #region Constructors

        public WebBrowserSearchView()
        {
            InitializeComponent();

            _isInDesignMode = DesignerProperties.GetIsInDesignMode(this);

            if (!_isInDesignMode)
            {
                // Dependencies come from the service locator, not the constructor, so the view can
                // be created from XAML with no arguments.
                _container = ServiceLocator.Current.GetInstance<IUnityContainer>();
                _statusService = _container.Resolve<IApplicationStatusService>();
                _statusService.RegisterView(this, true);
            }
        }

        public override void Close()
        {
            base.Close();
            // The handler added in Initialize is removed before the view model is disposed.
            if (ViewModel != null)
                ViewModel.CurrentServiceLocationChanged -= OnCurrentServiceLocationChanged;
            _statusService.UnregisterView(this);

            // dispose of our own resources
            if (ViewModel != null)
                ViewModel.Dispose();
        }

        #endregion Constructors

        /// <summary>
        /// Initializes this (due to timing issues, we want to initialize this manually later, after this and the parent view have been constructed)
        /// </summary>
        public void Initialize()
        {
            // Initialize is a no-op in the designer and on a second call, so the browser and the
            // event subscriptions are created only once.
            if (_isInDesignMode || _webSearchControl != null)
                return;


            _webSearchControl = new WebBrowserSearchControl
            {
                ContextMenuSupport = true,
                Focusable = true,
                VerticalAlignment = System.Windows.VerticalAlignment.Stretch,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
            };

            // populate the default view in the webbrowser control
            _webSearchControl.WebView.Url = ViewModel.HomeUrl.AbsoluteUri;

            // Contained keeps arrow-key focus movement inside the browser control.
            KeyboardNavigation.SetDirectionalNavigation(_webSearchControl, KeyboardNavigationMode.Contained);

            // assign the web browser control for use
            ContentControl.Content = _webSearchControl;

            // The handlers are attached only after the browser exists, because
            // OnSearchQueryUpdated writes to it.
            ViewModel.CurrentServiceLocationChanged += OnCurrentServiceLocationChanged;

            //Assign the events the web control to handle the SearchQueryUpdateEvents
            ViewModel.SearchQueryUpdated += OnSearchQueryUpdated;
            // The subscription above is in place before this call, so any SearchQueryUpdated event
            // raised now navigates the browser.
            ViewModel.UpdateSearchQuery();
        }

        private void OnSearchQueryUpdated(object sender, System.EventArgs e)
        {
            _webSearchControl.WebView.Url = ViewModel.SearchQueryUrl.AbsoluteUri;
        }

        #region Perspective Implementation
        /// <summary>
        /// Set only by Dispose; once true, location changes no longer refresh the query.
        /// </summary>
        private bool Disposed { get; set; }

        private void OnCurrentServiceLocationChanged(object sender, System.EventArgs args)
        {
            if (Disposed)
                return;

            ViewModel.UpdateSearchQuery();
        }

        #endregion Perspective Implementation


        #region IDisposable Implementation
        public void Dispose()
        {
            if (!Disposed)
            {
                if (_webSearchControl != null)
                {
                    // Only the reference is dropped here; the browser remains the ContentControl's
                    // content.
                    _webSearchControl = null;
                }

                Disposed = true;
            }
        }
        #endregion IDisposable Implementation

        public WebBrowserSearchViewModel ViewModel
        {
            get { return DataContext as WebBrowserSearchViewModel; }
            set { DataContext = value; }
        }
    }
}
