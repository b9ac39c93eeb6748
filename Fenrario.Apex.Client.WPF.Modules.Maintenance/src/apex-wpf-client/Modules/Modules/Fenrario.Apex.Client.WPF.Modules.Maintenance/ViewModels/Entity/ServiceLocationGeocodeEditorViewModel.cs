using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// Viewmodel for the service location geocode editor.
    /// </summary>
    public class ServiceLocationGeocodeEditorViewModel : ServiceLocationEditorViewModel, IServiceLocationGeocodeEditorViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceLocationGeocodeEditorViewModel"/> class.
        /// </summary>
        public ServiceLocationGeocodeEditorViewModel(IUnityContainer container, IEntityDataService<ServiceLocation> dataService,
            IUserMessageService userMessageService, ICustomLogger customLogger)
                : base(container, dataService, userMessageService, customLogger)
        {
        }

        /// <summary>
        /// Gets a value indicating whether or not current user has permission to delete current item.
        /// </summary>
        /// <see cref="P:Fenrario.Apex.Client.WPF.Foundation.ViewModels.AuthorizedViewModel.HasDeletePermission"/>
        protected override bool GetDeletePermission()
        {
            // Always false: this editor never allows deletion, whatever the user's rights.
            return false;
        }
    }
}
