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
    /// <summary>
    /// This class provides the view model for the POI candidate list.
    /// </summary>
    public class POIGeocoderCandidateListViewModel : BaseGeocoderCandidateListViewModel
    {
        /// <summary>
        /// Null until Geocoder is set. The changed handler uses it directly, so the setter must run
        /// before CurrentServiceLocationChanged is first raised.
        /// </summary>
        private FenrarioBackgroundGeocoder _geocoder;

        /// <summary>
        /// This constructor creates a new instance of the POIGeocoderCandidateListViewModel class with 
        /// the specified parameters.
        /// </summary>                
        public POIGeocoderCandidateListViewModel(IUnityContainer container, ICustomLogger logger, GeocoderViewSettings viewSettings)
            : base(container, logger, viewSettings)
        {
            TitleInfo.Title = ProjectResources.GeocoderPanel_POICandidatesTitle;
            _logger.SetLoggerName(GetType());

            CurrentServiceLocationChanging += OnCurrentServiceLocationChanging;
            CurrentServiceLocationChanged += OnCurrentServiceLocationChanged;
        }

        protected override bool IsPurchased
        {
            get { return PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.MapAnalyticEditing); }
        }

        /// <summary>
        /// This property returns or sets the background geocoder to use for finding the candidates for this
        /// candidate list.
        /// </summary>
        public FenrarioBackgroundGeocoder Geocoder
        {
            get { return _geocoder; }
            set
            {
                _geocoder = value;
                // Points of interest are written straight into this view model's list.
                _geocoder.PointsOfInterest = GeocodeCandidateList;
                // Each assignment adds one more RetrieveCompleted subscription on the assigned
                // geocoder.
                _geocoder.RetrieveCompleted += OnGeocoderRetrieveCompleted;
            }
        }

        private void OnCurrentServiceLocationChanging(object sender, EventArgs e)
        {
            // Unlike the Bing and Here lists, there is no IsActive check here, so clearing depends
            // only on the refresh setting.
            if (RefreshCandidateListsOnLocationContentChanged) GeocodeCandidateList.Clear();
        }

        /// <summary>
        /// This event handler is called when the CurrentServiceLocation has been changed.
        /// </summary>
        /// <param name="sender">The object that raised the event.</param>
        /// <param name="e">The event arguments.</param>
        private void OnCurrentServiceLocationChanged(object sender, EventArgs e)
        {
            // The location is always handed over, even when the lookup below is skipped.
            _geocoder.CurrentServiceLocation = CurrentServiceLocation;
            var args = e as NavigateMapEventArgs;
            // A NavigateMapEventArgs with RegeocodeServiceLocation off skips the lookup. Any other
            // event args always start one.
            if (args != null && !args.Options.RegeocodeServiceLocation) return;
            _geocoder.RetrieveCandidatesAsync();
        }
    }
}
