/*
 * Supplies the enable checks and actions for the route context-menu commands that work on planned
 * routes: shifting days, updating daily routes, updating delivery days and updating preferred
 * route ids. Each check reads the selected TargetEntities. Each action resolves a view from the
 * container, fills it with either the selected routes or recurring orders gathered from them, and
 * adds it through RegionTool. GetRecurringOrders is shared by the shift-days and delivery-days
 * actions.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    public partial class RouteContextMenuActions : ManifestContextMenuActions<Route>
    {
        private Boolean ShiftDaysCanExecute()
        {
            if (TargetEntities != null)
            {
                // At least one selected route must be planned; unlike the update checks below,
                // session mode is not consulted.
                return TargetEntities.Any(x => x.Phase == RoutePhase.PLANNED);
            }

            return false;
        }

        private void ShiftDaysExecute()
        {
            List<RecurringOrder> updateDeliveryDaysList = GetRecurringOrders();
            var shiftDaysView = _container.Resolve<IShiftDaysView>();
            shiftDaysView.Populate(updateDeliveryDaysList);

            RegionTool.AddView(shiftDaysView);
        }

        private Boolean UpdateDailyRoutesCanExecute()
        {
            if (TargetEntities != null)
            {
                if (TargetEntities.Any(x => x.Phase == RoutePhase.PLANNED))
                {
                    // A planned route is not enough on its own: the current planning session must
                    // be active, unless this is a super-user context.
                    return PlanningSessionContext.Current.Session.Mode == SessionMode.Active ||
                           _isSuperUserContext;
                }
            }

            return false;
        }
        
        private void UpdateDailyRoutesExecute()
        {
            // Only planned routes reach the view, so a mixed selection is filtered down here.
            var selectedRoutes = TargetEntities.Where(x => x.Phase == RoutePhase.PLANNED).ToList();
            // The routing session comes from the first target entity's territory, whatever that
            // route's phase.
            var studio = TargetEntities[0].Territory.RoutingSession;

            var updateDailyRoutesView = _container.Resolve<UpdateDailyRoutesView>();
            updateDailyRoutesView.ViewModel.Populate(selectedRoutes, studio);

            RegionTool.AddView(updateDailyRoutesView);
        }
        
        private Boolean UpdateDeliveryDaysCanExecute()
        {
            if (TargetEntities != null)
            {
                if (TargetEntities.Any(r => r.Phase == RoutePhase.PLANNED))
                {
                    // At least one serviceable stop must exist across the whole selection, not
                    // necessarily on a planned route.
                    if (TargetEntities.SelectMany(r => r.ServiceableStops).Any())
                    {
                        return PlanningSessionContext.Current.Session.Mode == SessionMode.Active ||
                            _isSuperUserContext;
                    }
                }
            }

            return false;
        }

        private void UpdateDeliveryDaysExecute()
        {
            var updateDeliveryDaysList = GetRecurringOrders();

            var updateDeliveryDaysView = _container.Resolve<IUpdateDeliveryDaysView>();
            updateDeliveryDaysView.Populate(updateDeliveryDaysList);

            RegionTool.AddView(updateDeliveryDaysView as IDialogView);
        }

        private List<RecurringOrder> GetRecurringOrders()
        {

            // Collects the order key behind every action on every serviceable stop of the selected
            // routes; duplicates are kept.
            var allSelectedRecurringOrderKeys =
                TargetEntities.SelectMany(r => r.ServiceableStops).SelectMany(ss => ss.Actions).ToList().Select(
                    sa => sa.Task.OrderEntityKey).ToList();
            // Each distinct territory's recurring orders are kept if their key is in the list. For
            // example, routes A and B in territory T whose stops both reference order 5 give keys
            // [5, 5], but T's order 5 is returned once.
            return TargetEntities.Select(r => r.Territory).Distinct().SelectMany(t => t.RecurringOrders)
                                 .Where(ro => allSelectedRecurringOrderKeys.Contains(ro.EntityKey)).ToList();
        }

        private Boolean UpdatePreferredRouteIdsCanExecute()
        {
            if (TargetEntities != null && TargetEntities.Count > 0)
            {
                // Any route generated by device data disables the command; otherwise at least one
                // route must have serviceable stops.
                if (TargetEntities.All(c => !c.WasGeneratedByDeviceData))
                {
                    return TargetEntities.Any(c => c.NumberOfServiceableStops > 0);
                }
            }

            return false;
        }

        private void UpdatePreferredRouteIdsExecute()
        {
            var updatePreferredRouteIdsView = _container.Resolve<UpdatePreferredRouteIdsView>();
            updatePreferredRouteIdsView.Populate(TargetEntities);

            RegionTool.AddView(updatePreferredRouteIdsView);
        }
    }
}
