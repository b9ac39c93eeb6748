/*
 * Shared validation for drag and drop actions whose sources are orders and whose targets are
 * routes or stops. OrderCommandCanExecute unpacks a DropCommandParameter of either target type and
 * turns its sources into orders through GetOrdersFromCommandParameter. It then rejects empty lists
 * and null entries. When the dragged items are stop orders, it also applies ValidSourceOrders,
 * which checks each order's stop and route state, while plain orders need only non-empty,
 * null-free lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    public abstract class OrderToEntityDragDropActionsBase
    {
        #region Methods

        /// <summary>
        /// True only for a non-empty sequence in which every order passes all checks, and null or
        /// empty input gives false. For example, an order on a Plan route whose status is not
        /// Active fails, while a Dispatch route passes the phase check whatever its status.
        /// </summary>
        protected bool ValidSourceOrders(IEnumerable<StopOrder> sourceOrders)
        {
            if (sourceOrders != null && sourceOrders.Any())
            {
                Func<StopOrder, bool> routeAndOrderNotNull = o => o.Route != null;
                Func<StopOrder, bool> isPending = o => o.ServiceableStop.State == StopState.Pending;
                Func<StopOrder, bool> isNotCancelled = o => !o.ServiceableStop.IsCancelled;
                Func<StopOrder, bool> isDispatch =
                    o => o.Route.Phase == RoutePhase.Dispatch;
                Func<StopOrder, bool> isPlanActive =
                    o => o.Route.Phase == RoutePhase.Plan && o.Route.Status == RouteStatus.Active;
                Func<StopOrder, bool> notArrivedOrComplete =
                    o => o.Route.State != RouteState.AtLocation && o.Route.State != RouteState.Completed;

                // Because && short-circuits, a missing route is caught before the later predicates
                // read Route.Phase, Status and State.
                return sourceOrders.All(o => routeAndOrderNotNull(o) && isPending(o) && isNotCancelled(o) &&
                                             (isPlanActive(o) || isDispatch(o)) && notArrivedOrComplete(o));
            }

            return false;
        }

        /// <summary>
        /// Accepts only route or stop drop parameters; any other object, including null, returns
        /// false.
        /// </summary>
        protected virtual bool OrderCommandCanExecute(object commandParameter)
        {
            IList targetEntities = null;
            IList sourceEntities = null;
            if (commandParameter is DropCommandParameter<Route>)
            {
                targetEntities = (commandParameter as DropCommandParameter<Route>).TargetEntities;
                sourceEntities = (commandParameter as DropCommandParameter<Route>).SourceEntities;
            }
            else if (commandParameter is DropCommandParameter<Stop>)
            {
                targetEntities = (commandParameter as DropCommandParameter<Stop>).TargetEntities;
                sourceEntities = (commandParameter as DropCommandParameter<Stop>).SourceEntities;
            }
            else
            {
                return false;
            }

            List<Order> sourceOrders = GetOrdersFromCommandParameter(commandParameter);
            bool sourceIsValid = sourceOrders != null && sourceOrders.Count > 0;
            bool targetIsValid = targetEntities != null && targetEntities.Count > 0;

            // A null entry in either list disables the command even when the count checks pass.
            if ((targetEntities != null && targetEntities.Contains(null)) || (sourceOrders != null && sourceOrders.Contains(null)))
            {
                return false;
            }

            if (sourceEntities is List<StopOrder>)
            {
                // Validates sourceOrders if sourceOrders is of type StopOrder
                return sourceIsValid && targetIsValid && ValidSourceOrders(sourceEntities as List<StopOrder>);
            }

            // Plain Order sources skip the state checks and need only non-empty source and target
            // lists.
            return sourceIsValid && targetIsValid;
        }

        #endregion Methods

        #region Helpers

        /// <summary>
        /// Returns null for a null parameter, for an unsupported parameter type, or for a source
        /// list that is neither List&lt;StopOrder&gt; nor List&lt;Order&gt;. Stop orders are copied
        /// into a new List&lt;Order&gt;. A List&lt;Order&gt; is returned as the same instance, so
        /// changes to the result also change the parameter's source list.
        /// </summary>
        protected List<Order> GetOrdersFromCommandParameter(object commandParameter)
        {
            if (commandParameter == null)
            {
                return null;
            }

            IList sourceEntities = null;
            if (commandParameter is DropCommandParameter<Route>)
            {
                sourceEntities = (commandParameter as DropCommandParameter<Route>).SourceEntities;
            }
            else if (commandParameter is DropCommandParameter<Stop>)
            {
                sourceEntities = (commandParameter as DropCommandParameter<Stop>).SourceEntities;
            }
            else
            {
                return null;
            }

            List<Order> sourceOrders = new List<Order>();

            if (sourceEntities is List<StopOrder>)
            {
                sourceOrders.AddRange(sourceEntities.Cast<StopOrder>().Cast<Order>());
            }
            else if (sourceEntities is List<Order>)
            {
                sourceOrders = sourceEntities as List<Order>;
            }
            else
            {
                return null;
            }

            return sourceOrders;
        }

        #endregion Helpers
    }
}
