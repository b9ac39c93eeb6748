/*
 * Saves a user from the editor. When the signed-in user's own measurement options were changed, it
 * defers a notice and a context refresh until the editor closes. SaveCurrentEntity builds a fresh
 * User marked Add or Update from the editor mode, fills it from the current item view model, and
 * sends it through the entity data service. FireRequestClose then acts on the flag that a
 * successful save may have set.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Administration.Resources;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    public class UserEditorViewModel : EntityEditorViewModel<User>
    {
        private readonly IUnityContainer _container;
        private readonly User _currentUser;
        private bool _mustResetPerspective;

        public UserEditorViewModel(IUnityContainer container, IUserMessageService userMessageService, ICustomLogger customLogger)
            : base(container, null, userMessageService, customLogger)
        {
            _container = container;

            // The session user is captured once, at construction, so every later save compares
            // against that user's EntityKey.
            var userSession = container.Resolve<UserSession>();
            _currentUser = userSession.User;
        }

        protected override void SaveCurrentEntity(object view)
        {
            User item = new User();

            if (EditorMode == EntityEditorMode.Edit)
            {
                item.Action = ActionType.Update;
            }
            else
            {
                item.Action = ActionType.Add;
            }

            _currentItemViewModel.PrepareItem(ref item);

            // The service works on lists, so the single user is wrapped in a one-item list.
            var itemList = new List<User>() { item };

            var saveResult = false;

            // When no data service is set, it is resolved from the container on the first save and
            // kept for later saves.
            if (EntityDataService == null)
            {
                EntityDataService = _container.Resolve<IEntityDataService<User>>();
            }

            if (EditorMode == EntityEditorMode.Edit)
            {
                saveResult = EntityDataService.Update(itemList, null);
            }
            else
            {
                saveResult = EntityDataService.Create(itemList);
            }

            // On a failed save nothing else happens: no flag is set and the editor does not move
            // to the next entity.
            if (saveResult)
            {
                if (item.MeasurementOptionsChanged)
                {
                    // Only a change to the signed-in user's own record triggers the reset. Editing
                    // another user's measurement options does not.
                    if (item.EntityKey.Equals(_currentUser.EntityKey))
                    {
                        _mustResetPerspective = true;
                    }
                }

                GoToNextEntity(view);
            }
        }

        protected override void FireRequestClose(object o)
        {
            base.FireRequestClose(o);

            // The flag gathers any number of qualifying saves into one message and one event,
            // issued after the base close logic has run.
            if (_mustResetPerspective)
            {
                var ums = _container.Resolve<IUserMessageService>();

                ums.ShowMessage(ProjectResources.UserMeasurementOptionsChangedCaption,
                    ProjectResources.UserMeasurementOptionsChangedTitle);


                var eventAggregator = _container.Resolve<IEventAggregator>();
                // Publishes the unchanged current region context as a business-unit context
                // change, with MakeDefault false, so subscribers to that event run again.
                eventAggregator.GetEvent<BusinessUnitContextChangedEvent>().Publish(
                    new RegionContextChangedEventPayload()
                    {
                        RegionContext = SingleRegionContext.Current,
                        MakeDefault = false
                    });


                // Cleared so a later close of this editor does not repeat the message and event.
                _mustResetPerspective = false;
            }

        }
    }
}
