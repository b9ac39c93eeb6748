/*
 * Edits notification recipients purely through the base entity editor and adds no behavior of its
 * own. Its constructor only forwards the container, data service, message service and logger.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    public class EventSubscriptionEditorViewModel : EntityEditorViewModel<NotificationRecipient>
    {
        public EventSubscriptionEditorViewModel(IUnityContainer container,
        IEntityDataService<NotificationRecipient> dataService,
        IUserMessageService userMessageService,
        ICustomLogger customLogger) : base(container, dataService, userMessageService, customLogger)
        {
        }
    }
}
