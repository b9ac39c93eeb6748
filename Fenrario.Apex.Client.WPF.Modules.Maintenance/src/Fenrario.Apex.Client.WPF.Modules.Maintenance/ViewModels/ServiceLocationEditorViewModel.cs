/*
 * Edits ServiceLocation entities through the generic entity editor base. When the editor closes,
 * it saves the map settings of the geocoding child view model attached to the current item view
 * model.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// Service Location Add/Edit ViewModel.
    /// </summary>
    public class ServiceLocationEditorViewModel : EntityEditorViewModel<ServiceLocation>
    {
        #region Constructor

        public ServiceLocationEditorViewModel(IUnityContainer container, IEntityDataService<ServiceLocation> dataService,
                                    IUserMessageService userMessageService, ICustomLogger customLogger)
                                    : base(container, dataService, userMessageService, customLogger)
        { }
        #endregion

        #region Protected Methods
        protected override void FireRequestClose(object o)
        {
            // The base close logic runs first and map settings are saved afterwards. They are
            // saved only when the current item is a ServiceLocationViewModel whose
            // GeocodeViewModel is the concrete GeocodeViewModel type; in any other case saving is
            // skipped without notice.
            base.FireRequestClose(o);
            var serviceLocationViewModel = CurrentItemViewModel as ServiceLocationViewModel;
            if (serviceLocationViewModel != null && serviceLocationViewModel.GeocodeViewModel != null)
            {
                var geocodeViewModel = serviceLocationViewModel.GeocodeViewModel as GeocodeViewModel;
                if (geocodeViewModel != null)
                {
                    geocodeViewModel.SaveMapSettings();
                }
            }
        }
        #endregion
    }
}
