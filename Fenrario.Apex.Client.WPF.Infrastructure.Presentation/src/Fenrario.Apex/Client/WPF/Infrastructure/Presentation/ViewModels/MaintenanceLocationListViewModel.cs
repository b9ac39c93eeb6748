/*
 * Presents maintenance locations using the common location-list base and reloads them whenever a
 * batch of route templates is reported deleted. Construction registers the deletion handler with
 * the event aggregator. Each non-empty deletion batch triggers one Refresh. OnDispose withdraws
 * the handler, then lets the base finish its own cleanup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    /// <summary>
    /// View Model for displaying a List of MaintenanceLocations
    /// </summary>
    public class MaintenanceLocationListViewModel : LocationListViewModel<MaintenanceLocation>
    {
        public MaintenanceLocationListViewModel(IEntityDataService<MaintenanceLocation> entityDataService, ServerPersistableDataService serverPersistableDataService, IEventAggregator eventAggregator, IUnityContainer container, CorePersistableSettings coreSettings, IUserMessageService userMessageService, ICustomLogger customLogger)
            : base(entityDataService, serverPersistableDataService, eventAggregator, container, coreSettings, userMessageService, customLogger)
        {
            // Registered for the whole life of the view model and withdrawn only in OnDispose, so
            // no deletion event is missed while the list is alive.
            eventAggregator.GetEvent<EntitiesDeletedEvent<RouteTemplate>>().Subscribe(HandleDeletedRouteTemplates);
        }

        /// <summary>
        /// If RouteTemplates get deleted, any orphaned MaintenanceLocations need to be removed from the list.
        /// </summary>
        /// <param name="routeTemplates"></param>
        private void HandleDeletedRouteTemplates(List<RouteTemplate> routeTemplates)
        {
            // Zero templates means nothing could have changed, so no reload happens. Any positive
            // count leads to exactly one Refresh call, with false and true passed to the base.
            if (routeTemplates.Any())
                Refresh(false, true);
        }

        /// <summary>
        /// Clean up event subscriptions
        /// </summary>
        protected override void OnDispose()
        {
            // Must pass the same handler that was subscribed, otherwise the registration stays in
            // place after disposal.
            EventAggregator.GetEvent<EntitiesDeletedEvent<RouteTemplate>>().Unsubscribe(HandleDeletedRouteTemplates);

            base.OnDispose();
        }
    }
}
