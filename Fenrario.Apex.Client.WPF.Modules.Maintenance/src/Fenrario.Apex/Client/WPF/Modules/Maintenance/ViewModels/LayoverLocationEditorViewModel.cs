using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

#nullable enable
namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// Represents the layover location editor view model
    /// </summary>
    public class LayoverLocationEditorViewModel : EntityEditorViewModel<LayoverLocation>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LayoverLocationEditorViewModel"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="dataService">The data service.</param>
        /// <param name="userMessageService">The user message service.</param>
        /// <param name="customLogger">The custom logger.</param>
        public LayoverLocationEditorViewModel(IUnityContainer container, IEntityDataService<LayoverLocation> dataService, IUserMessageService userMessageService, ICustomLogger customLogger)
            : base(container, dataService, userMessageService, customLogger)
        {
        }

        /// <summary>
        /// Fires the request close event.
        /// </summary>
        /// <param name="o">The o.</param>
        protected override void FireRequestClose(object? o)
        {
            // The base close runs first. Map settings are saved only afterwards, and only when the
            // current item is a LayoverLocationViewModel with a geocode view model.
            base.FireRequestClose(o);

            if (CurrentItemViewModel is LayoverLocationViewModel { GeocodeViewModel: not null } currentVm)
            {
                // The pattern above already rules out null. This test also skips any geocode view
                // model that is not the concrete GeocodeViewModel, since SaveMapSettings is called
                // through that type.
                if (currentVm.GeocodeViewModel is GeocodeViewModel geocodeViewModel)
                {
                    geocodeViewModel.SaveMapSettings();
                }
            }
        }
    }
}
