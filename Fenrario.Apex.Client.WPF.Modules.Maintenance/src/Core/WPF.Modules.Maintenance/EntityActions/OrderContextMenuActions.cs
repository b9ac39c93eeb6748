/*
 * Order context-menu actions that block delete and clone for orders assigned to routes and run
 * replace separately for each concrete order type. The generic actions class needs the order type
 * at compile time, so replace groups the targets by runtime type and uses reflection to call a
 * private generic method. That method builds a fresh AggregateRootEntityActions for the type,
 * initialises its commands with the group and then executes the chosen command.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.EntityActions;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.EntityActions
{
   public class OrderContextMenuActions : AggregateRootEntityActions<Order>
   {
      #region Enums
      private enum ActionType
      {
         /// <summary>
         /// Create a brand new order
         /// </summary>
         New,

         /// <summary>
         /// Edit an existing order
         /// </summary>
         Edit,

         /// <summary>
         /// Clone an existing order
         /// </summary>
         Clone,

         /// <summary>
         /// Replace an existing order
         /// </summary>
         Replace
      }

      #endregion

      #region Constructors

      public OrderContextMenuActions(IUnityContainer container, IUserMessageService userMessageService, ICustomLogger customLogger)
                : base(container, userMessageService, customLogger)
      {
      }
      #endregion Constructors

      #region Instance Methods
      protected override bool DeleteEntitiesCanExecute()
      {
         // A single target with any route key disables delete for the whole selection; otherwise
         // the base rule decides.
         if (TargetEntities.Any(o => o.RouteEntityKeys.Any()))
         {
            return false;
         }

         return base.DeleteEntitiesCanExecute();
      }

      protected override bool CloneEntitiesCanExecute()
      {
         if (TargetEntities.Any(order => order.RouteEntityKeys.Any()))
         {
            return false;
         }

         return base.CloneEntitiesCanExecute();
      }

      /// <summary>
      /// Similar to EditEntities except that this method checks 
      /// all types that are being passed with replace for all orders first 
      /// rather than checking only the first one.
      /// </summary>
      protected override void ReplaceEntitiesExecute()
      {
         // Distinct keeps each runtime type once, so every type group is replaced exactly once.
         var typesIntersection = TargetEntities.Select(order => order.GetType()).Distinct().ToList();
         IEnumerable<Order> targetOrders = null;

         // The focused order's type is handled first, with the focused order itself as focus, and
         // that type is then removed so the loop does not repeat it. For example, targets of types
         // A, B and A with a focused B run B first, then A with the first A order as focus.
         if (FocusedEntity != null)
         {
            // Get all order types from the Context Menu scenario and remove the relevant
            // type type from the "SELECT DISTINCT..." since we want it first.
            targetOrders = TargetEntities.Where(order => order.GetType() == FocusedEntity.GetType());
            InvokeExecuteOrderActionCommand(FocusedEntity.GetType(),
                                                    ActionType.Replace,
                                                    targetOrders,
                                                    FocusedEntity);
            typesIntersection.Remove(FocusedEntity.GetType());
         }

         foreach (Type type in typesIntersection)
         {
            // Each group is non-empty because its type was taken from the targets, so First cannot
            // fail here.
            targetOrders = TargetEntities.Where(order => order.GetType() == type);
            InvokeExecuteOrderActionCommand(type,
                                                    ActionType.Replace,
                                                    targetOrders,
                                                    targetOrders.First());
         }
      }

      private void InvokeExecuteOrderActionCommand(Type orderType,
                                                  ActionType actionType,
           IEnumerable<Order> targetOrders,
           Order focusedOrder,
           object commandParameter = null)
      {
         // Looks up the private generic method by name on the runtime type and closes it over
         // orderType. The type must satisfy the Order and new() constraints, or MakeGenericMethod
         // throws.
         MethodInfo method = GetType().GetMethod("ExecuteOrderActionCommand", BindingFlags.Instance | BindingFlags.NonPublic);
         MethodInfo genericMethod = method.MakeGenericMethod(orderType);

         genericMethod.Invoke(this, new object[] { actionType, targetOrders, focusedOrder, commandParameter });
      }

      private void ExecuteOrderActionCommand<T>(ActionType actionType,
                                                IEnumerable<Order> targetOrders,
                                                Order focusedOrder,
                                                object commandParameter = null) where T : Order, new()
      {
         // A new actions instance is built on each call, so each type group gets command state
         // separate from this instance.
         var orderActions = new AggregateRootEntityActions<T>(Container, UserMessageService, CustomLogger);

         ICommand command = null;

         switch (actionType)
         {
            case ActionType.Edit:
               command = orderActions.EditEntitiesCommand;
               break;

            case ActionType.New:
               command = orderActions.NewEntitiesCommand;
               break;

            case ActionType.Clone:
               command = orderActions.CloneEntitiesCommand;
               break;

            case ActionType.Replace:
               command = orderActions.ReplaceEntitiesCommand;
               break;
         }

         // Commands are initialised with the group cast to T before execution. The cast succeeds
         // because the caller grouped the orders by exact type.
         orderActions.InitializeCommands(targetOrders.Cast<T>().ToList(), focusedOrder as T);
         command.Execute(commandParameter);
      }

         #endregion Instance Methods
   }
}
