using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// Inherits <see cref="EntityListViewModel{T}"/> class.
    /// </summary>
    public class ServiceLocationSubstitutionListViewModel : EntityListViewModel<ServiceLocationSubstitution>
    {
        /// <summary>
        /// Initializes ServiceLocationSubstitution list view model.
        /// Subscribes to EntitiesDeletedEvent.
        /// </summary>
        public ServiceLocationSubstitutionListViewModel(IEntityDataService<ServiceLocationSubstitution> entityDataService,
            ServerPersistableDataService serverPersistableDataService, IEventAggregator eventAggregator,
            IUnityContainer container, CorePersistableSettings coreSettings, IUserMessageService userMessageService, ICustomLogger customLogger)
            : base(entityDataService, serverPersistableDataService, eventAggregator, 
                    container, coreSettings, userMessageService, customLogger)
        {
            // Substitutions point at service locations, so deleting locations elsewhere can leave
            // this list stale. The subscription is removed in OnDispose.
            EventAggregator?.GetEvent<EntitiesDeletedEvent<ServiceLocation>>().Subscribe(HandleServiceLocationDeletes);
        }

        /// <summary>
        /// Call Dispose from base and then unsubscribes from service location deletes event.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();
            // Removed after base teardown so a disposed list stops refreshing on deletes. A null
            // aggregator means nothing was subscribed either.
            EventAggregator?.GetEvent<EntitiesDeletedEvent<ServiceLocation>>().Unsubscribe(HandleServiceLocationDeletes);
        }

        /// <summary>
        /// Refreshes the list when service locations are deleted.
        /// </summary>
        /// <param name="serviceLocation">The deleted service locations.</param>
        private void HandleServiceLocationDeletes(List<ServiceLocation> serviceLocation)
        {
            // The deleted locations are ignored. Any location delete refreshes the whole list,
            // even when no shown substitution uses those locations.
            Refresh(true, false);
        }
    }
}
