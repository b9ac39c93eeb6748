/*
 * Adds a send-application command to the base mobile-device actions. The context menu offers it
 * when at least one device is targeted. Executing it passes the keys of all target devices to the
 * mobile device service in one call and splits the returned per-device results into successes and
 * failures. It then reports them through the user message service, adding a detail view only when
 * something failed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.EntityActions
{
   public class MobileDeviceActions : AggregateRootEntityActions<MobileDevice>
   {
      IMobileDeviceService _mobileDeviceService;
      private readonly IEntityDataService<MobileDevice> _dataService;
      #region Properties

      public ICommand SendApplicationToDeviceCommand { get; private set; }

      #endregion

      #region Constructors
      public MobileDeviceActions(IUnityContainer container, IUserMessageService userMessageService, ICustomLogger customLogger,
         IMobileDeviceService mobileDeviceService, IEntityDataService<MobileDevice> dataService)
         : base(container, userMessageService, customLogger)
      {
         _mobileDeviceService = mobileDeviceService;
         _dataService = dataService;
         // The command is created once here and reused for every menu this instance builds.
         SendApplicationToDeviceCommand = new DelegateCommandEx(SendApplicationToDeviceExecute, customLogger);
      }
      #endregion Constructors

      #region Instance Methods
      public override List<IContextMenuItem> GetContextMenuItems(List<MobileDevice> targetEntities, MobileDevice focusedEntity = null)
      {
         var contextMenuItems = base.GetContextMenuItems(targetEntities, focusedEntity);

         // With no targets, the menu keeps only the base items.
         if (targetEntities.Count > 0)
         {
            contextMenuItems.Add(new ContextMenuItem(
              "SendApplicationToDevice",
               ProjectResources.SendApplicationToDeviceCaption,
               ProjectResources.SendApplicationToDeviceTooltip,
               SendApplicationToDeviceCommand,
               true));
         }

         return contextMenuItems;
      }

      private void SendApplicationToDeviceExecute()
      {
         List<long> mobileEntityKeys = TargetEntities.Select(m => m.EntityKey).ToList();
         var result = _mobileDeviceService.SendApplicationToDevice(mobileEntityKeys);
         var successSet = new List<SendSmsResult>();
         var failSet = new List<SendSmsResult>();

         // A null result from the service ends the action without any message to the user.
         if (result == null)
         {
            return;
         }

         // Any status other than OK counts as a failure. For example, three devices with statuses
         // OK, OK and an error give two successes and one failure, which selects the failure
         // branch below.
         foreach(var entity in result)
         {
            if (entity.Result == SendSmsResult.Status.OK)
               successSet.Add(entity);
            else
               failSet.Add(entity);
         }

         // Only a run with no failures shows the plain success message; a single failure is enough
         // to show the result view listing both sets.
         if (failSet.Count == 0)
         {
            UserMessageService.ShowMessage(
                  ProjectResources.SendApplicationToDeviceSuccessMessage,
            ProjectResources.SendApplicationToDeviceResultTitle);
         }
         else
         {
            var notificationView = new SendApplicationToMobileDeviceResultView()
            {
               SuccessfulMobileDevices = successSet,
               FailedMobileDevices = failSet
            };

            UserMessageService.ShowMessage(ProjectResources.SendApplicationToDeviceFailedMessage, ProjectResources.SendApplicationToDeviceResultTitle, notificationView);
         }

      }
      #endregion Instance Methods
   }
}
