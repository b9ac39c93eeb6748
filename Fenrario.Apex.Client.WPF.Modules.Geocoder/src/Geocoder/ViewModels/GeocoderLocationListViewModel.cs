/*
 * Location-list panel view model. It sets its title at construction, and Initialize passes
 * initialization on to the shared ServiceLocationViewModel.
 */
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Persistence;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.ViewModels
{
	public class GeocoderLocationListViewModel : BaseGeocoderSubViewModel
	{
		public GeocoderLocationListViewModel(ICustomLogger customLogger, GeocoderViewSettings viewSettings) : base(customLogger, viewSettings)
		{
			TitleInfo.Title = Resources.ProjectResources.GeocoderPanel_LocationListTitle;
		}

		public void Initialize()
		{
			ServiceLocationViewModel.Initialize();
		}
	}
}
