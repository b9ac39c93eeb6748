#region Using Directives
using System;
using System.Windows;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Resources;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Persistence;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Events;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Services;
using Microsoft.Practices.Unity;
#endregion

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.ViewModels
{
    /// <summary>
    /// Represents the view model for Tom Tom Geocoder Candidate List.
    /// </summary>
    public class TomTomGeocoderCandidateListViewModel : BaseGeocoderCandidateListViewModel
    {
        #region Private Variables

        /// <summary>
        /// TomTom background geocoder.
        /// </summary>
        private readonly TomTomBackgroundGeocoder _geocoder;

        #endregion

        #region Constructor
        /// <summary>
        /// Constructs a new instance of <see cref="TomTomGeocoderCandidateListViewModel"/>.
        /// </summary>
        /// <param name="container">Represents the unity container.</param>
        /// <param name="geocoder">Represents the TomTom geocoder.</param>
        /// <param name="logger">Represents the application logger.</param>
        /// <param name="viewSettings">Represents the geocoder view settings.</param>
        public TomTomGeocoderCandidateListViewModel(IUnityContainer container, TomTomBackgroundGeocoder geocoder, ICustomLogger logger, GeocoderViewSettings viewSettings)
            : base(container, logger, viewSettings)
        {
            // Set text for "Panel Title || Tab Title"
            TitleInfo.Title = ProjectResources.GeocoderPanel_TomTomCandidatesTitle;

            _geocoder = geocoder;
            // The geocoder is handed this view model's own candidate collection, so the list it
            // fills is the one this view shows and the one cleared below.
            _geocoder.GeocodeCandidates = GeocodeCandidateList;
            _geocoder.RetrieveCompleted += OnGeocoderRetrieveCompleted;

            // Log for this class
            _logger.SetLoggerName(GetType());

            // subscribe
            CurrentServiceLocationChanging += OnCurrentServiceLocationChanging;
            CurrentServiceLocationChanged += OnCurrentServiceLocationChanged;
        }

        #endregion

        #region Properties

        public TomTomBackgroundGeocoder Geocoder { get { return _geocoder; } }

        /// <summary>
        /// While false, location changes neither clear the list nor update the geocoder, so its
        /// location can lag behind.
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// Checks whether the feature is purchased.
        /// </summary>
        protected override bool IsPurchased
        {
            get
            { 
                return UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.TomTomBackgroundGeocoder);
            }
        }
        #endregion

        #region Event

        private void OnCurrentServiceLocationChanging(object sender, EventArgs e)
        {
            if (IsActive && RefreshCandidateListsOnLocationContentChanged)
            {
                // Clearing only happens when the refresh setting is on; otherwise the old
                // candidates stay visible until new results arrive.
                GeocodeCandidateList.Clear();
            }
        }

        private void OnCurrentServiceLocationChanged(object sender, EventArgs e)
        {
            if (IsActive)
            {
                // Set before the early return so the geocoder tracks the current location even
                // when no new lookup is run.
                _geocoder.CurrentServiceLocation = CurrentServiceLocation;
                // Map navigation that does not ask for re-geocoding skips the fetch; any other
                // event args always start a retrieval.
                if (e is NavigateMapEventArgs eventArgs && !eventArgs.Options.RegeocodeServiceLocation)
                {
                    return;
                }
                _geocoder.RetrieveCandidatesAsync();
            }
        }

        #endregion
    }
}
