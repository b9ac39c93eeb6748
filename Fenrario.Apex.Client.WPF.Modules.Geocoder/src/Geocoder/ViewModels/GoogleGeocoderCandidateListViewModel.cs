/*
 * Google candidate list. It gates its features on the purchased Geocoder feature flag, and when
 * the current location is about to change it can empty the candidate list. When the location has
 * changed or the map page has loaded, it hands its list to the map view model as the collection to
 * fill and asks for Google candidates. Completed retrieval then runs the base handler that shows
 * all candidates.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Events;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Persistence;
using System;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.ViewModels
{
	public partial class GoogleGeocoderCandidateListViewModel : BaseGeocoderCandidateListViewModel
	{
		/// <summary>
		/// The features guarded by IsPurchased in the base class depend on this user-permission
		/// flag.
		/// </summary>
		protected override bool IsPurchased
		{
			get { return PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.Geocoder); }
		}

		public GoogleGeocoderCandidateListViewModel(IUnityContainer container, ICustomLogger logger, GeocoderViewSettings viewSettings) : base(container, logger, viewSettings)
		{
			TitleInfo.Title = Resources.ProjectResources.GeocoderPanel_GoogleCandidatesTitle;
			_logger.SetLoggerName(GetType());
			CurrentServiceLocationChanging += OnCurrentServiceLocationChanging;
			CurrentServiceLocationChanged += OnCurrentServiceLocationChanged;
			WebBrowserMapViewModel.MapViewLoadCompleted += OnMapViewLoaded;
		}

		private void OnCurrentServiceLocationChanging(object sender, EventArgs e)
		{
			// The old candidates are cleared only when the settings ask for candidate lists to
			// refresh on location changes; otherwise they stay until new ones arrive.
			if (RefreshCandidateListsOnLocationContentChanged)
			{
				GeocodeCandidateList.Clear();
			}
		}

		private void OnCurrentServiceLocationChanged(object sender, EventArgs e)
		{
			// GoogleCandidates is null only until the first assignment, so the list is shared and
			// the completion handler subscribed just once, not on every location change.
			if (WebBrowserMapViewModel.GoogleCandidates == null)
			{
				WebBrowserMapViewModel.GoogleCandidates = GeocodeCandidateList;
				WebBrowserMapViewModel.RetrieveCandidatesCompletedEvent += OnGeocoderRetrieveCompleted;
			}

			var navArgs = e as NavigateMapEventArgs;
			// A navigation that does not ask to re-geocode the location keeps the current
			// candidates. Any other arguments, including the plain event from a map load, trigger
			// retrieval.
			if (navArgs != null && !navArgs.Options.RegeocodeServiceLocation)
			{
				return;
			}
			
			WebBrowserMapViewModel.RetrieveGoogleCandidates();
		}

		private void OnMapViewLoaded(object sender, EventArgs e)
		{
			// The map geocodes once its page has loaded: the candidates of the location shown are retrieved then.
			OnCurrentServiceLocationChanged(sender, e);
		}
	}
}
