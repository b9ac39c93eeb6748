/*
 * Links a batch candidate list to a background geocoder and clears the list when the focused
 * service location changes. Setting Geocoder gives the geocoder the inherited GeocodeCandidateList
 * as its street candidates and subscribes to its completion event, so both share one list.
 */
using System;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Resources;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Services;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.ViewModels {
    /// <summary>
    /// Candidate list view model for those candidates that are stored in a batch
    /// </summary>
    public class BatchGeocoderCandidateListViewModel : BaseGeocoderCandidateListViewModel {

        private FenrarioBackgroundGeocoder _geocoder;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container">Unity container</param>
        /// <param name="logger">Logger for logging</param>
        /// <param name="viewSettings">Settings for all view to bind against</param>
        public BatchGeocoderCandidateListViewModel(IUnityContainer container, ICustomLogger logger, GeocoderViewSettings viewSettings)
            : base(container, logger, viewSettings) {
            TitleInfo.Title = ProjectResources.GeocoderPanel_FenrarioCandidatesTitle;

            _logger.SetLoggerName(this.GetType());
            // Changing fires at once on a focus or content change, unlike the Changed event, which
            // waits for the 500 ms timer.
            CurrentServiceLocationChanging += OnCurrentServiceLocationChanging;
        }

        /// <summary>
        /// Geocoder
        /// </summary>
        public FenrarioBackgroundGeocoder Geocoder {
            get { return _geocoder; }
            set {
                _geocoder = value;
                // The geocoder receives this list itself rather than a copy.
                _geocoder.StreetCandidates = this.GeocodeCandidateList;
                _geocoder.RetrieveCompleted += this.OnGeocoderRetrieveCompleted;
            }
        }

        #region Private Methods

        private void OnCurrentServiceLocationChanging(object sender, EventArgs e) {
            // The base class sets this flag false while GeocodeCurrentLocation updates the focused
            // location without saving, so that update leaves the list intact.
            if (this.RefreshCandidateListsOnLocationContentChanged) {
                this.GeocodeCandidateList.Clear();
            }
        }

        #endregion
    }
}
