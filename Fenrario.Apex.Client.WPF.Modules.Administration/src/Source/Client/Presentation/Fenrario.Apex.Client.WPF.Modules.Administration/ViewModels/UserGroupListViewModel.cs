/*
 * Lists user groups and reloads them whenever users are created, updated or deleted anywhere that
 * publishes the matching events. All three events share one handler, which ignores the changed
 * users and refreshes the whole list.
 */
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
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    public class UserGroupListViewModel : EntityListViewModel<UserGroup>
    {
        public UserGroupListViewModel(IEntityDataService<UserGroup> fenrarioDataService, ServerPersistableDataService serverPersistableDataService, IEventAggregator eventAggregator, IUnityContainer container, CorePersistableSettings coreSettings, IUserMessageService userMessageService, ICustomLogger customLogger)
            : base(fenrarioDataService, serverPersistableDataService, eventAggregator, container, coreSettings, userMessageService, customLogger)
        {
            // Subscribed in the constructor so the list reacts from its first use. This class
            // never removes the three subscriptions.
            eventAggregator.GetEvent<EntitiesUpdatedEvent<User>>().Subscribe(HandleUserChanges);
            eventAggregator.GetEvent<EntitiesDeletedEvent<User>>().Subscribe(HandleUserChanges);
            eventAggregator.GetEvent<EntitiesCreatedEvent<User>>().Subscribe(HandleUserChanges);
        }

        private void HandleUserChanges(List<User> entities)
        {
            // The payload is not inspected, so even a change to a user outside every group
            // triggers the refresh.
            Refresh(false, true);
        }

    }
}
