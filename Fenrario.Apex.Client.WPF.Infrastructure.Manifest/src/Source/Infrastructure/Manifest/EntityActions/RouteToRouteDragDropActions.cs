/*
 * Builds the drop actions offered when one or more routes are dragged onto a route, where the only
 * action is combining them. GetDragDropActions accepts only a List<Route> source. It packs
 * targets, sources and drop position into one DropCommandParameter that every menu item shares. It
 * returns a context menu with a single combine item, plus a separate default item that first asks
 * the user to confirm. Both items use CombineRoutesCanExecute, and both execute paths hand the
 * single target and the source list to the route manipulation service on a background thread
 * through ThreadHelper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    public class RouteToRouteDragDropActions : IEntityDragDropActions<Route>
    {
        #region Fields

        private readonly IRouteManipulationService _routeManipulationService;
        private readonly ICustomLogger _customLogger;
        private readonly IUserMessageService _userMessageService;

        #endregion

        #region Ctor

        public RouteToRouteDragDropActions(IRouteManipulationService routeManipulationService, CorePersistableSettings coreSettings, IUnityContainer container,
            ICustomLogger customLogger, IUserMessageService userMessageService)
        {
            _routeManipulationService = routeManipulationService;
            _userMessageService = userMessageService;
            _customLogger = customLogger;
            // Names the logger after the runtime type, so entries written through it by the menu
            // items created below, which receive this logger, carry this class.
            _customLogger.SetLoggerName(GetType());
        }
        #endregion

        private List<IContextMenuItem> CreateContextMenuItems(object commandParameter)
        {
            var contextMenuItems = new List<IContextMenuItem>();

            contextMenuItems.Add(new ContextMenuItem("CombineRoutes",
                                   ProjectResources.CombineRoutesCaption,
                                   ProjectResources.CombineRoutesTooltip,
                                   CombineRoutesExecute,
                                   CombineRoutesCanExecute,
                                   commandParameter,
                                   _customLogger,
                                               true));

            contextMenuItems[0].StartsNewGroup = true;

            return contextMenuItems;
        }

        /// <summary>
        /// Requires at least one source and exactly one target, none of them null, and rejects
        /// dropping a route onto itself. Because &amp;&amp; binds tighter than ||, a route
        /// qualifies when it is Planned and Open, or when it is Completed, not loaded to a device,
        /// not InProgress and not generated by device data. Example: sources [A, B] onto [C], with
        /// A Planned/Open, B Completed and unloaded, and C Planned/Open, gives true; dropping [A,
        /// C] onto [C] gives false.
        /// </summary>
        private bool ValidTargetAndSourceRoutes(List<Route> targetRoutes, List<Route> sourceRoutes)
        {
            if (sourceRoutes != null && sourceRoutes.Count >= 1 && !sourceRoutes.Contains(null) &&
                targetRoutes != null && targetRoutes.Count == 1 && !targetRoutes.Contains(null))
            {
                if (sourceRoutes.Contains(targetRoutes[0]))
                    return false;

                var areSourceRoutesValid = sourceRoutes.All(r => r.Phase == RoutePhase.Planned && r.Status == RouteStatus.Open || r.Phase == RoutePhase.Completed && !r.IsLoadedToDevice && r.State != RouteState.InProgress && !r.WasGeneratedByDeviceData);
                var isTargetRouteValid = targetRoutes.All(r => r.Phase == RoutePhase.Planned && r.Status == RouteStatus.Open || r.Phase == RoutePhase.Completed && !r.IsLoadedToDevice && r.State != RouteState.InProgress && !r.WasGeneratedByDeviceData);

                return areSourceRoutesValid && isTargetRouteValid;
            }

            return false;
        }

        private bool CombineRoutesCanExecute(object commandParameter)
        {
            // A parameter of another type disables the command; a source list that is not a
            // List<Route> becomes null here and is rejected by ValidTargetAndSourceRoutes.
            var parameter = commandParameter as DropCommandParameter<Route>;
            if (parameter == null)
                return false;

            var sourceRoutes = parameter.SourceEntities as List<Route>;
            var targetRoutes = parameter.TargetEntities;

            // Every target must allow modification before the phase and status rules are checked.
            if (!targetRoutes.All(r => r.CanModifyRoute()))
                return false;

            return ValidTargetAndSourceRoutes(targetRoutes, sourceRoutes);
        }

        private void CombineRoutesExecute(object commandParameter)
        {
            var parameter = commandParameter as DropCommandParameter<Route>;
            if (parameter == null)
                return;

            var sourceRoutes = parameter.SourceEntities as List<Route>;
            var targetRoutes = parameter.TargetEntities;

            // Only the first target is used, matching the exactly-one-target rule in
            // ValidTargetAndSourceRoutes.
            var destinationRoute = targetRoutes[0];

            // The lambda captures the locals read above, so the service receives the route and
            // list as they were when the command ran.
            ThreadHelper.RunInBackground(() => _routeManipulationService.CombineRoutes(destinationRoute, sourceRoutes), true);
        }

        /// <summary>
        /// Performs the same combine as CombineRoutesExecute, but reads the parameter only after
        /// the user answers Yes; any other answer returns without doing anything.
        /// </summary>
        private void CombineRoutesWithWarningExecute(object commandParameter)
        {
            if (_userMessageService.AskQuestion(ProjectResources.CombineRoutesWarningMessage, ProjectResources.CombineRoutesMessageTitle, System.Windows.MessageBoxButton.YesNo, null, null, System.Windows.MessageBoxImage.Question) == System.Windows.MessageBoxResult.Yes)
            {
                var parameter = commandParameter as DropCommandParameter<Route>;
                if (parameter == null)
                    return;

                var sourceRoutes = parameter.SourceEntities as List<Route>;
                var destinationRoute = parameter.TargetEntities[0];                
                
                ThreadHelper.RunInBackground(() => _routeManipulationService.CombineRoutes(destinationRoute, sourceRoutes), true);
            }
        }

        public DragDropActions GetDragDropActions(List<Route> targetEntities, IList sourceEntities, DropPosition position = DropPosition.Spot)
        {
            // Any other source list type yields null, so no drop actions are produced for it.
            if (!(sourceEntities is List<Route>))
                return null;

            var commandParameter = new DropCommandParameter<Route>
            {
                TargetEntities = targetEntities,
                SourceEntities = sourceEntities,
                Position = position
            };
            var contextMenuItems = CreateContextMenuItems(commandParameter);

            var dragDropActions = new DragDropActions
            {
                PlacementAllowed = false,
                ContextMenuItems = contextMenuItems
            };

            // The default item is not part of ContextMenuItems; it shares the parameter and
            // can-execute check with the menu item but runs the confirming
            // CombineRoutesWithWarningExecute.
            dragDropActions.DefaultMenuItem = new ContextMenuItem("CombineRouteTemplatesWithWarning",
                                                ProjectResources.CombineRoutesCaption,
                                                ProjectResources.CombineRoutesTooltip,
                                                CombineRoutesWithWarningExecute,
                                                CombineRoutesCanExecute,
                                                commandParameter, _customLogger, true);
            
            return dragDropActions;
        }

        public ContextMenuOrderIndex ContextMenuOrderIndex => ContextMenuOrderIndex.MiddleMenuItem;
    }
}
