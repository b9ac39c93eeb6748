/*
 * Keeps a service-location list current when route templates are deleted. The constructor
 * subscribes to the route-template deletion event, the handler refreshes the list for any
 * non-empty batch, and disposal removes the subscription before running the base cleanup.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class ServiceLocationListViewModel : LocationListViewModel<ServiceLocation>
    {
        public ServiceLocationListViewModel(IEntityDataService<ServiceLocation> entityDataService, ServerPersistableDataService serverPersistableDataService, IEventAggregator eventAggregator, IUnityContainer container, CorePersistableSettings coreSettings, 
                                               IUserMessageService userMessageService, ICustomLogger customLogger) : 
            base(entityDataService, serverPersistableDataService, eventAggregator, container, coreSettings, userMessageService, customLogger)
        {
            // This subscription lasts until OnDispose removes it, so the two calls must stay
            // paired with the same handler.
            eventAggregator.GetEvent<EntitiesDeletedEvent<RouteTemplate>>().Subscribe(HandleDeletedRouteTemplates);
        }
        
        private void HandleDeletedRouteTemplates(List<RouteTemplate> routeTemplates)
        {
            // An empty deletion batch leaves the list untouched; a null list would throw here.
            if (routeTemplates.Any())
            {
                Refresh(false, true);
            }
        }
        
        protected override void OnDispose()
        {
            // Unsubscribing first stops later deletion events from refreshing a disposed view
            // model.
            EventAggregator.GetEvent<EntitiesDeletedEvent<RouteTemplate>>().Unsubscribe(HandleDeletedRouteTemplates);
            base.OnDispose();
        }
    }
}
