/*
 * Hosts an embedded web browser that shows a local HTML map page and drives it from the view
 * model. View-model events become JavaScript calls: most are queued on the web view as script
 * text, and a few are invoked directly on the page's window object so typed values such as arrays
 * reach it. Initialize builds the browser control once, loads the page with vendor, license key
 * and culture in the query string, and subscribes to the view-model events that Close later
 * detaches. GenerateJSCreationFunction turns service locations and geocode candidates into
 * jsLocation and jsCandidate constructor expressions, with text encoded and coordinates formatted
 * in the invariant culture. Context menus for the current location, the map and drawn polygons are
 * built on demand from container-resolved menu views.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.Views
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Linq;
    using System.Threading;
    using System.Web;
    using System.Windows;
    using System.Windows.Controls;

    using DevExpress.Xpf.Bars;

    using EO.WebBrowser;
    using EO.Wpf;

    using Microsoft.Practices.ServiceLocation;
    using Microsoft.Practices.Unity;

    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Foundation;
    using Fenrario.Apex.Client.Common.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Mapping;
    using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Controls;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
    using Fenrario.Apex.Client.WPF.Modules.Geocoder.Events;
    using Fenrario.Apex.Client.WPF.Modules.Geocoder.ViewModels;

    using NavigateMapRequestEventArgs = Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Controls.NavigateMapRequestEventArgs;
    using ShowSearchResultsEventArgs = Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Controls.ShowSearchResultsEventArgs;
    using DistanceUnit = Fenrario.Base.Measurement.DistanceUnit;

    #endregion


    /// <summary>
    /// Interaction logic for WebBrowserMapView.xaml
    /// </summary>
    public partial class WebBrowserMapView
    {
        /// <summary>
        /// The application status service.
        /// </summary>
        private readonly IApplicationStatusService _statusService;

        /// <summary>
        /// Resolved through the service locator in the constructor and used again each time a
        /// context menu is shown; stays null in design mode.
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// Named after the runtime type of this view in the constructor; null in design mode, so
        /// handlers that log assume run-time construction.
        /// </summary>
        private readonly ICustomLogger _logger;

        /// <summary>
        /// The vendor data service.
        /// </summary>
        private readonly IVendorDataService _vendorDataService;

        /// <summary>
        /// The _web browser map control.
        /// </summary>
        private WebBrowserMapControl _webBrowserMapControl;

        /// <summary>
        /// Tracks whether the validation info box is already hidden. It starts true, so a success
        /// before any failure queues nothing; a failure sets it false, and the next success hides
        /// the box once and sets it back.
        /// </summary>
        private bool _updatedForValidationSuccess = true;

        /// <summary>
        /// Captured once in the constructor; when true no services are resolved and Initialize
        /// returns at once, so the designer never builds the browser control.
        /// </summary>
        private readonly bool _isInDesignMode;
        /// <summary>
        /// Divisor applied to each geofence coordinate component in GenerateJSCreationFunction; for
        /// example a stored value of 47500000 becomes 47.5 in the polygon string.
        /// </summary>
        private static readonly int _coordinateConversionFactor = 1000000;


        /// <summary>
        /// Initializes a new instance of the <see cref="WebBrowserMapView"/> class. 
        /// </summary>
        public WebBrowserMapView()
        {
            // Must run first so named parts such as WebMapPlaceHolder exist before Initialize
            // fills them.
            InitializeComponent();

            _isInDesignMode = DesignerProperties.GetIsInDesignMode(this);

            if (!_isInDesignMode)
            {
                // Services are resolved from the container only at run time, then the logger is
                // named and this view is registered with the application status service.
                _container = ServiceLocator.Current.GetInstance<IUnityContainer>();
                _statusService = _container.Resolve<IApplicationStatusService>();
                _logger = _container.Resolve<ICustomLogger>();
                _vendorDataService = _container.Resolve<IVendorDataService>();

                _logger.SetLoggerName(GetType());

                _statusService.RegisterView(this, true);
            }

            PreviouslyLoaded = false;
        }

        /// <summary>
        /// Detaches the view-model handlers attached in Initialize and then disposes the view
        /// model, so the view model must not be used by this view afterwards. ViewModel is read
        /// from DataContext, so it must still be set when Close runs.
        /// </summary>
        public override void Close()
        {
            base.Close();
            ViewModel.NavigateOnMapEvent -= OnNavigateOnMap;
            ViewModel.ChangeVisibilityOnMapEvent -= OnChangeVisibilityOnMap;
            ViewModel.RedrawLocationEvent -= OnRedrawLocation;
            ViewModel.CurrentServiceLocationChanged -= OnCurrentServiceLocationChanged;
            ViewModel.DisplayContextMenuEvent -= OnDisplayContextMenu;
            ViewModel.DisplayMapContextMenuEvent -= OnDisplayMapContextMenu;
            ViewModel.DisplayPolygonContextMenuEvent -= OnDisplayPolygonContextMenu;
            ViewModel.HighlightCandidateEvent -= OnHighlightCandidate;
            ViewModel.RetrieveGoogleGeocodeCandidatesEvent -= OnRetrieveGeocodeCandidates;
            ViewModel.StandardizeAddressEvent -= OnStandardizeAddress;
            ViewModel.PolygonCleared -= OnPolygonCleared;
            ViewModel.UserInstructionsCleared -= OnUserInstructionsCleared;
            ViewModel.ValidationFailure -= OnValidationFailure;
            ViewModel.ValidationSuccess -= OnValidationSuccess;

            // The shared service location view model may be absent at this point, so its handler
            // is removed only when it exists.
            if (ViewModel.ServiceLocationViewModel != null)
            {
                ViewModel.ServiceLocationViewModel.EntitiesChanged -= ServiceLocationViewModelEntitiesChanged;
            }

            ViewModel.Dispose();
        }

        /// <summary>
        /// Returns at once in design mode or when the browser control already exists, so repeated
        /// calls neither rebuild the map nor subscribe handlers twice. ViewModel must be assigned
        /// beforehand because it becomes the control's DataContext and supplies every event, and
        /// its ServiceLocationViewModel must be non-null for the subscription below.
        /// </summary>
        public void Initialize()
        {
            if (_isInDesignMode || _webBrowserMapControl != null)
            {
                return;
            }
            
            _webBrowserMapControl = new WebBrowserMapControl
            {
                VerticalAlignment = VerticalAlignment.Stretch,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                Focusable = true,
                DataContext = ViewModel
            };
            // The new control replaces whatever content the placeholder held.
            WebMapPlaceHolder.Content = _webBrowserMapControl;

            // With GeocoderVendor.None no URL is set, so no map page is loaded into the web view.
            GeocoderVendor vendor = _vendorDataService.GetGeocoderVendor();
            if (vendor != GeocoderVendor.None)
            {
                // Each branch reads the license key from the vendor data service under its own
                // vendor and view names, then passes it with the vendor name and current UI
                // culture as query parameters to Web/home.html under the application base
                // directory.
                _webBrowserMapControl.WebView.Url = vendor == GeocoderVendor.Bing ?
                        string.Format("file:///{0}Web/home.html?licenseKey={1}&vendor={2}&culture={3}", AppDomain.CurrentDomain.BaseDirectory, _vendorDataService.RetrieveGeocodeVendorData("Bing", "MapView").LicenseKey, "Bing", CultureInfo.CurrentUICulture) :
                        string.Format("file:///{0}Web/home.html?licenseKey={1}&vendor={2}&culture={3}", AppDomain.CurrentDomain.BaseDirectory, _vendorDataService.RetrieveGeocodeVendorData("HERE", "WebBrowserMapView").LicenseKey, "Here", CultureInfo.CurrentUICulture);
            }

            // When the page finishes loading, WebBrowserMapLoadingCompleted pushes the draw
            // options and tells the view model the map is ready.
            _webBrowserMapControl.WebView.LoadCompleted += WebBrowserMapLoadingCompleted;
            ViewModel.NavigateOnMapEvent += OnNavigateOnMap;
            ViewModel.ChangeVisibilityOnMapEvent += OnChangeVisibilityOnMap;
            ViewModel.CurrentServiceLocationChanged += OnCurrentServiceLocationChanged;
            ViewModel.DisplayContextMenuEvent += OnDisplayContextMenu;
            ViewModel.DisplayMapContextMenuEvent += OnDisplayMapContextMenu;
            ViewModel.DisplayPolygonContextMenuEvent += OnDisplayPolygonContextMenu;
            ViewModel.HighlightCandidateEvent += OnHighlightCandidate;
            ViewModel.RetrieveGoogleGeocodeCandidatesEvent += OnRetrieveGeocodeCandidates;
            ViewModel.StandardizeAddressEvent += OnStandardizeAddress;
            ViewModel.ServiceLocationViewModel.EntitiesChanged += ServiceLocationViewModelEntitiesChanged;
            ViewModel.RedrawLocationEvent += OnRedrawLocation;
            ViewModel.PolygonCleared += OnPolygonCleared;
            ViewModel.UserInstructionsCleared += OnUserInstructionsCleared;
            ViewModel.ValidationFailure += OnValidationFailure;
            ViewModel.ValidationSuccess += OnValidationSuccess;
        }


        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether disposed.
        /// </summary>
        private bool Disposed { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether initialized.
        /// </summary>
        private bool PreviouslyLoaded { get; set; }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Sets the current selected location on the map.
        /// </summary>
        private void OnCurrentServiceLocationChanged(object sender, EventArgs args)
        {
            // Every handler returns early once Disposed is set.
            if (Disposed)
            {
                return;
            }

            // With NavigateMapEventArgs each of the three updates is chosen by its own option
            // flag; any other argument type runs all three in order: clear candidate markers,
            // redraw the current location, fit the viewport to it.
            NavigateMapEventArgs eventArgs = args as NavigateMapEventArgs;
            if (eventArgs != null)
            {
                if (eventArgs.Options.ClearCandidatesMarker)
                {
                    ClearCandidateMarkers();
                }

                if (eventArgs.Options.ChangeCurrentServiceLocation)
                {
                    ChangeMapCurrentServiceLocation();
                }

                if (eventArgs.Options.ChangeMapViewport)
                {
                    FitToCurrentServiceLocation();
                }
            }
            else
            {
                ClearCandidateMarkers();

                ChangeMapCurrentServiceLocation();

                FitToCurrentServiceLocation();
            }

            // The user-instruction info box is hidden after every handled change, whichever branch
            // ran.
            OnUserInstructionsCleared(this, new EventArgs());
        }

        /// <summary>
        /// Refreshes the map when the shared service-location collection changes, optionally timed
        /// by a performance logger.
        /// </summary>
        private void ServiceLocationViewModelEntitiesChanged(object sender, CollectionChangedEventArgs<ServiceLocation> args)
        {
            // The logger is created only when performance logging is enabled; a null resource in a
            // using statement is allowed and is simply not disposed.
            using (PerformanceLogger performanceLogger = PerformanceLogger.IsPerformanceLoggingEnabled ? new PerformanceLogger(new StackTrace().GetFrame(0), this) : null)
            {
                if (Disposed)
                {
                    return;
                }

                if (args == null)
                {
                    return;
                }

                // Only a Refreshed change that carries items is applied to those items alone; any
                // other change type, or an empty item list, clears and redraws all locations. For
                // example a Refreshed change with 2 items queues 2 draw or remove calls, while an
                // Added change triggers the full redraw.
                if (args.ChangeType == CollectionChangedType.Refreshed && args.Items != null && args.Items.Any())
                {
                    PlotServiceLocations(args.Items);
                }
                else
                {
                    PlotServiceLocations();
                }

                if (performanceLogger != null)
                {
                    // AdditionalData records the number of changed items when there are any,
                    // otherwise the size of the whole collection.
                    var entities = ViewModel.ServiceLocationViewModel.ItemsSource as ObservableCollectionEx<ServiceLocation>;
                    int count = 0;
                    if (entities != null)
                    {
                        count = entities.ToList().Count;
                    }

                    if (args.Items != null && args.Items.Any())
                    {
                        performanceLogger.AdditionalData = args.Items.Count;
                    }
                    else
                    {
                        performanceLogger.AdditionalData = count;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the polygon-drawing directions from the view resources in the page's instruction
        /// info box.
        /// </summary>
        private void OnPolygonCleared(object sender, EventArgs args)
        {
            string directions = string.Format("ShowUserInstructionInfoBoxText('{0}');", Apex.Client.WPF.Modules.Geocoder.Views.Resources.CurrentServiceLocationView.DrawPolygonDirections);
            _webBrowserMapControl.WebView.QueueScriptTask(new ScriptTask(directions));
        }

        /// <summary>
        /// Also called at the end of OnCurrentServiceLocationChanged, so any location change hides
        /// the instructions.
        /// </summary>
        private void OnUserInstructionsCleared(object sender, EventArgs args)
        {
            string command = string.Format("HideUserInstructionInfoBox();");
            _webBrowserMapControl.WebView.QueueScriptTask(new ScriptTask(command));
        }

        private void OnValidationFailure(object sender, EventArgs args)
        {
            // The flag is set before the argument check, so even a failure without
            // ValidationFailureEventArgs makes the next success hide the box.
            _updatedForValidationSuccess = false;
            var validationErrorArgs = args as ValidationFailureEventArgs;
            if (validationErrorArgs == null)
            {
                return;
            }

            // The description is encoded so quotes or line breaks in it cannot end the
            // single-quoted JavaScript string.
            string errorMessage = string.Format("ShowValidationInfoBoxText('{0}');", JavascriptEncode(validationErrorArgs.Description));
            _webBrowserMapControl.WebView.QueueScriptTask(new ScriptTask(errorMessage));
        }

        private void OnValidationSuccess(object sender, EventArgs args)
        {
            // Hides the box only on the first success after a failure and logs that transition.
            if (!_updatedForValidationSuccess)
            {
                _updatedForValidationSuccess = true;
                _logger.LogInfo(string.Format("OnValidationSuccess"));
                string command = string.Format("HideValidationInfoBox();");
                _webBrowserMapControl.WebView.QueueScriptTask(new ScriptTask(command));
            }
        }

        private void WebBrowserMapLoadingCompleted(object sender, EventArgs e)
        {
            // Both view-setting options are sent as JavaScript literals, for example
            // SetMapDrawOptions(true, false), and the script is queued before the view model is
            // told the map is ready.
            string setMapDrawOptions = string.Format("SetMapDrawOptions({0}, {1})", ViewModel.ViewSettings.ShowOtherLocationsMapOption ? "true" : "false", ViewModel.ViewSettings.ShowServiceRadiusMapOption ? "true" : "false");
            _webBrowserMapControl.WebView.QueueScriptTask(new ScriptTask(setMapDrawOptions));

            ViewModel.FireMapViewLoadCompleted();
        }

        /// <summary>
        /// Forwards navigation requests to Navigate; arguments of any other type are logged as
        /// errors and dropped.
        /// </summary>
        private void OnNavigateOnMap(object sender, EventArgs e)
        {
            if (Disposed)
            {
                return;
            }

            var args = e as NavigateMapEventArgs;
            if (args != null)
            {
                Navigate(args);
            }
            else
            {
                _logger.LogError("The navigation notification was ignored due to an invalid event arguement.", false);
            }
        }

        /// <summary>
        /// Forwards candidate visibility changes to PlotCandidates; arguments of any other type are
        /// logged and dropped.
        /// </summary>
        private void OnChangeVisibilityOnMap(object sender, EventArgs e)
        {
            if (Disposed)
            {
                return;
            }

            var args = e as ChangeVisibilityEventArgs;
            if (args != null)
            {
                PlotCandidates(args);
            }
            else
            {
                _logger.LogError("The navigation notification was ignored due to an invalid event arguement.", false);
            }
        }

        /// <summary>
        /// Redraws the single location carried by RedrawLocationEventArgs; other argument types are
        /// logged and dropped.
        /// </summary>
        private void OnRedrawLocation(object sender, EventArgs e)
        {
            if (Disposed)
            {
                return;
            }

            var args = e as RedrawLocationEventArgs;
            if (args != null)
            {
                DrawLocation(args.Location);
            }
            else
            {
                _logger.LogError("The redraw notification was ignored due to an invalid event arguement.", false);
            }
        }

        /// <summary>
        /// Builds a two-item menu with the save and revert commands of the shared service location
        /// view model.
        /// </summary>
        private void OnDisplayContextMenu(object sender, EventArgs e)
        {
            if (Disposed)
            {
                return;
            }

            if (ViewModel.ServiceLocationViewModel == null)
            {
                _logger.LogError("The shared service location view model is not expected to be null", false);
                return;
            }

            IContextMenuView appContextMenu = _container.Resolve<IContextMenuView>();
            // A fresh item list is assigned before adding, so items from a previous showing are
            // not carried over if the container hands back the same view.
            appContextMenu.ViewModel.ContextMenuItems = new List<IContextMenuItem>();

            var saveLocationMenuItem = new ContextMenuItem(
                "SaveLocationChangesCommand",
                Apex.Client.WPF.Modules.Geocoder.Views.Resources.WebBrowserMapView.SaveLocationChangesCommandCaption,
                Apex.Client.WPF.Modules.Geocoder.Views.Resources.WebBrowserMapView.SaveLocationChangesCommandTooltip,
                ViewModel.ServiceLocationViewModel.SaveServiceLocationCommand,
                false);
                
            var revertLocationMenuItem = new ContextMenuItem(
                "RevertLocationChangesCommand",
                Apex.Client.WPF.Modules.Geocoder.Views.Resources.WebBrowserMapView.RevertLocationChangesCommandCaption,
                Apex.Client.WPF.Modules.Geocoder.Views.Resources.WebBrowserMapView.RevertLocationChangesCommandTooltip,
                ViewModel.ServiceLocationViewModel.RevertServiceLocationCommand,
                false);

            appContextMenu.ViewModel.ContextMenuItems.Add(saveLocationMenuItem);
            appContextMenu.ViewModel.ContextMenuItems.Add(revertLocationMenuItem);

            appContextMenu.Show();
        }

        /// <summary>
        /// Offers geocode-here and geocode-here-and-save for the clicked point; the coordinate from
        /// MapMenuEventArgs is passed to each menu item with its command.
        /// </summary>
        private void OnDisplayMapContextMenu(object sender, EventArgs e)
        {
            if (Disposed)
            {
                return;
            }
            var mapMenuArgs = e as MapMenuEventArgs;

            if (ViewModel.ServiceLocationViewModel == null)
            {
                _logger.LogError("The shared service location view model is not expected to be null", false);
                return;
            }

            if (ViewModel.GeocodeHereCommand == null)
            {
                _logger.LogError("The ViewModel.GeocodeHereCommand should not be null", false);
                return;
            }

            IContextMenuView appContextMenu = _container.Resolve<IContextMenuView>();
            appContextMenu.ViewModel.ContextMenuItems = new List<IContextMenuItem>();

            appContextMenu.ViewModel.ContextMenuItems.Add(new ContextMenuItem(
                "GeocodeHereCommand",
                Apex.Client.WPF.Modules.Geocoder.Views.Resources.GeocoderView.GeocodeHereCaption,
                Apex.Client.WPF.Modules.Geocoder.Views.Resources.GeocoderView.GeocodeHereTooltip,
                ViewModel.GeocodeHereCommand,
                false,
                mapMenuArgs.Coordinate));

            appContextMenu.ViewModel.ContextMenuItems.Add(new ContextMenuItem(
                "GeocodeHereSaveCommand",
                Apex.Client.WPF.Modules.Geocoder.Views.Resources.GeocoderView.GeocodeHereSaveCaption,
                Apex.Client.WPF.Modules.Geocoder.Views.Resources.GeocoderView.GeocodeHereSaveTooltip,
                ViewModel.GeocodeHereAndSaveCommand,
                false,
                mapMenuArgs.Coordinate));

            appContextMenu.Show();
        }

        /// <summary>
        /// Builds the same two geocode items as the map menu, preceded by a clear-polygon item from
        /// the shared service location view model.
        /// </summary>
        private void OnDisplayPolygonContextMenu(object sender, EventArgs e)
        {
            if (Disposed)
            {
                return;
            }

            var mapMenuArgs = e as MapMenuEventArgs;

            if (ViewModel.ServiceLocationViewModel == null)
            {
                _logger.LogError("The shared service location view model is not expected to be null", false);
                return;
            }

            IContextMenuView appContextMenu = _container.Resolve<IContextMenuView>();
            appContextMenu.ViewModel.ContextMenuItems = new List<IContextMenuItem>();

            var clearPolygonMenuItem = new ContextMenuItem(
                "ClearPolygonCommand",
                Apex.Client.WPF.Modules.Geocoder.Views.Resources.WebBrowserMapView.ClearPolygonCommandCaption,
                Apex.Client.WPF.Modules.Geocoder.Views.Resources.WebBrowserMapView.ClearPolygonCommandTooltip,
                ViewModel.ServiceLocationViewModel.ClearPolygonCommand,
                false);

            appContextMenu.ViewModel.ContextMenuItems.Add(clearPolygonMenuItem);

            appContextMenu.ViewModel.ContextMenuItems.Add(new ContextMenuItem(
                "GeocodeHereCommand",
                Apex.Client.WPF.Modules.Geocoder.Views.Resources.GeocoderView.GeocodeHereCaption,
                Apex.Client.WPF.Modules.Geocoder.Views.Resources.GeocoderView.GeocodeHereTooltip,
                ViewModel.GeocodeHereCommand,
                false,
                mapMenuArgs.Coordinate));

            appContextMenu.ViewModel.ContextMenuItems.Add(new ContextMenuItem(
                "GeocodeHereSaveCommand",
                Apex.Client.WPF.Modules.Geocoder.Views.Resources.GeocoderView.GeocodeHereSaveCaption,
                Apex.Client.WPF.Modules.Geocoder.Views.Resources.GeocoderView.GeocodeHereSaveTooltip,
                ViewModel.GeocodeHereAndSaveCommand,
                false,
                mapMenuArgs.Coordinate));

            appContextMenu.Show();
        }

        /// <summary>
        /// Highlights the candidate carried by HighlightCandidateEventArgs on the map.
        /// </summary>
        private void OnHighlightCandidate(object sender, EventArgs e)
        {
            if (Disposed)
            {
                return;
            }

            var args = e as HighlightCandidateEventArgs;
            HighlightCandidate(args.Candidate);
        }

        private void OnRetrieveGeocodeCandidates(object sender, EventArgs e)
        {
            if (Disposed)
            {
                return;
            }

            // The candidate list is cleared before the null check, so stale results are gone even
            // when there is no current location.
            ViewModel.GoogleCandidates.Clear();

            if (ViewModel.CurrentServiceLocation == null)
            {
                return;
            }
            // Trailing line breaks are removed and the text is encoded because it is placed inside
            // a double-quoted JavaScript string.
            string address = RemoveTrailingNewLine(ViewModel.CurrentServiceLocation.Address.AddressString);
            _webBrowserMapControl.WebView.QueueScriptTask(new ScriptTask(string.Format("GeocodeAddress(\"{0}\")", JavascriptEncode(address))));
        }

        private void OnStandardizeAddress(object sender, EventArgs e)
        {
            if (Disposed)
            {
                return;
            }
            
            // Arguments of any other type are ignored without logging.
            var args = e as StandardizeAddressEventArgs;

            if (args == null)
            {
                return;
            }

            // The formatted address is encoded and double-quoted before being handed to the page's
            // StandardizeAddress function.
            _webBrowserMapControl.WebView.QueueScriptTask(new ScriptTask(string.Format("StandardizeAddress(\"{0}\")", JavascriptEncode(args.FormattedAddress))));
        }

        #endregion

        /// <summary>
        /// The fit to current element.
        /// </summary>
        private void FitToCurrentServiceLocation()
        {
            // Builds a Fit request whose only point is the current location; Navigate then fits to
            // that point, fits to zero/zero when its coordinate is invalid, or does nothing when
            // there is no current location.
            var args = new NavigateMapEventArgs(NavigateMapEventArgs.NavigationType.Fit);
            args.GeocodePoints.Add(ViewModel.CurrentServiceLocation);
            Navigate(args);
        }

        /// <summary>
        /// Turns a navigation request into page calls. A single-point request is checked first: a
        /// null point ends the call and an invalid coordinate queues FitMapToZeroZero. Then Center
        /// queues CenterMapOnPoint at the centroid of all points, skipped when the centroid is
        /// null; otherwise one point queues FitPointOnMap, and several points queue
        /// IncludePtInNavigationBounds per non-null point followed by FitOnNavigationBounds. A
        /// non-Center request with no points queues nothing.
        /// </summary>
        private void Navigate(NavigateMapEventArgs args)
        {
            if (args == null)
            {
                return;
            }

            if (args.GeocodePoints.Count == 1)
            {
                if (args.GeocodePoints[0] == null)
                {
                    return;
                }
                if (!args.GeocodePoints[0].Coordinate.ToSpatial().IsValid)
                {
                    _webBrowserMapControl.WebView.QueueScriptTask(new ScriptTask(string.Format("FitMapToZeroZero()")));
                    return;
                }
            }

            if (args.Type == NavigateMapEventArgs.NavigationType.Center)
            {
                Coordinate center = WebBrowserMapViewModel.Centroid(args.GeocodePoints);
                if (center == null)
                {
                    return;
                }
                // The invariant culture keeps a dot as decimal separator; under a comma culture
                // 47.5 would print as 47,5 and split into an extra JavaScript argument.
                _webBrowserMapControl.WebView.QueueScriptTask(new ScriptTask(string.Format(CultureInfo.InvariantCulture, "CenterMapOnPoint({0},{1})", WebBrowserMapViewModel.Latitude(center), WebBrowserMapViewModel.Longitude(center))));
            }
            else if (args.GeocodePoints.Count == 1)
            {
                _webBrowserMapControl.WebView.QueueScriptTask(new ScriptTask(string.Format(CultureInfo.InvariantCulture, "FitPointOnMap({0},{1})", WebBrowserMapViewModel.Latitude(args.GeocodePoints[0]), WebBrowserMapViewModel.Longitude(args.GeocodePoints[0]))));
            }
            else if (args.GeocodePoints.Count > 1)
            {
                // Null entries are skipped here, so a list such as [A, null, B] adds only A and B
                // to the bounds.
                foreach (var loc in args.GeocodePoints)
                {
                    if (loc != null)
                    {
                        _webBrowserMapControl.WebView.QueueScriptTask(new ScriptTask(
                            string.Format(CultureInfo.InvariantCulture, "IncludePtInNavigationBounds({0},{1})",
                            WebBrowserMapViewModel.Latitude(loc), WebBrowserMapViewModel.Longitude(loc))));
                    }
                }

                // The fit is queued after every point so the bounds already contain all points
                // when it runs.
                _webBrowserMapControl.WebView.QueueScriptTask(new ScriptTask(string.Format("FitOnNavigationBounds()")));
            }
        }

        /// <summary>
        /// The plot markers.
        /// </summary>
        /// <param name="locationsToPlot">The locations to plot.</param>
        private void PlotServiceLocations(List<ServiceLocation> locationsToPlot = null)
        {
            // When the items source is not an ObservableCollectionEx the map is cleared and
            // nothing else is plotted, including the current location.
            var locations = ViewModel.ServiceLocationViewModel.ItemsSource as ObservableCollectionEx<ServiceLocation>;
            if (locations == null)
            {
                ClearLocations();
                return;
            }


            // A copy is taken because DrawLocations empties the list it receives, and Contains
            // below needs the full set.
            List<ServiceLocation> serviceLocations = locations.ToList();
            if (locationsToPlot != null)
            {
                foreach (ServiceLocation location in locationsToPlot)
                {
                    // Contains uses equality, so a listed location still in the collection is
                    // redrawn and one no longer in it is removed from the map.
                    if (serviceLocations.Contains(location))
                    {
                        DrawLocation(location);
                    }
                    else
                    {
                        RemoveLocation(location);
                    }
                }
            }
            else
            {
                ClearLocations();
                // Without a list of changes the map is cleared and every location redrawn in
                // batches of 10.
                DrawLocations(serviceLocations, 10);
            }

            // Either branch ends by redrawing the current location and fitting the map to it.
            ChangeMapCurrentServiceLocation();
            FitToCurrentServiceLocation();
        }

        /// <summary>
        /// Null items and points that are not geocode candidates are skipped; Show draws a
        /// candidate marker and any other visibility removes it.
        /// </summary>
        private void PlotCandidates(ChangeVisibilityEventArgs args)
        {
            foreach (var arg in args.Items.Where((item) => item != null))
            {
                if ((arg.GeocodePoint as IGeocodeCandidate) != null)
                {
                    Console.WriteLine("------------------------------------------Plotting: " + arg.GeocodePoint.Coordinate);
                    ShowGeocodeCandidate(arg.GeocodePoint as IGeocodeCandidate, arg.Visibility == Events.Visibility.Show);
                }
            }
        }

        /// <summary>
        /// The clear locations.
        /// </summary>
        private void ClearLocations()
        {
            // Removes all location markers in the page; candidate markers are cleared separately
            // by ClearCandidateMarkers.
            _webBrowserMapControl.WebView.QueueScriptTask(new ScriptTask("ClearLocations();"));
        }

        /// <summary>
        /// The draw locations.
        /// </summary>
        /// <param name="mappables">The mapables.</param>
        private void DrawLocations(List<ServiceLocation> mappables, int batchSize = 10)
        {
            // Consumes the list in chunks of batchSize and queues one script per chunk made of
            // concatenated DrawLocation calls, leaving the caller's list empty. For 25 locations
            // and a size of 10 the chunks are 10, 10 and 5, giving three script tasks. batchSize
            // must be positive for the loop to finish.
            var batch = new List<ServiceLocation>();
            while(mappables.Any())
            {
                if (mappables.Count < batchSize)
                {
                    batch.AddRange(mappables);
                    mappables.Clear();
                }
                else
                {
                    batch.AddRange(mappables.GetRange(0, batchSize));
                    mappables.RemoveRange(0, batchSize);
                }

                string batchScript = string.Empty;

                batch.ForEach(mappable =>
                {
                    string locationStr = GenerateJSCreationFunction(mappable);
                    batchScript += string.Format("DrawLocation({0});", locationStr);
                });

                if (batchScript != string.Empty)
                {
                    _webBrowserMapControl.WebView.QueueScriptTask(new ScriptTask(batchScript));
                }

                batch.Clear();
            }
        }

        /// <summary>
        /// Queues a single DrawLocation call; used for incremental updates and redraw events.
        /// </summary>
        private void DrawLocation(ServiceLocation mappable)
        {
            string location = GenerateJSCreationFunction(mappable);
            string drawLocation = string.Format("DrawLocation({0});", location);
            _webBrowserMapControl.WebView.QueueScriptTask(new ScriptTask(drawLocation));
        }

        /// <summary>
        /// The page receives the full jsLocation expression here, the same one used for drawing.
        /// </summary>
        private void RemoveLocation(ServiceLocation mappable)
        {
            string location = GenerateJSCreationFunction(mappable);
            string removeLocation = string.Format("RemoveLocation({0});", location);
            _webBrowserMapControl.WebView.QueueScriptTask(new ScriptTask(removeLocation));
        }

        /// <summary>
        /// Highlights the candidate marker and, when the candidate has an arc shape, also
        /// highlights that shape.
        /// </summary>
        private void HighlightCandidate(IGeocodeCandidate candidate)
        {
            string candidatePoint = GenerateJSCreationFunction(candidate);
            string command = string.Format("HighlightCandidate({0});", candidatePoint);
            _webBrowserMapControl.WebView.QueueScriptTask(new ScriptTask(command));
            
            if (candidate.ArcShape != null)
            {
                // The arc points are split into two parallel arrays of equal length, latitudes and
                // longitudes, read through the view model helpers.
                var points = candidate.ArcShape.Points;
                var latitudes = new double[points.Length];
                var longitudes = new double[points.Length];
                for (int i = 0; i < points.Length; i++)
                {
                    latitudes[i] = WebBrowserMapViewModel.Latitude(points[i]);
                    longitudes[i] = WebBrowserMapViewModel.Longitude(points[i]);
                }

                // Invoked directly rather than queued so the arrays reach the page as JavaScript
                // arrays; the hash code is the same number jsCandidate uses as the candidate id,
                // which ties the arc to the marker. This path waits for the page window and shows
                // a message box if none is found.
                ExecuteJavaScriptMethod("HighlightArc", new object[] {candidate.GetHashCode(), latitudes, longitudes, "#00B700"});
            }
        }

        private void ShowGeocodeCandidate(IGeocodeCandidate mappable, bool show)
        {
            string candidateStr = GenerateJSCreationFunction(mappable);
            // true selects DrawCandidate and false selects RemoveCandidate, both with the full
            // jsCandidate expression.
            string scriptCommand = string.Format(show ? "DrawCandidate({0});" : "RemoveCandidate({0});", candidateStr);
            _webBrowserMapControl.WebView.QueueScriptTask(new ScriptTask(scriptCommand));
        }

        /// <summary>
        /// The change map current element.
        /// </summary>
        private void ChangeMapCurrentServiceLocation()
        {
            // Redraws the current location, unless the collection exists and holds no location
            // with the same Identifier, in which case the current location is removed from the map
            // instead. With no collection or no current location the RedrawLocation branch is
            // taken.
            string locationStr = GenerateJSCreationFunction(ViewModel.CurrentServiceLocation);
            string command;

            var locations = ViewModel.ServiceLocationViewModel.ItemsSource as ObservableCollectionEx<ServiceLocation>;
            if (locations != null && ViewModel.CurrentServiceLocation != null)
            {
                bool isInCollection = false;
                foreach (var location in locations)
                {
                    // Matching is by Identifier rather than reference, so a different instance of
                    // a listed location still counts as listed.
                    if (location.Identifier == ViewModel.CurrentServiceLocation.Identifier)
                    {
                        isInCollection = true;
                    }
                }
                if (!isInCollection)
                {
                    command = string.Format("RemoveLocation({0});", locationStr);
                    _webBrowserMapControl.WebView.QueueScriptTask(new ScriptTask(command));
                    return;
                }
            }

            command = string.Format("RedrawLocation({0});", locationStr);
            _webBrowserMapControl.WebView.QueueScriptTask(new ScriptTask(command));
        }

        /// <summary>
        /// The clear all candidates.
        /// </summary>
        private void ClearCandidateMarkers()
        {
            // Removes every candidate marker from the page.
            _webBrowserMapControl.WebView.QueueScriptTask(new ScriptTask("ClearAllCandidates();"));
        }

        /// <summary>
        /// The generate js creation function.
        /// </summary>
        /// <param name="geocodePoint">The geocode location.</param>
        /// <returns>The funcion.</returns>
        private static string GenerateJSCreationFunction(IGeocodePoint geocodePoint)
        {
            // Builds a JavaScript constructor expression: jsLocation for a ServiceLocation,
            // jsCandidate for an IGeocodeCandidate, and null for null or any other type. Text
            // values are encoded and wrapped in double quotes; numbers are formatted with the
            // invariant culture.
            string strjsCreateFunction = null;

            if (geocodePoint != null)
            {
                string strjsPointCreateFunction;

                if (geocodePoint is ServiceLocation)
                {
                    var serviceLocation = geocodePoint as ServiceLocation;
                    if (serviceLocation != null)
                    {
                        string address = RemoveTrailingNewLine(serviceLocation.Address.AddressString);

                        // The radius is sent in miles: a Miles radius passes unchanged, Kilometers
                        // is multiplied by 0.621371192 (10 km becomes 6.21371192), any other unit
                        // keeps its raw value, and no radius gives 0.
                        double serviceRadius = serviceLocation.ServiceRadius != null ? serviceLocation.ServiceRadius.Value : 0;
                        if (serviceLocation.ServiceRadius != null)
                        {
                            if (serviceLocation.ServiceRadius.Unit == DistanceUnit.Miles)
                            {
                                serviceRadius = serviceLocation.ServiceRadius.Value;
                            }
                            else if (serviceLocation.ServiceRadius.Unit == DistanceUnit.Kilometers)
                            {
                                serviceRadius = serviceLocation.ServiceRadius.Value * 0.621371192;
                            }
                        }

                        strjsPointCreateFunction = string.Format(
                            CultureInfo.InvariantCulture,
                            "new jsPoint({0},{1})",
                            serviceLocation.Latitude,
                            serviceLocation.Longitude);

                        Coordinate[] coordinates = serviceLocation.GeofenceCoordinates;
                        // Only Advanced geofences add a seventh jsPolygon argument, whose string
                        // lists each scaled coordinate as latitude,longitude pairs joined by
                        // semicolons; for example 47500000/8250000 and 47600000/8300000 become
                        // "47.5,8.25;47.6,8.3".
                        if(serviceLocation.GeofenceType == GeofenceType.Advanced)
                        {
                            IEnumerable<string> serviceCoordinateList = coordinates.Select(
                                coord =>
                                {
                                    return string.Format(CultureInfo.InvariantCulture, "{0},{1}", Convert.ToDouble(coord.Latitude) / Convert.ToDouble(_coordinateConversionFactor), Convert.ToDouble(coord.Longitude) / Convert.ToDouble(_coordinateConversionFactor));
                                });
                            var serviceCoordinates = string.Join(";", serviceCoordinateList);
                            var strjsPolygonCreationFunction = string.Format(
                                CultureInfo.InvariantCulture, "new jsPolygon(\"{0}\")", serviceCoordinates);

                            // Arguments are identifier, map description, point, a fixed encoded
                            // type string, address and radius, plus the polygon in this branch.
                            strjsCreateFunction = string.Format(
                                CultureInfo.InvariantCulture,
                                "new jsLocation(\"{0}\", \"{1}\", {2}, \"{3}\", \"{4}\", {5}, {6})",
                                JavascriptEncode(serviceLocation.Identifier),
                                JavascriptEncode(serviceLocation.MapDescription),
                                strjsPointCreateFunction, 
                                JavascriptEncode("SIT"),
                                JavascriptEncode(address),
                                serviceRadius, 
                                strjsPolygonCreationFunction);
                        }
                        else
                        {
                            strjsCreateFunction = string.Format(
                                CultureInfo.InvariantCulture,
                                "new jsLocation(\"{0}\", \"{1}\", {2}, \"{3}\", \"{4}\", {5})",
                                JavascriptEncode(serviceLocation.Identifier),
                                JavascriptEncode(serviceLocation.MapDescription),
                                strjsPointCreateFunction,
                                JavascriptEncode("SIT"),
                                JavascriptEncode(address),
                                serviceRadius);
                        }
                        
                    }
                }
                else if (geocodePoint is IGeocodeCandidate)
                {
                    var geocodeCandidate = geocodePoint as IGeocodeCandidate;
                    // A missing address is replaced with a new Address on the candidate itself, so
                    // building the expression mutates the candidate.
                    if (geocodeCandidate.Address == null)
                    {
                        geocodeCandidate.Address = new Address();
                    }
                    string address = RemoveTrailingNewLine(geocodeCandidate.Address.AddressString);
                    strjsPointCreateFunction = string.Format(
                        CultureInfo.InvariantCulture, 
                        "new jsPoint({0},{1})",
                        WebBrowserMapViewModel.Latitude(geocodeCandidate), 
                        WebBrowserMapViewModel.Longitude(geocodeCandidate));

                    // The candidate's hash code serves as its id in the page; the
                    // point-of-interest name falls back to an empty string, and the sixth argument
                    // is the integer from CandidateType.
                    strjsCreateFunction = string.Format(
                        CultureInfo.InvariantCulture,
                        "new jsCandidate({0}, \"{1}\", {2}, \"{3}\", \"{4}\", {5}, \"{6}\")",
                        geocodeCandidate.GetHashCode(),
                        JavascriptEncode(geocodeCandidate.ToString()),
                        strjsPointCreateFunction,
                        JavascriptEncode(geocodeCandidate.PointOfInterestName??string.Empty),
                        JavascriptEncode(address),
                        (int)CandidateType(geocodeCandidate),
                        JavascriptEncode(geocodeCandidate.QualityText));
                }
            }

            return strjsCreateFunction;
        }

        /// <summary>
        /// Integer values sent as the candidate type in jsCandidate; changing a value changes what
        /// the page receives.
        /// </summary>
        enum GeocodeCandidateType
        {
            kGoogle = 0,
            kArc = 1,
            kPOI = 2,
            kSearch = 3
        }

        /// <summary>
        /// The three vendor candidate classes map to kGoogle; a FenrarioGeocodeCandidate maps to
        /// kPOI when it is a point-of-interest candidate and to kArc otherwise; any other type
        /// falls back to kPOI. kSearch is never returned here.
        /// </summary>
        private static GeocodeCandidateType CandidateType(IGeocodeCandidate candidate)
        {
            if (candidate is HereGeocodeCandidate
                || candidate is TomTomGeocodeCandidate
                || candidate is BingGeocodeCandidate)
            {
                return GeocodeCandidateType.kGoogle;
            }
            if (candidate is FenrarioGeocodeCandidate)
            {
                return ((FenrarioGeocodeCandidate)candidate).IsPointOfInterestCandidate() ? GeocodeCandidateType.kPOI : GeocodeCandidateType.kArc;
            }
            
            return GeocodeCandidateType.kPOI;
        }

        /// <summary>
        /// Null becomes an empty string, and only trailing CR and LF characters are removed, so "12
        /// Main St\r\n" becomes "12 Main St" while inner line breaks stay.
        /// </summary>
        private static string RemoveTrailingNewLine(string input)
        {
            if (input == null)
            {
                return string.Empty;
            }

            input = input.TrimEnd(new char[] { '\r', '\n' });

            return input;
        }

        /// <summary>
        /// Escapes quotes, backslashes and control characters but adds no surrounding quotes, so
        /// callers place the result inside their own quotes.
        /// </summary>
        private static string JavascriptEncode(string input)
        {
            input = HttpUtility.JavaScriptStringEncode(input);
            
            return input;
        }

        private void MapSearchBox_ClearSearchResults(object sender, EventArgs args)
        {
            // Invoked directly on the page window with no arguments.
            ExecuteJavaScriptMethod("ClearSearchResults", new object[0]);
        }

        /// <summary>
        /// For FitOnBounds it builds a viewport of the request's BBoxRadius around the location and
        /// fits the map to its corners; Center centres the map on the location, and any other type
        /// fits to that single point.
        /// </summary>
        private void MapSearchBox_NavigateMapRequest(object sender, NavigateMapRequestEventArgs args)
        {
            string method = null;
            if (args.Type == NavigateMapRequestEventArgs.NavigationType.FitOnBounds)
            {
                // The spatial coordinate takes longitude first, so the arguments are swapped
                // relative to the latitude-first JavaScript calls.
                var originSpatial = new Fenrario.Base.Spatial.Coordinate(args.Location.Longitude, args.Location.Latitude);
                var viewport = new Fenrario.Base.Spatial.Viewport(originSpatial, args.BBoxRadius);
                var lowerLeft = new Common.Core.Models.Coordinate(viewport.LowerLeft);
                var upperRight = new Common.Core.Models.Coordinate(viewport.UpperRight);

                _webBrowserMapControl.WebView.QueueScriptTask(new ScriptTask(string.Format(
                CultureInfo.InvariantCulture, "FitMapOnBounds({0}, {1}, {2}, {3})", WebBrowserMapViewModel.Latitude(lowerLeft), WebBrowserMapViewModel.Longitude(lowerLeft), WebBrowserMapViewModel.Latitude(upperRight), WebBrowserMapViewModel.Longitude(upperRight))));
                return;
            }

            if (args.Type == NavigateMapRequestEventArgs.NavigationType.Center)
            {
                method = "CenterMapOnPoint";
            }
            else
            {
                method = "FitPointOnMap";
            }

            _webBrowserMapControl.WebView.QueueScriptTask(new ScriptTask(string.Format(
                CultureInfo.InvariantCulture, "{0}({1}, {2})", method, WebBrowserMapViewModel.Latitude(args.Location), WebBrowserMapViewModel.Longitude(args.Location))));
        }

        /// <summary>
        /// Adds a page marker for each result by direct invocation and grows a viewport over all
        /// result locations, then widens it by a box of the first non-zero BBoxRadius around its
        /// centre and fits the map to it. For two results with radii 0 and 500, the box uses 500.
        /// </summary>
        private void MapSearchBox_ShowSearchResults(object sender, ShowSearchResultsEventArgs args)
        {
            Fenrario.Base.Spatial.Viewport viewport = new Fenrario.Base.Spatial.Viewport();
            double bboxRadius = 0;
            foreach (var searchResult in args.SearchResults)
            {
                // The description is passed as a typed value to a direct call, not embedded in
                // script text, so it needs no encoding.
                object[] parameters = {
                                            WebBrowserMapViewModel.Latitude(searchResult.Location),
                                            WebBrowserMapViewModel.Longitude(searchResult.Location), 
                                            searchResult.Description 
                                        };
                
                ExecuteJavaScriptMethod("ShowSearchResult", parameters);

                viewport.AddPoint(searchResult.Location.ToSpatial());

                if (bboxRadius == 0)
                {
                    bboxRadius = searchResult.BBoxRadius;
                }
            }

            // When every radius is 0, the box has radius 0 around the viewport centre.
            var bbox = new Fenrario.Base.Spatial.Viewport(viewport.Center(), bboxRadius);
            viewport.AddBoundableObject(bbox);

            var lowerLeft = new Common.Core.Models.Coordinate(viewport.LowerLeft);
            var upperRight = new Common.Core.Models.Coordinate(viewport.UpperRight);
            object[] fitBoundsParameters = { WebBrowserMapViewModel.Latitude(lowerLeft), WebBrowserMapViewModel.Longitude(lowerLeft), WebBrowserMapViewModel.Latitude(upperRight), WebBrowserMapViewModel.Longitude(upperRight) };
            ExecuteJavaScriptMethod("FitMapOnBounds", fitBoundsParameters);
        }

        /// <summary>
        /// Sends the check state as a JavaScript boolean; an unset IsChecked counts as false, and
        /// nothing is sent before Initialize has created the browser control.
        /// </summary>
        private void OnShowOtherLocationsCheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (_webBrowserMapControl != null)
            {
                var ele = sender as BarCheckItem;
                if (ele != null)
                {
                    var toggleCommand = string.Format("ToggleShowOtherLocations({0})", ele.IsChecked.HasValue && ele.IsChecked.Value ? "true" : "false");
                    _webBrowserMapControl.WebView.QueueScriptTask(new ScriptTask(toggleCommand));
                }
            }
        }

        /// <summary>
        /// Same as the other-locations toggle, for the service radius option.
        /// </summary>
        private void OnShowServiceRadiusCheckedChanged(object sender, ItemClickEventArgs e)
        {
            if (_webBrowserMapControl != null)
            {
                var ele = sender as BarCheckItem;
                if (ele != null)
                {
                    var toggleCommand = string.Format("ToggleShowDeliveryRadius({0})", ele.IsChecked.HasValue && ele.IsChecked.Value ? "true" : "false");
                    _webBrowserMapControl.WebView.QueueScriptTask(new ScriptTask(toggleCommand));
                }
            }
        }

        /// <summary>
        /// Backed by DataContext; returns null when the DataContext is anything other than a
        /// WebBrowserMapViewModel.
        /// </summary>
        public WebBrowserMapViewModel ViewModel
        {
            get { return DataContext as WebBrowserMapViewModel; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Calls a page function directly with typed values instead of queuing script text. When no
        /// window object is available after the wait in GetMapControlWindow, it logs a warning,
        /// shows a message box and skips the call.
        /// </summary>
        private void ExecuteJavaScriptMethod(string methodName, object[] values)
        {
            JSObject windowObj = GetMapControlWindow();
            if (windowObj == null)
            {
                _logger.LogWarning(string.Format("Failed to acquire window object of map control. Cannot execute method {0}", methodName));
                MessageBox.Show(Apex.Client.WPF.Modules.Geocoder.Resources.ProjectResources.MapVendorCommunicationFailureMessage, Apex.Client.WPF.Modules.Geocoder.Resources.ProjectResources.MapVendorCommunicationFailureCaption);
                return;
            }

            windowObj.InvokeFunction(methodName, values);
        }

        /// <summary>
        /// Polls the web view for its DOM window every 100 ms for up to 5 seconds while it is null
        /// or undefined, logging the last JavaScript exception on each try. The calling thread is
        /// blocked while it waits.
        /// </summary>
        private JSObject GetMapControlWindow()
        {
            JSObject domWindow = _webBrowserMapControl.WebView.GetDOMWindow();

            var timer = Stopwatch.StartNew();
            while ((domWindow == null || domWindow == JSObject.Undefined) && timer.Elapsed < TimeSpan.FromSeconds(5))
            {
                JSException lastJsException = _webBrowserMapControl.WebView.LastJSException;
                _logger.LogInfo(string.Format("Essential Objects WebBrowserMapControl Error: Could not retrieve DOM window {0}",lastJsException));
                
                Thread.Sleep(100);
                domWindow = _webBrowserMapControl.WebView.GetDOMWindow();
            }

            // An undefined window becomes null, so callers need only a null check.
            if (domWindow == JSObject.Undefined)
            {
                return null;
            }

            return domWindow;
        }
    }
}
