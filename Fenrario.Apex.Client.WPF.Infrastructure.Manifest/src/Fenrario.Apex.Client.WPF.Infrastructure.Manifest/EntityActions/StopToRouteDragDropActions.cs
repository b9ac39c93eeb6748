using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using static Fenrario.Apex.Client.Common.Core.Models.AutomaticPlacement;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    /// <summary>
    /// Provides methods for handling the dropping of <see cref="Fenrario.Apex.Client.Common.Core.Models.Stop"/> onto <see cref="Fenrario.Apex.Client.Common.Core.Models.Route"/> as well as provides the actions a user can take when 1 or more <see cref="Fenrario.Apex.Client.Common.Core.Models.Stop"/> are dropped onto a <see cref="Fenrario.Apex.Client.Common.Core.Models.Route"/>.
    /// </summary>
    public class StopToRouteDragDropActions : StopToEntityDragDropActionsBase, IEntityDragDropActions<Route>
    {
        private IRouteManipulationService _routeManipulationService;
        private DragDropSettings _dragDropSettings;
        private ICustomLogger _customLogger;

        /// <summary>
        /// Initializes a new instance of <see cref="Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions.StopToRouteDragDropActions"/>.
        /// </summary>
        /// <param name="routeManipulationService">The service used to manipulate routes (positions of stops, etc) based on context menu actions.</param>
        /// <param name="coreSettings">The persisted UI settings for the user.</param>
        /// <param name="container">The container passed to the base class used to resolve types based on the source (if needed).</param>
        /// <param name="customLogger">The implementation of the ICustomLogger interface used to write out log information.</param>
        public StopToRouteDragDropActions(IRouteManipulationService routeManipulationService, CorePersistableSettings coreSettings, IUnityContainer container, ICustomLogger customLogger)
        {
            _routeManipulationService = routeManipulationService;
            _customLogger = customLogger;
            // The runtime type is passed, so log entries carry the name of the concrete class even
            // when this class is derived from.
            _customLogger.SetLoggerName(GetType());
            // Only the settings object is kept here. The default action ids are read from it again
            // on every GetDragDropActions call.
            _dragDropSettings = coreSettings.DragDropSettings;
        }

        /// <summary>
        /// Creates the menu items when an object containing the <see cref="Fenrario.Apex.Client.Common.Core.Models.Stop"/> is dropped onto a <see cref="Fenrario.Apex.Client.Common.Core.Models.Route"/>.
        /// </summary>
        /// <param name="commandParameter">The <see cref="Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions.DropCommandParameter&lt;Route&gt;"/> with the targeted <see cref="Fenrario.Apex.Client.Common.Core.Models.Route"/> and the source <see cref="Fenrario.Apex.Client.Common.Core.Models.Stop "/>.</param>
        /// <returns>A list of menu items.</returns>
        private List<IContextMenuItem> CreateContextMenuItems(object commandParameter)
        {
            // Builds two submenus, Insert and Force Insert. Every item is bound to the same
            // commandParameter, so each one acts on the stops and routes captured when the drop
            // happened.
            List<IContextMenuItem> result = new List<IContextMenuItem>();
            
            List<IContextMenuItem> standardInsertMenu = new List<IContextMenuItem>();

            // Cost and time-window placement are tied to the QuickPlacement purchasable feature,
            // while the pass items are built without a feature. The string ids are the keys
            // GetDragDropActions uses to find the persisted default action, so renaming one
            // detaches a stored default.
            standardInsertMenu.Add(new Core.EntityActions.ContextMenuItem("InsertByCost", ProjectResources.ByCostCaption, ProjectResources.InsertByCostTooltip, InsertByCostExecute, StopCommandCanExecute, commandParameter, _customLogger, true, PurchasableFeaturesEx.AutomaticPlacement_QuickPlacement, null));
            standardInsertMenu.Add(new Core.EntityActions.ContextMenuItem("InsertByTimeWindow", ProjectResources.ByTimeWindowCaption, ProjectResources.InsertByTimeWindowTooltip, InsertByTimeWindowExecute, StopCommandCanExecute, commandParameter, _customLogger, true, PurchasableFeaturesEx.AutomaticPlacement_QuickPlacement, null));
            standardInsertMenu.Add(new Core.EntityActions.ContextMenuItem("InsertUsingPass", ProjectResources.UsingPassCaption, ProjectResources.InsertUsingPassTooltip, InsertUsingPassExecute, StopCommandCanExecute, commandParameter, _customLogger, true));
            result.Add(new Core.EntityActions.ContextMenuItem("InsertSubMenu", ProjectResources.InsertCaption, standardInsertMenu));

            // First and Last appear only under Force Insert. The other force items call the same
            // service method as their Insert twins, with the last argument set to true.
            List<IContextMenuItem> forceInsertMenu = new List<IContextMenuItem>();

            forceInsertMenu.Add(new Core.EntityActions.ContextMenuItem("ForceInsertFirst", ProjectResources.FirstCaption, ProjectResources.ForceInsertFirstTooltip, AddFirstExecute, StopCommandCanExecute, commandParameter, _customLogger, true));
            forceInsertMenu.Add(new Core.EntityActions.ContextMenuItem("ForceInsertLast", ProjectResources.LastCaption, ProjectResources.ForceInsertLastTooltip, AddLastExecute, StopCommandCanExecute, commandParameter, _customLogger, true));
            forceInsertMenu.Add(new Core.EntityActions.ContextMenuItem("ForceInsertByCost", ProjectResources.ByCostCaption, ProjectResources.ForceInsertByCostTooltip, ForceInsertByCostExecute, StopCommandCanExecute, commandParameter, _customLogger, true, PurchasableFeaturesEx.AutomaticPlacement_QuickPlacement, null));
            forceInsertMenu.Add(new Core.EntityActions.ContextMenuItem("ForceInsertByTimeWindow", ProjectResources.ByTimeWindowCaption, ProjectResources.ForceInsertByTimeWindowTooltip, ForceInsertByTimeWindowExecute, StopCommandCanExecute, commandParameter, _customLogger, true, PurchasableFeaturesEx.AutomaticPlacement_QuickPlacement, null));
            forceInsertMenu.Add(new Core.EntityActions.ContextMenuItem("ForceInsertUsingPass", ProjectResources.UsingPassCaption, ProjectResources.ForceInsertUsingPassTooltip, ForceInsertUsingPassExecute, StopCommandCanExecute, commandParameter, _customLogger, true));
            result.Add(new Core.EntityActions.ContextMenuItem("ForceInsertSubMenu", ProjectResources.ForceInsertCaption, forceInsertMenu));
            // Marks the Insert submenu as starting a new group, which separates these entries from
            // menu items placed before them.
            result[0].StartsNewGroup = true;
            return result;
        }

        /// <summary>
        /// Determines if the targeted <see cref="Fenrario.Apex.Client.Common.Core.Models.Route"/> are planned, paused or active and do not have generated orders from a mobile device.
        /// </summary>
        /// <param name="targetRoutes">The <see cref="Fenrario.Apex.Client.Common.Core.Models.Route"/>s to inspect.</param>
        /// <returns>True if all are active with no generated orders from a mobile device or planned or paused.  False if one or more are not planned, paused or active or if 1 or more are active and have generated orders from a mobile device.</returns>
        private bool ValidTargetRoutes(List<Route> targetRoutes)
        {
            // A null or empty target list is invalid, so no item is enabled without a target
            // route.
            if (targetRoutes != null && targetRoutes.Count > 0)
            {
                // && binds tighter than ||. A route therefore passes if it is Planning or Paused
                // with Status None, or if it is Active, neither Completed nor Canceled, and not
                // generated from device data. For example, a Paused route with any non-None status
                // fails, and so does an Active route built from device data.
                return targetRoutes.All(r => (r.Phase == RoutePhase.Planning || r.Phase == RoutePhase.Paused) && r.Status == RouteStatus.None ||
                    r.Phase == RoutePhase.Active && r.State != RouteState.Completed && r.State != RouteState.Canceled && !r.WasGeneratedByDeviceData);
            }
            return false;
        }

        /// <summary>
        /// Determins if the stop context menu commands can be executed.
        /// </summary>
        /// <param name="commandParameter">A <see cref="Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions.DropCommandParameter&lt;Route&gt;"/> containing <see cref="Fenrario.Apex.Client.Common.Core.Models.Stop"/>s being dragged and <see cref="Fenrario.Apex.Client.Common.Core.Models.Route"/>s to drop onto.</param>
        /// <returns>True if all targeted <see cref="Fenrario.Apex.Client.Common.Core.Models.Route"/>s and dragged <see cref="Fenrario.Apex.Client.Common.Core.Models.Stop"/>s are editable by the user.</returns>
        private bool StopCommandCanExecute(object commandParameter)
        {
            DropCommandParameter<Route> parameter = commandParameter as DropCommandParameter<Route>;
            if (parameter == null) { return false; }
            // Source stops come back filtered to ServiceableStop. A drag made only of other stop
            // types therefore yields an empty list, and every item is disabled.
            List<Stop> sourceStops = GetSourceStops(parameter);
            List<Route> targetRoutes = parameter.TargetEntities;
            // If any target route refuses modification, all items are disabled before the phase
            // and stop checks run.
            if (!targetRoutes.All(r => r.CanModifyRoute()))
            {
                return false;
            }
            bool stopsSelected = sourceStops != null && sourceStops.Count > 0;
            bool routesSelected = targetRoutes != null && targetRoutes.Count > 0;
            return stopsSelected && routesSelected && ValidTargetRoutes(targetRoutes) && ValidSourceStops(sourceStops);
        }

        /// <summary>
        /// Moves the <see cref="Fenrario.Apex.Client.Common.Core.Models.Stop"/> to the begining of the targeted <see cref="Fenrario.Apex.Client.Common.Core.Models.Route"/>.
        /// </summary>
        /// <param name="commandParameter">A <see cref="Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions.DropCommandParameter&lt;Route&gt;"/> containing <see cref="Fenrario.Apex.Client.Common.Core.Models.Stop"/>s being dragged and <see cref="Fenrario.Apex.Client.Common.Core.Models.Route"/>s to drop onto.</param>
        private void AddFirstExecute(object commandParameter)
        {
            DropCommandParameter<Route> parameter = commandParameter as DropCommandParameter<Route>;
            if (parameter == null) { return; }
			List<Stop> stops = GetSourceStops(parameter);
            List<Route> targetRoutes = parameter.TargetEntities;
			// Only the first target route receives the stops, even when several routes were
			// targeted. StopCommandCanExecute, the gate paired with every item, rejects an empty
			// target list.
			Route route = targetRoutes[0];
			// The stops and the route are resolved on the calling thread, and only the service
			// call goes through RunInBackground. The false fills the same argument slot that
			// StopToStopDragDropActions uses for its tempGeocode flag.
			ThreadHelper.RunInBackground(() => _routeManipulationService.MoveStopsToStartOfRoute(stops, route, false), true);
		}

        /// <summary>
        /// Moves the <see cref="Fenrario.Apex.Client.Common.Core.Models.Stop"/> to the end of the targeted <see cref="Fenrario.Apex.Client.Common.Core.Models.Route"/>.
        /// </summary>
        /// <param name="commandParameter">A <see cref="Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions.DropCommandParameter&lt;Route&gt;"/> containing <see cref="Fenrario.Apex.Client.Common.Core.Models.Stop"/>s being dragged and <see cref="Fenrario.Apex.Client.Common.Core.Models.Route"/>s to drop onto.</param>
        private void AddLastExecute(object commandParameter)
        {
            DropCommandParameter<Route> parameter = commandParameter as DropCommandParameter<Route>;
            if (parameter == null) { return; }
            List<Stop> stops = GetSourceStops(parameter);
            List<Route> targetRoutes = parameter.TargetEntities;
            Route route = targetRoutes[0];
			// Mirrors AddFirstExecute but appends at the end of the route. The false again fills
			// the tempGeocode slot.
			ThreadHelper.RunInBackground(() => _routeManipulationService.MoveStopsToEndOfRoute(stops, route, false), true);
		}

        /// <summary>
        /// Inserts the <see cref="Fenrario.Apex.Client.Common.Core.Models.Stop"/> into the targeted <see cref="Fenrario.Apex.Client.Common.Core.Models.Route"/> based on cost.
        /// </summary>
        /// <param name="commandParameter">A <see cref="Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions.DropCommandParameter&lt;Route&gt;"/> containing <see cref="Fenrario.Apex.Client.Common.Core.Models.Stop"/>s being dragged and <see cref="Fenrario.Apex.Client.Common.Core.Models.Route"/>s to drop onto.</param>
        private void InsertByCostExecute(object commandParameter)
        {
            DropCommandParameter<Route> parameter = commandParameter as DropCommandParameter<Route>;
            if (parameter == null) { return; }
            List<Stop> stops = GetSourceStops(parameter);
            List<Route> targetRoutes = parameter.TargetEntities;
            Route route = targetRoutes[0];
			// Cost goal with the force argument false. ForceInsertByCostExecute differs only in
			// passing true.
			ThreadHelper.RunInBackground(() => _routeManipulationService.MoveStopsToRoute(stops, route, AutomaticPlacementGoal.Cost, false), true);
		}

        /// <summary>
        /// Inserts the <see cref="Fenrario.Apex.Client.Common.Core.Models.Stop"/> into the targeted <see cref="Fenrario.Apex.Client.Common.Core.Models.Route"/> based on cost even if it breaks the time windows.
        /// </summary>
        /// <param name="commandParameter">A <see cref="Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions.DropCommandParameter&lt;Route&gt;"/> containing <see cref="Fenrario.Apex.Client.Common.Core.Models.Stop"/>s being dragged and <see cref="Fenrario.Apex.Client.Common.Core.Models.Route"/>s to drop onto.</param>
        private void ForceInsertByCostExecute(object commandParameter)
        {
            DropCommandParameter<Route> parameter = commandParameter as DropCommandParameter<Route>;
            if (parameter == null) { return; }
            List<Stop> stops = GetSourceStops(parameter);
            List<Route> targetRoutes = parameter.TargetEntities;
            Route route = targetRoutes[0];
            // Identical to InsertByCostExecute except that the force argument is true.
            ThreadHelper.RunInBackground(() => _routeManipulationService.MoveStopsToRoute(stops, route, AutomaticPlacementGoal.Cost, true), true);
		}

        /// <summary>
        /// Inserts the <see cref="Fenrario.Apex.Client.Common.Core.Models.Stop"/> into the targeted <see cref="Fenrario.Apex.Client.Common.Core.Models.Route"/> based on any time window the stops may have.
        /// </summary>
        /// <param name="commandParameter">A <see cref="Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions.DropCommandParameter&lt;Route&gt;"/> containing <see cref="Fenrario.Apex.Client.Common.Core.Models.Stop"/>s being dragged and <see cref="Fenrario.Apex.Client.Common.Core.Models.Route"/>s to drop onto.</param>
        private void InsertByTimeWindowExecute(object commandParameter)
        {
            DropCommandParameter<Route> parameter = commandParameter as DropCommandParameter<Route>;
            if (parameter == null) { return; }
			List<Stop> stops = GetSourceStops(parameter);
            List<Route> targetRoutes = parameter.TargetEntities;
            Route route = targetRoutes[0];
			// TimeWindow goal without force. The forced variant differs only in the last argument.
			ThreadHelper.RunInBackground(() => _routeManipulationService.MoveStopsToRoute(stops, route, AutomaticPlacementGoal.TimeWindow, false), true);
		}

        /// <summary>
        /// Inserts the <see cref="Fenrario.Apex.Client.Common.Core.Models.Stop"/> into the targeted <see cref="Fenrario.Apex.Client.Common.Core.Models.Route"/> based on time window even if it breaks the time windows.
        /// </summary>
        /// <param name="commandParameter">A <see cref="Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions.DropCommandParameter&lt;Route&gt;"/> containing <see cref="Fenrario.Apex.Client.Common.Core.Models.Stop"/>s being dragged and <see cref="Fenrario.Apex.Client.Common.Core.Models.Route"/>s to drop onto.</param>
        private void ForceInsertByTimeWindowExecute(object commandParameter)
        {
            DropCommandParameter<Route> parameter = commandParameter as DropCommandParameter<Route>;
            if (parameter == null) { return; }
            List<Stop> stops = GetSourceStops(parameter);
            List<Route> targetRoutes = parameter.TargetEntities;
            Route route = targetRoutes[0];
            ThreadHelper.RunInBackground(() => _routeManipulationService.MoveStopsToRoute(stops, route, AutomaticPlacementGoal.TimeWindow, true), true);
		}

        /// <summary>
        /// Inserts the <see cref="Fenrario.Apex.Client.Common.Core.Models.Stop"/> into the targeted <see cref="Fenrario.Apex.Client.Common.Core.Models.Route"/> based on route pass.
        /// </summary>
        /// <param name="commandParameter">A <see cref="Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions.DropCommandParameter&lt;Route&gt;"/> containing <see cref="Fenrario.Apex.Client.Common.Core.Models.Stop"/>s being dragged and <see cref="Fenrario.Apex.Client.Common.Core.Models.Route"/>s to drop onto.</param>
        private void InsertUsingPassExecute(object commandParameter)
        {
            DropCommandParameter<Route> parameter = commandParameter as DropCommandParameter<Route>;
            if (parameter == null) { return; }
			List<Stop> stops = GetSourceStops(parameter);
            List<Route> targetRoutes = parameter.TargetEntities;
            Route route = targetRoutes[0];
			// Pass goal without force. The forced variant differs only in the last argument.
			ThreadHelper.RunInBackground(() => _routeManipulationService.MoveStopsToRoute(stops, route, AutomaticPlacementGoal.Pass, false), true);
		}

        /// <summary>
        /// Inserts the <see cref="Fenrario.Apex.Client.Common.Core.Models.Stop"/> into the targeted <see cref="Fenrario.Apex.Client.Common.Core.Models.Route"/> based on route pass even if it breaks the time windows.
        /// </summary>
        /// <param name="commandParameter">A <see cref="Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions.DropCommandParameter&lt;Route&gt;"/> containing <see cref="Fenrario.Apex.Client.Common.Core.Models.Stop"/>s being dragged and <see cref="Fenrario.Apex.Client.Common.Core.Models.Route"/>s to drop onto.</param>
        private void ForceInsertUsingPassExecute(object commandParameter)
        {
            DropCommandParameter<Route> parameter = commandParameter as DropCommandParameter<Route>;
            if (parameter == null) { return; }
            List<Stop> stops = GetSourceStops(parameter);
            List<Route> targetRoutes = parameter.TargetEntities;
            Route route = targetRoutes[0];
            ThreadHelper.RunInBackground(() => _routeManipulationService.MoveStopsToRoute(stops, route, AutomaticPlacementGoal.Pass, true), true);
		}

        protected override List<Stop> GetSourceStops(object commandParameter)
        {
            // Keeps only ServiceableStop instances, in their original order, and drops every other
            // stop type without notice. For example, dragging one non-serviceable stop together
            // with two serviceable ones yields a list of two. The Select and Cast only change the
            // static type.
            return base.GetSourceStops(commandParameter).Where(s => s is ServiceableStop).Select(s => s as ServiceableStop).Cast<Stop>().ToList();
        }

        /// <summary>
        /// Returns the drag drop actions needed when 1 or more <see cref="Stop"/>s are dragged onto 1 or more <see cref="Route"/>s.
        /// </summary>
        /// <param name="targetEntities">The <see cref="Route"/>s the <see cref="Stop"/>s are dropped onto.</param>
        /// <param name="sourceEntities">The <see cref="Stop"/>s being dropped onto the <see cref="Route"/>s.</param>
        /// <param name="position">The drop position on the <see cref="Route"/>.</param>
        /// <returns>The <see cref="DragDropActions"/> with its <see cref="IContextMenuItem"/>s.</returns>
        public DragDropActions GetDragDropActions(List<Route> targetEntities, IList sourceEntities, DropPosition position = DropPosition.Other)
        {
            // Only sources typed as an IEnumerable of Stop are handled. Through covariance a List
            // of a Stop subclass also passes, but an untyped list such as an ArrayList holding
            // stops returns null, and this drop then gets no actions.
            if (!(sourceEntities is IEnumerable<Stop>)) { return null; }
            DropCommandParameter<Route> commandParameter = new DropCommandParameter<Route>() { TargetEntities = targetEntities, SourceEntities = sourceEntities, Position = position };

            List<IContextMenuItem> menuItems = CreateContextMenuItems(commandParameter);
            // Placement is not allowed for route targets, so the result is chosen through the
            // context menu or its default item.
            DragDropActions dragDropActions = new DragDropActions() { PlacementAllowed = false, ContextMenuItems = menuItems };

            // The phase of the first target route alone chooses the default. A Paused route takes
            // the recurring-order default id. Any other phase, or an empty target list, takes the
            // order default id.
            Route targetRoute = targetEntities.FirstOrDefault();

            if (targetRoute != null && targetRoute.Phase == RoutePhase.Paused)
            {
                dragDropActions.DefaultMenuItem = menuItems.FindMenuItem(_dragDropSettings.StopRecurringOrderDefaultRouteInsertActionId);
            }
            else
            {
                dragDropActions.DefaultMenuItem = menuItems.FindMenuItem(_dragDropSettings.StopOrderToRouteDefaultActionId);
            }

            return dragDropActions;
        }

        /// <summary>
        /// Gets the value to determine the order of the menu items in the dragdrop context menu for the <see cref="IEntityDragDropActions{Route}"/> interface type.
        /// </summary>
        public ContextMenuOrderIndex ContextMenuOrderIndex
        {
            // Driver fixes where these items sit relative to the menus of other
            // IEntityDragDropActions implementations.
            get { return ContextMenuOrderIndex.Driver; }
        }
    }
}
