/*
 * Editor for maintenance locations that adds one step when a close is requested. After the base
 * close logic runs, it saves the map settings held by the geocode child of the current item view
 * model. The save is skipped when the current item is not a MaintenanceLocationViewModel, has no
 * geocode child, or has a geocode child that is not the concrete GeocodeViewModel. Only that
 * concrete class exposes SaveMapSettings.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    public class MaintenanceLocationEditorViewModel : EntityEditorViewModel<MaintenanceLocation>
    {
        public MaintenanceLocationEditorViewModel(IUnityContainer container, 
            IEntityDataService<MaintenanceLocation> dataService,
            IUserMessageService userMessageService, 
            ICustomLogger customLogger
            )
            : base(container, dataService, userMessageService, customLogger)
        {
        }


        protected override void FireRequestClose(object o)
        {
            base.FireRequestClose(o);
            // attempt to persist the view settings
            MaintenanceLocationViewModel vm = CurrentItemViewModel as MaintenanceLocationViewModel;
            if( null != vm && null != vm.GeocodeViewModel)
            {
                GeocodeViewModel geo = vm.GeocodeViewModel as GeocodeViewModel;
                if(null != geo)
                {
                    geo.SaveMapSettings();
                }
            }
        }
    }
}
