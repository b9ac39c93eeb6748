/*
 * Titles the current-location panel. Whenever the current service location changes, the title
 * shows that location's position out of the total item count, falling back to the plain title when
 * no location is set.
 */
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using System;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Persistence;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.ViewModels
{
	public class CurrentServiceLocationViewModel : BaseGeocoderSubViewModel
	{
		public CurrentServiceLocationViewModel(ICustomLogger logger, GeocoderViewSettings viewSettings) : base(logger, viewSettings)
		{
			TitleInfo.Title = Resources.ProjectResources.GeocoderPanel_CurrentLocationTitle;
			_logger.SetLoggerName(GetType());
			CurrentServiceLocationChanged += OnCurrentServiceLocationChanged;
		}

		private void OnCurrentServiceLocationChanged(object sender, EventArgs e)
		{
			if (CurrentServiceLocation == null)
			{
				UpdateTitle(Resources.ProjectResources.GeocoderPanel_CurrentLocationTitle);
				return;
			}

			// The position is the page's first item number plus the location's index among the
			// page entities. For example, a page starting at 21 with index 2 gives 23, shown out
			// of ItemCount.
			int itemCount = ServiceLocationViewModel.FirstItemOnPageNum + ServiceLocationViewModel.EntitiesIndex(CurrentServiceLocation);
			int totalItemCount =  ServiceLocationViewModel.ItemCount;
			
			UpdateTitle(string.Format(Resources.ProjectResources.GeocoderPanel_CurrentLocationDetailedTitle, itemCount, totalItemCount));
		}
	}
}
