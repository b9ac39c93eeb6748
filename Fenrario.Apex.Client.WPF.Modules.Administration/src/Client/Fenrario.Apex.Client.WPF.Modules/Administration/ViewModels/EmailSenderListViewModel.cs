/*
 * Shows email senders through the shared entity list base. Construction also resets the email
 * sender entity cache, so each new instance of this list triggers one reset. The cache is received
 * only for that call and is not kept.
 */
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    public class EmailSenderListViewModel : EntityListViewModel<EmailSender>
    {
        public EmailSenderListViewModel(IEntityDataService<EmailSender> entityDataService,
                                        ServerPersistableDataService serverPersistableDataService,
                                        IEventAggregator eventAggregator,
                                        IUnityContainer container,
                                        CorePersistableSettings coreSettings,
                                        IUserMessageService userMessageService,
                                        ICustomLogger customLogger,
                                        IEntityCache<EmailSender> emailSenderEntityCache)
            : base(entityDataService, serverPersistableDataService, eventAggregator, container, coreSettings, userMessageService, customLogger)
        {
            // Runs after the base constructor has finished, once per instance created.
            emailSenderEntityCache.ResetCache();
        }
    }
}
