/*
 * Edits depots through the shared entity editor. On close, after the base close logic runs, it
 * saves the map settings of the current depot's geocode view model, but only when the current item
 * is a DepotViewModel whose geocode view model is a GeocodeViewModel.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;


namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    public class DepotEditorViewModel : EntityEditorViewModel<Depot>
    {
        public DepotEditorViewModel(IUnityContainer container, IEntityDataService<Depot> dataService,
            IUserMessageService userMessageService, ICustomLogger customLogger)
            : base(container, dataService, userMessageService, customLogger)
        {
        }

        protected override void FireRequestClose(object o)
        {
            base.FireRequestClose(o);

            //save map settings for geocoordinates
            var depotViewModel = CurrentItemViewModel as DepotViewModel;
            // Each cast is checked, so a different item type or geocode implementation simply
            // skips saving settings.
            if (depotViewModel != null && depotViewModel.GeocodeViewModel != null)
            {
                var geocoordinatesViewModel = depotViewModel.GeocodeViewModel as GeocodeViewModel;
                if (geocoordinatesViewModel != null)
                    geocoordinatesViewModel.SaveMapSettings();
            }
        }
    }
}
