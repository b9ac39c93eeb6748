/*
 * Builds the geocoding screen's view model, which resolves its child view models from the Unity
 * container and wires each one to a single shared map view model and a single shared background
 * geocoder. A vendor value read once in the constructor picks which vendor-specific candidate list
 * is active, which list supplies the fit command and which tooltip is shown. Once the map reports
 * that it has loaded, the location list is initialized, one time only. The fit-all command asks
 * each candidate list to show its candidates and then sends one fit request to the map covering
 * all the collected points. SetServiceLocationListViewModel must run after construction, because
 * it writes into child view models that the constructor creates.
 */
using System;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Events;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Resources;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Services;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.ViewModels
{
    /// <summary>
    /// Geocoder view model
    /// </summary>
    public class GeocoderViewModel : BaseViewModel
    {
        #region Fields

        /// <summary>
        /// Container
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// Custom Logger
        /// </summary>
        private readonly ICustomLogger _customLogger;

        /// <summary>
        /// Header of session
        /// </summary>
        private readonly SessionHeader _sessionHeader;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Paramatized constructor
        /// </summary>
        /// <param name="userSession">userSession</param>
        /// <param name="container">Instance of IUnityContainer</param>
        /// <param name="titleInfo"> Title information</param>
        /// <param name="customLogger">custom logger instance</param>
        /// <param name="vendorDataService">vendor data service</param>
        public GeocoderViewModel(UserSession userSession, IUnityContainer container, ITitleViewModel titleInfo, ICustomLogger customLogger, IVendorDataService vendorDataService)
            : base(titleInfo)
        {
            _container = container;
            // The session id is copied into a new header here, so this view model keeps no
            // reference to the user session object itself.
            _sessionHeader = new SessionHeader { SessionGuid = userSession.Guid };

            _customLogger = customLogger;
            // GetType returns the runtime type, so a subclass of this view model would log under
            // its own name rather than this one.
            _customLogger.SetLoggerName(GetType());
            TitleInfo.Title = ProjectResources.Title;

            // The vendor must be read before InitializeSubViewModels runs, because that method's
            // switch reads GeocoderVendor to decide which candidate list is marked active.
            GeocoderVendor = vendorDataService.GetGeocoderVendor();

            InitializeSubViewModels();

            // The command is built only after the child view models exist, because its can-execute
            // check reads CurrentServiceLocationViewModel.
            FitAllCandidatesCommand = new DelegateCommandEx(FitAllCandidatesExecute, FitAllCandidatesCanExecute, _customLogger);

            // Panels are shown when either the candidates feature flag is set or the global
            // setting is on. The fit logic further down checks only the flag, so with the setting
            // on and the flag unset, the panels are visible but their points are left out of the
            // fit.
            if (PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.POICandidates) || PurchasableFeatureSettings.ShowPurchasableFeatures)
            {
                ShowPurchasablePanels = true;
            }
        }

        #endregion Constructor

        #region Commands

        /// <summary>
        /// Command for fit all candidates
        /// </summary>
        public ICommand FitAllCandidatesCommand { get; private set; }

        /// <summary>
        /// Command for fit POI candidates
        /// </summary>
        public ICommand FitPOICandidatesCommand
        {
            // This and the similar getters below hand back the child's own command object, so they
            // return null if read before the constructor has resolved the children.
            get { return POIGeocoderCandidateListViewModel.FitCandidateWithOtherCandidatesCommand; }
        }

        /// <summary>
        /// Command for fit batch candidates
        /// </summary>
        public ICommand FitBatchCandidatesCommand
        {
            get { return BatchGeocoderCandidateListViewModel.FitCandidateWithOtherCandidatesCommand; }
        }

        /// <summary>
        /// Command for fit candidates
        /// </summary>
        public ICommand FitCandidatesCommand
        {
            get
            {
                // Any vendor value not matched by an explicit case falls through to the default
                // list. That same default list is also the one made active and the one used when
                // fitting.
                switch (GeocoderVendor)
                {
                    case GeocoderVendor.TomTom:
                        {
                            return TomTomGeocoderCandidateListViewModel.FitCandidateWithOtherCandidatesCommand;
                        }
                    case GeocoderVendor.Bing:
                        {
                            return BingGeocoderCandidateListViewModel.FitCandidateWithOtherCandidatesCommand;
                        }
                    default:
                        {
                            return HereGeocoderCandidateListViewModel.FitCandidateWithOtherCandidatesCommand;
                        }
                }
            }
        }

        /// <summary>
        /// Hint to be shown for standard address fit candidates button.
        /// </summary>
        public string FitCandidatesHint
        {
            get
            {
                // The default tooltip is assigned first, so any vendor value without its own case
                // keeps it.
                var hint = WebBrowserMapView.FitHereCandidatesTooltip;
                switch (GeocoderVendor)
                {
                    case GeocoderVendor.TomTom:
                        {
                            hint = WebBrowserMapView.FitTomTomCandidatesTooltip;
                            break;
                        }
                    case GeocoderVendor.Bing:
                        {
                            hint = WebBrowserMapView.FitBingCandidatesTooltip;
                            break;
                        }
                }

                return hint;
            }
        }
        #endregion

        #region Properties     

        /// <summary>
        /// Indicates whether to show purchsable panels or not
        /// </summary>
        public bool ShowPurchasablePanels { get; set; }

        /// <summary>
        /// Set once in the constructor. Changing it later does not switch the IsActive flags that
        /// InitializeSubViewModels already applied.
        /// </summary>
        public GeocoderVendor GeocoderVendor { get; set; }

        /// <summary>
        /// This is true for two of the vendor values, and only when the purchasable panels are
        /// enabled.
        /// </summary>
        public bool ShowHerePanel { get { return ShowPurchasablePanels && (GeocoderVendor == GeocoderVendor.HERE || GeocoderVendor == GeocoderVendor.Nokia); } }

        public bool ShowTomTomPanel { get { return ShowPurchasablePanels && GeocoderVendor == GeocoderVendor.TomTom; } }

        public bool ShowBingPanel { get { return ShowPurchasablePanels && GeocoderVendor == GeocoderVendor.Bing; } }

        #endregion

        #region Private Method

        /// <summary>
        /// Initializing sub view model
        /// </summary>
        private void InitializeSubViewModels()
        {
            // Every child comes from the container. Whether each call returns a new instance or a
            // shared one depends on how the types are registered.
            GeocoderLocationListViewModel = _container.Resolve<GeocoderLocationListViewModel>();
            WebSearchViewModel = _container.Resolve<WebBrowserSearchViewModel>();
            WebBrowserMapViewModel = _container.Resolve<WebBrowserMapViewModel>();
            HereGeocoderCandidateListViewModel = _container.Resolve<HereGeocoderCandidateListViewModel>();
            TomTomGeocoderCandidateListViewModel = _container.Resolve<TomTomGeocoderCandidateListViewModel>();
            BingGeocoderCandidateListViewModel = _container.Resolve<BingGeocoderCandidateListViewModel>();
            CurrentServiceLocationViewModel = _container.Resolve<CurrentServiceLocationViewModel>();
            // The single geocoder resolved here is assigned to both the batch list and the POI
            // list, so both lists share one instance.
            var backgroundGeocoder = _container.Resolve<FenrarioBackgroundGeocoder>();
            BatchGeocoderCandidateListViewModel = _container.Resolve<BatchGeocoderCandidateListViewModel>();
            BatchGeocoderCandidateListViewModel.Geocoder = backgroundGeocoder;
            POIGeocoderCandidateListViewModel = _container.Resolve<POIGeocoderCandidateListViewModel>();
            POIGeocoderCandidateListViewModel.Geocoder = backgroundGeocoder;

            // The location list is initialized from this handler rather than straight away, so
            // that it waits until the map view has finished loading.
            WebBrowserMapViewModel.MapViewLoadCompleted += GeocoderViewModel_WebBrowserMapLoadingCompleted;
            // Every child that draws on the map gets the same WebBrowserMapViewModel instance, so
            // navigation events fired by any one of them reach a single map.
            CurrentServiceLocationViewModel.WebBrowserMapViewModel = WebBrowserMapViewModel;
            BatchGeocoderCandidateListViewModel.WebBrowserMapViewModel = WebBrowserMapViewModel;
            POIGeocoderCandidateListViewModel.WebBrowserMapViewModel = WebBrowserMapViewModel;
            HereGeocoderCandidateListViewModel.WebBrowserMapViewModel = WebBrowserMapViewModel;
            TomTomGeocoderCandidateListViewModel.WebBrowserMapViewModel = WebBrowserMapViewModel;
            BingGeocoderCandidateListViewModel.WebBrowserMapViewModel = WebBrowserMapViewModel;

            // Exactly one of the vendor-specific lists is flagged active. It matches the list
            // chosen by FitCandidatesCommand and FitAllCandidatesExecute.
            switch (GeocoderVendor)
            {
                case GeocoderVendor.TomTom:
                    {
                        TomTomGeocoderCandidateListViewModel.IsActive = true;
                        break;
                    }
                case GeocoderVendor.Bing:
                    {
                        BingGeocoderCandidateListViewModel.IsActive = true;
                        break;
                    }
                default:
                    {
                        HereGeocoderCandidateListViewModel.IsActive = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// Using to load candidate list after the map view has finished 
        /// loading
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">Event argument</param>
        private void GeocoderViewModel_WebBrowserMapLoadingCompleted(object sender, EventArgs e)
        {
            // The handler unsubscribes itself first, so Initialize runs at most once even if the
            // map raises the load event again.
            WebBrowserMapViewModel.MapViewLoadCompleted -= GeocoderViewModel_WebBrowserMapLoadingCompleted;

            GeocoderLocationListViewModel.Initialize();
        }

        /// <summary>
        ///  Indicates, can or not to execute the FitAllCandidates.
        /// </summary>
        private bool FitAllCandidatesCanExecute()
        {
            // With no current service location, the fit command stays disabled. Without this
            // check, the null location would be added as the first point of the fit request.
            return CurrentServiceLocationViewModel.CurrentServiceLocation != null;
        }

        /// <summary>
        /// Fits all candidates in the Web map view
        /// </summary>
        private void FitAllCandidatesExecute()
        {
            // Each ShowAllCandidatesCommand is run only when its own CanExecute allows it, so a
            // list that has nothing to show is skipped without stopping the others.
            if (BatchGeocoderCandidateListViewModel.ShowAllCandidatesCommand.CanExecute(null))
            {
                BatchGeocoderCandidateListViewModel.ShowAllCandidatesCommand.Execute(null);
            }

            if (POIGeocoderCandidateListViewModel.ShowAllCandidatesCommand.CanExecute(null))
            {
                POIGeocoderCandidateListViewModel.ShowAllCandidatesCommand.Execute(null);
            }

            // Only the active vendor's list is asked to show its candidates. The inactive vendor
            // lists are left untouched.
            switch (GeocoderVendor)
            {
                case GeocoderVendor.TomTom:
                    {
                        if (TomTomGeocoderCandidateListViewModel.ShowAllCandidatesCommand.CanExecute(null))
                        {
                            TomTomGeocoderCandidateListViewModel.ShowAllCandidatesCommand.Execute(null);
                        }

                        break;
                    }
                case GeocoderVendor.Bing:
                    {
                        if (BingGeocoderCandidateListViewModel.ShowAllCandidatesCommand.CanExecute(null))
                        {
                            BingGeocoderCandidateListViewModel.ShowAllCandidatesCommand.Execute(null);
                        }

                        break;
                    }
                default:
                    {
                        if (HereGeocoderCandidateListViewModel.ShowAllCandidatesCommand.CanExecute(null))
                        {
                            HereGeocoderCandidateListViewModel.ShowAllCandidatesCommand.Execute(null);
                        }

                        break;
                    }
            }

            // Points are gathered in a fixed order: the current location first, then the batch
            // candidates, then, only when the feature flag is set, the POI candidates and the
            // active vendor's candidates.
            var eventArgs = new NavigateMapEventArgs(NavigateMapEventArgs.NavigationType.Fit);

            eventArgs.GeocodePoints.Add(CurrentServiceLocationViewModel.CurrentServiceLocation);
            eventArgs.GeocodePoints.AddRange(BatchGeocoderCandidateListViewModel.GeocodeCandidateList);

            // For example, with 3 batch, 2 POI and 4 vendor candidates, the request holds 1 + 3 +
            // 2 + 4 = 10 points when the flag is set. Without the flag it holds 1 + 3 = 4 points.
            if (PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.POICandidates))
            {
                eventArgs.GeocodePoints.AddRange(POIGeocoderCandidateListViewModel.GeocodeCandidateList);

                switch (GeocoderVendor)
                {
                    case GeocoderVendor.TomTom:
                        {
                            eventArgs.GeocodePoints.AddRange(TomTomGeocoderCandidateListViewModel.GeocodeCandidateList);
                            break;
                        }
                    case GeocoderVendor.Bing:
                        {
                            eventArgs.GeocodePoints.AddRange(BingGeocoderCandidateListViewModel.GeocodeCandidateList);
                            break;
                        }
                    default:
                        {
                            eventArgs.GeocodePoints.AddRange(HereGeocoderCandidateListViewModel.GeocodeCandidateList);
                            break;
                        }
                }
            }

            // A single fit event carries all the collected points. The map view model decides how
            // to frame them.
            WebBrowserMapViewModel.FireNavigateOnMapEvent(eventArgs);
        }
        #endregion Private Method

        #region Public Properties
        /// <summary>
        /// Geocoder location list view model
        /// </summary>
        public GeocoderLocationListViewModel GeocoderLocationListViewModel { get; set; }

        /// <summary>
        /// Web browser view model
        /// </summary>
        public WebBrowserMapViewModel WebBrowserMapViewModel { get; set; }

        /// <summary>
        /// Web browser search view model
        /// </summary>
        public WebBrowserSearchViewModel WebSearchViewModel { get; set; }

        /// <summary>
        /// Gets or sets the BatchGeocoderCandidateListViewModel
        /// </summary>
        public BatchGeocoderCandidateListViewModel BatchGeocoderCandidateListViewModel { get; set; }

        /// <summary>
        /// Gets or sets the GeocoderCandidateListViewModel
        /// </summary>
        public POIGeocoderCandidateListViewModel POIGeocoderCandidateListViewModel { get; set; }

        /// <summary>
        /// Gets or sets the GeocoderCandidateListViewModel
        /// </summary>
        public HereGeocoderCandidateListViewModel HereGeocoderCandidateListViewModel { get; set; }

        /// <summary>
        /// Gets or sets the GeocoderCandidateListViewModel
        /// </summary>
        public TomTomGeocoderCandidateListViewModel TomTomGeocoderCandidateListViewModel { get; set; }

        /// <summary>
        /// Gets or sets the GeocoderCandidateListViewModel
        /// </summary>
        public BingGeocoderCandidateListViewModel BingGeocoderCandidateListViewModel { get; set; }

        /// <summary>
        /// Gets or sets the Current service location's ViewModel
        /// </summary>
        public CurrentServiceLocationViewModel CurrentServiceLocationViewModel { get; set; }
        #endregion Public Properties

        /// <summary>
        /// This must be called after construction, because it writes to child view models that
        /// exist only once InitializeSubViewModels has run. Every child receives the same list view
        /// model instance.
        /// </summary>
        public void SetServiceLocationListViewModel(ServiceLocationEntityListViewModel viewModel)
        {
            GeocoderLocationListViewModel.ServiceLocationViewModel = viewModel;
            CurrentServiceLocationViewModel.ServiceLocationViewModel = viewModel;
            WebBrowserMapViewModel.ServiceLocationViewModel = viewModel;
            WebSearchViewModel.ServiceLocationViewModel = viewModel;
            BatchGeocoderCandidateListViewModel.ServiceLocationViewModel = viewModel;
            POIGeocoderCandidateListViewModel.ServiceLocationViewModel = viewModel;
            HereGeocoderCandidateListViewModel.ServiceLocationViewModel = viewModel;
            TomTomGeocoderCandidateListViewModel.ServiceLocationViewModel = viewModel;
            BingGeocoderCandidateListViewModel.ServiceLocationViewModel = viewModel;

            // The link is wired in both directions: the list view model is handed the shared map
            // view model and this view model as its parent.
            viewModel.WebBrowserMapViewModel = WebBrowserMapViewModel;
            viewModel.ParentViewModel = this;
            // Showing deleted entries is turned off for the list view model whenever it is
            // attached here.
            viewModel.IsShowDeletedEnabled = false;
        }
    }
}
