/*
 * Saves one email sender per call. It builds a new EmailSender, marks it as a modify or create
 * action according to the editor mode, and fills it from the current item view model. It then
 * sends it as a one-element list to the data service's Update or Create. When that call succeeds,
 * a newly created sender triggers a message naming its address, and the editor then moves on
 * through GoToNextEntity.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Administration.Resources;
using System.Collections.Generic;
namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    public class EmailSenderEditorViewModel : EntityEditorViewModel<EmailSender>
    {
        /// <summary>
        /// Kept so the data service can be resolved on demand if the base holds none.
        /// </summary>
        private IUnityContainer _container;
        private IUserMessageService _messageService;

        #region Constructors

        public EmailSenderEditorViewModel(IUnityContainer container,
                                IEntityDataService<EmailSender> dataService,
                                IUserMessageService userMessageService,
                                ICustomLogger customLogger,
                                IUserMessageService messageService)
            : base(container, dataService, userMessageService, customLogger)
        {
            _container = container;
            _messageService = messageService;
        }

        #endregion Constructors

        #region Method Overrides
        protected override void SaveCurrentEntity(object view)
        {
            EmailSender entity = new EmailSender();

            // Pairing with IsActive chekcbox being displayed only in the edit mode.
            entity.Action = EditorMode == EntityEditorMode.Edit ? ActionType.Modify : ActionType.Create;

            _currentItemViewModel.PrepareItem(ref entity);

            List<EmailSender> emailSenders = new List<EmailSender>() { entity };

            bool returnResult = false;

            // Resolved only when the base has no data service at the moment of saving.
            if (EntityDataService == null)
            {
                EntityDataService = _container.Resolve<IEntityDataService<EmailSender>>();
            }

            if (EditorMode == EntityEditorMode.Edit)
            {
                returnResult = EntityDataService.Update(emailSenders);
            }
            else
            {
                returnResult = EntityDataService.Create(emailSenders);
            }

            // On a false return nothing else happens: no message is shown and the editor stays on
            // the current entity.
            if (returnResult)
            {
                if(EditorMode != EntityEditorMode.Edit)
                { 
                    // The resource text is formatted with the new sender's address as its single
                    // argument.
                    var message = string.Format(ProjectResources.EmailSenderVerificationRequestSentMessage, entity.EmailAddress);
                    var title = ProjectResources.EmailSenderVerificationRequestSentTitle;
                    _messageService.ShowMessage(message, title);
                }
                GoToNextEntity(view);
            }
        }
        #endregion Method Overrides
    }
}
