/*
 * Actions for unassigned order groups that forward detail commands to the orders inside each group
 * and replace the standard delete. Detail commands gather the order headers of every target group,
 * fetching a group from the data service when its headers are not loaded. Each header becomes a
 * client order tagged with its group key; the code then picks a focused order, initialises the
 * detail actions and executes the command. Delete asks for confirmation, then either starts a
 * background delete job for several groups or deletes a single group directly.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.EntityActions
{
   public class UnassignedOrderGroupActions : MasterDetailEntityActions<UnassignedOrderGroup, Order>
   {
      public IEntityDataService<UnassignedOrderGroup> _entityDataService { get; set; }

      private readonly IUserMessageService _userMessageService;
      private Order _focusedOrder;

      public UnassignedOrderGroupActions(IUnityContainer container, IUserMessageService userMessageService,
         IAggregateRootEntityActions<Order> detailEntityActions, ICustomLogger customLogger,
         IEntityDataService<UnassignedOrderGroup> dataService)
         : base(container, userMessageService, detailEntityActions, customLogger)
      {
         _userMessageService = userMessageService;
         _entityDataService = dataService;
      }

      protected override void DeleteEntitiesExecute()
      {
         DeleteUnassignedOrderGroupExecute();
      }

      protected override void ExecuteEntityActionCommandOnDetails(ICommand command, object commandParameter = null)
      {
         List<Order> targetEntities = new List<Order>();
         foreach (var unassignedOrderGroup in TargetEntities)
         {
            UnassignedOrderGroup unassigned = unassignedOrderGroup;
            // Null headers are loaded by retrieving the group by key. The retrieved copy supplies
            // the headers, while the group key and the focus test still use the original target.
            if (unassignedOrderGroup.OrderHeaders == null)
            {
               RetrievalInformation retrievalInformation = new RetrievalInformation();
               unassigned = _entityDataService.RetrieveEntityByKey(unassignedOrderGroup.EntityKey, null, true, retrievalInformation);
            }
            targetEntities.AddRange(unassigned.OrderHeaders
               .Select(order => new Order(order.EntityKey, order.Type)
               {
                  UnassignedOrderGroupEntityKey = unassignedOrderGroup.EntityKey
               })
               .Select(order => order.ConvertToClientOrder()));

            // In the focused group with several headers, the order for the first header becomes
            // the focus; with one header, the last added order is that header's order.
            if (unassignedOrderGroup == FocusedEntity)
            {
               if (unassigned.OrderHeaders.Length > 1)
               {
                  _focusedOrder = targetEntities.FirstOrDefault(x => x.EntityKey == unassigned.OrderHeaders[0].EntityKey);
               }
               else
               {
                  _focusedOrder = targetEntities.Last();
               }
            }
         }

         // Commands must be initialised with the collected orders before the command runs, so that
         // it acts on orders rather than groups.
         DetaiLEntityActions.InitializeCommands(targetEntities, _focusedOrder);
         command.Execute(commandParameter);
      }

      public override List<IContextMenuItem> GetContextMenuItems(List<UnassignedOrderGroup> targetEntities, UnassignedOrderGroup focusedEntity = null)
      {
         var contextMenuItems = base.GetContextMenuItems(targetEntities, focusedEntity);

         // The delete item is removed from the list, so delete is not offered from this context
         // menu.
         contextMenuItems.Remove(DeleteEntitiesContextMenuItem);

         return contextMenuItems;
      }

      protected virtual void DeleteUnassignedOrderGroupExecute()
      {
         if (_userMessageService.AskQuestion(ProjectResources.DeleteUnassignedOrderGroupWarningMessage,
            ProjectResources.DeleteUnassignedOrderGroupTitle, MessageBoxButton.YesNo, null, null, MessageBoxImage.Question)
            == MessageBoxResult.Yes)
         {
            // For example, two or more selected groups go to the delete job view, which is
            // populated, started if its command can execute, and added to a region. A single group
            // is deleted in place under a wait indicator.
            if (TargetEntities.Count > 1)
            {
               var view = Container.Resolve<DeleteUnassignedOrderGroupsView>();
               view.ViewModel.Populate(TargetEntities);
               if (view.ViewModel.StartDeleteUnassignedOrderGroupsJob.CanExecute(view))
               {
                  view.ViewModel.StartDeleteUnassignedOrderGroupsJob.Execute(view);
               }
               RegionTool.AddView(view);
            }
            else
            {
               using (new ApplicationWaitService())
               {
                  _entityDataService.Delete(TargetEntities);
               }
            }
         }
      }
   }
}
