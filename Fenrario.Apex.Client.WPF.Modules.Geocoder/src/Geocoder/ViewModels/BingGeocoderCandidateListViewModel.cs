/*
 * Lists Bing geocoding candidates for the current service location. The constructor points the
 * injected geocoder at the base class's candidate collection. It also subscribes to the geocoder's
 * completion and to the base class's location changing and changed events. While IsActive is true,
 * a location change clears the list when the refresh setting allows. It then passes the new
 * location to the geocoder and starts an asynchronous lookup, unless navigation options turn
 * re-geocoding off.
 */
using System;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Events;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Resources;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Services;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.ViewModels
{
    public class BingGeocoderCandidateListViewModel : BaseGeocoderCandidateListViewModel
    {        
        private readonly BingBackgroundGeocoder _geocoder;

        public BingGeocoderCandidateListViewModel(IUnityContainer container, BingBackgroundGeocoder geocoder, ICustomLogger logger, GeocoderViewSettings viewSettings)
            : base(container, logger, viewSettings)
        {
            TitleInfo.Title = ProjectResources.GeocoderPanel_BingCandidatesTitle;
            _geocoder = geocoder;
            // The geocoder fills the base class's collection itself, so its results land in this
            // list.
            _geocoder.GeocodeCandidates = GeocodeCandidateList;
            _geocoder.RetrieveCompleted += OnGeocoderRetrieveCompleted;
            _logger.SetLoggerName(GetType());

            CurrentServiceLocationChanging += OnCurrentServiceLocationChanging;
            CurrentServiceLocationChanged += OnCurrentServiceLocationChanged;
        }

        public BingBackgroundGeocoder Geocoder
        {
            get { return _geocoder; }
        }

        /// <summary>
        /// Defaults to false, and while false neither location handler clears the list or queries
        /// the geocoder.
        /// </summary>
        public bool IsActive { get; set; }

        protected override bool IsPurchased
        {
            get { return PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.MapAnalyticEditing); }
        }

        private void OnCurrentServiceLocationChanging(object sender, EventArgs e)
        {
            // With the refresh setting off, the old candidates stay in the list while the new
            // location loads.
            if (IsActive && RefreshCandidateListsOnLocationContentChanged) GeocodeCandidateList.Clear();
        }

        /// <summary>
        /// This event handler is called when the CurrentServiceLocation has been changed.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The event arguments.</param>
        private void OnCurrentServiceLocationChanged(object sender, EventArgs e)
        {
            if (IsActive)
            {
                // Assigned before the early return, so the geocoder holds the current location
                // even when no lookup starts.
                _geocoder.CurrentServiceLocation = CurrentServiceLocation;
                var args = e as NavigateMapEventArgs;
                // Only navigation arguments with RegeocodeServiceLocation false skip the lookup,
                // and plain EventArgs always start one.
                if (args != null && !args.Options.RegeocodeServiceLocation) return;
                _geocoder.RetrieveCandidatesAsync();
            }
        }
    }
}
