/*
 * Pulls the dragged stops out of a drop command parameter and decides whether they may be moved,
 * for derived drag-drop action classes. GetSourceStops handles drops onto a route, stop or
 * unassigned order group and strips depot stops, while ValidSourceStops requires every stop to be
 * pending, uncancelled and on a movable route.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    public abstract class StopToEntityDragDropActionsBase
    {
        protected bool ValidSourceStops(IEnumerable<Stop> sourceStops)
        {
            // A null or empty set is never valid.
            if (sourceStops != null && sourceStops.Count() > 0)
            {
                System.Func<Stop, bool> routeNotNull =
                    s => s.Route != null;
                System.Func<Stop, bool> isPending =
                    s => s.State == StopState.Pending;
                System.Func<Stop, bool> isNotCancelled =
                    s => !s.IsCancelled;
                System.Func<Stop, bool> isDispatch =
                    s => s.Route.Phase == RoutePhase.Dispatch;
                System.Func<Stop, bool> isStrategic =
                    s => s.Route.Phase == RoutePhase.Strategic;
                // Plan-phase routes qualify only while active; Dispatch and Strategic routes
                // qualify in any status.
                System.Func<Stop, bool> isPlanActive =
                    s => (s.Route.Phase == RoutePhase.Plan && s.Route.Status == RouteStatus.Active);
                System.Func<Stop, bool> notArrivedOrComplete =
                    s => (!(s.Route.State == RouteState.Completed) && !(s.Route.State == RouteState.Arrived));

                // routeNotNull comes first in the && chain, so the checks that read s.Route never
                // see a null route.
                return sourceStops.All(s => (routeNotNull(s) && isPending(s) && isNotCancelled(s) && (isPlanActive(s) || isDispatch(s) || isStrategic(s)) && notArrivedOrComplete(s)));
            }
            return false;
        }

        protected virtual List<Stop> GetSourceStops(object commandParameter)
        {
            IEnumerable<Stop> sourceStops;
            if (commandParameter is DropCommandParameter<Route>)
            {
                // Each branch reads SourceEntities as stops whatever the drop target type.
                sourceStops = (commandParameter as DropCommandParameter<Route>).SourceEntities as IEnumerable<Stop>;
            }
            else if (commandParameter is DropCommandParameter<Stop>)
            {
                sourceStops = (commandParameter as DropCommandParameter<Stop>).SourceEntities as IEnumerable<Stop>;
            }
            else if (commandParameter is DropCommandParameter<UnassignedOrderGroup>)
            {
                sourceStops = (commandParameter as DropCommandParameter<UnassignedOrderGroup>).SourceEntities as IEnumerable<Stop>;
            }
            else
            {
                // Unsupported parameters give null, which ValidSourceStops rejects.
                return null;
            }

            // A drag of only depot stops yields an empty list, which ValidSourceStops also
            // rejects.
            return sourceStops.Where(s => !(s is ArrivalDepotStop) && !(s is DepartureDepotStop)).ToList();
        }
    }
}
