/*
 * Keeps a list of User entities in step with user-group changes. The constructor subscribes one
 * handler to the created, updated and deleted events for UserGroup, and OnDispose removes those
 * subscriptions after the base disposal. Any of the three events makes the list refresh through
 * the base class.
 */
using System;
using System.Collections.Generic;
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

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    	public class UserListViewModel : EntityListViewModel<User>
    	{
        		public UserListViewModel(IEntityDataService<User> fenrarioDataService, ServerPersistableDataService serverPersistableDataService, IEventAggregator eventAggregator,
            IUnityContainer container, CorePersistableSettings coreSettings, IUserMessageService userMessageService, ICustomLogger customLogger)
            : base(fenrarioDataService, serverPersistableDataService, eventAggregator, container, coreSettings, userMessageService, customLogger)
        		{
            			// The three events share one handler, so a create, update or delete of
            			// user groups is handled the same way.
            			eventAggregator.GetEvent<EntitiesUpdatedEvent<UserGroup>>().Subscribe(HandleUserGroupChanges);
            			eventAggregator.GetEvent<EntitiesDeletedEvent<UserGroup>>().Subscribe(HandleUserGroupChanges);
            			eventAggregator.GetEvent<EntitiesCreatedEvent<UserGroup>>().Subscribe(HandleUserGroupChanges);
        		}

				protected override void OnDispose()
        		{
            			base.OnDispose();

            			// Unsubscribing only removes the handlers if the container returns the
            			// same aggregator that the constructor subscribed on.
            			var eventAggregator = Container.Resolve<IEventAggregator>();
            			eventAggregator.GetEvent<EntitiesUpdatedEvent<UserGroup>>().Unsubscribe(HandleUserGroupChanges);
            			eventAggregator.GetEvent<EntitiesDeletedEvent<UserGroup>>().Unsubscribe(HandleUserGroupChanges);
            			eventAggregator.GetEvent<EntitiesCreatedEvent<UserGroup>>().Unsubscribe(HandleUserGroupChanges);
        		}

        		private void HandleUserGroupChanges(List<UserGroup> entities)
        		{
            			// The changed groups in the list are not inspected, so any user-group
            			// change reloads the whole user list.
            			Refresh(false, true);
        		}
    	}
}
