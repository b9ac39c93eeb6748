using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;

#nullable enable
namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// Represents the layover location list view model.
    /// </summary>
    public class LayoverLocationListViewModel : LocationListViewModel<LayoverLocation>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LayoverLocationListViewModel"/> class.
        /// </summary>
        /// <param name="entityDataService">The entity data service.</param>
        /// <param name="serverPersistableDataService">The server persistable data service.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="container">The container.</param>
        /// <param name="coreSettings">The core settings.</param>
        /// <param name="userMessageService">The user message service.</param>
        /// <param name="customLogger">The custom logger.</param>
        public LayoverLocationListViewModel(IEntityDataService<LayoverLocation> entityDataService, ServerPersistableDataService serverPersistableDataService, IEventAggregator eventAggregator, IUnityContainer container, CorePersistableSettings coreSettings, IUserMessageService userMessageService, ICustomLogger customLogger)
            : base(entityDataService, serverPersistableDataService, eventAggregator, container, coreSettings, userMessageService, customLogger)
        {
            // The list reloads whenever route templates are deleted. OnDispose removes this
            // handler, so a disposed list no longer reacts to the event.
            eventAggregator.GetEvent<EntitiesDeletedEvent<RouteTemplate>>().Subscribe(HandleDeletedRouteTemplates);
        }

        private void HandleDeletedRouteTemplates(List<RouteTemplate> routeTemplates)
        {
            // An empty deletion list triggers no refresh.
            if (routeTemplates.Any())
            {
                Refresh(false, true);
            }
        }

        /// <inheritdoc />
        protected override void OnDispose()
        {
            // This unsubscribes before base disposal, so a deletion event cannot call Refresh on a
            // list that is being torn down.
            EventAggregator.GetEvent<EntitiesDeletedEvent<RouteTemplate>>().Unsubscribe(HandleDeletedRouteTemplates);
            base.OnDispose();
        }
    }
}
