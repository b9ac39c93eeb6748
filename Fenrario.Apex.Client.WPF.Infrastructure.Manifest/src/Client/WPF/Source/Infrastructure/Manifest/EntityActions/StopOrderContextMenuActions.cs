/*
 * Builds the right-click menu for stop orders on a manifest, offering edit, unassign, cancel and
 * uncancel actions on the selected orders in TargetEntities. The constructor stores the Unity
 * container, route manipulation service and logger before it builds the menu lists, because each
 * menu item captures the logger. Each item pairs an execute method with a can-execute predicate
 * that checks every selected order's route phase, stop state and cancellation flags. Execution
 * either opens a view through RegionTool or passes the selection to the route manipulation
 * service.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    using Common.Core.Models;
    using Common.Foundation.Interfaces;

    using Core.EntityActions;
    using Core.Interfaces;
    using Core.Tools;

    using Foundation.Commands;

    using Microsoft.Practices.Unity;

    using Presentation.Interfaces;

    using Resources;

    using ViewModels;

    using Views;

    public class StopOrderContextMenuActions : ManifestContextMenuActions<StopOrder>
    {

        private readonly ICustomLogger _customLogger;
        /// <summary>
        /// The container resolves a new editor view or dispatch removal view each time one of them
        /// is shown.
        /// </summary>
        private readonly IUnityContainer _container;
        private readonly IRouteManipulationService _routeManipulationService;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container">Unity container.</param>
        /// <param name="routeManipulationService"></param>
        /// <param name="customLogger">Logger </param>
        public StopOrderContextMenuActions(IUnityContainer container, IRouteManipulationService routeManipulationService, ICustomLogger customLogger)
		{
            _container = container;
		    _routeManipulationService = routeManipulationService;
		    _customLogger = customLogger;

			// The logger is named after the runtime type, so a subclass logs under its own name.
			_customLogger.SetLoggerName(GetType());
			// This call must come after the field assignments, because every ContextMenuItem is
			// built with _customLogger.
			InitializeContextMenuItems();
			// Delete uses the same predicate and action as the Unassign menu item.
			this.DeleteEntitiesCommand = new DelegateCommandEx(UnassignExecute, UnassignCanExecute, customLogger);
		}

        private void InitializeContextMenuItems()
		{
			// The same four item instances go into both lists, so the single-selection and
			// multiple-selection menus are identical.
			MenuItemsForSingleEntity = new List<IContextMenuItem>();
			MenuItemsForMultipleEntities = new List<IContextMenuItem>();

            var editMenuItem = new ContextMenuItem("EditOrder",
													ProjectResources.EditCaption,
                                                    ProjectResources.EditTooltip,
                                                    EditEntitiesExecute,
													EditEntitiesCanExecute,
                                                    _customLogger);
            MenuItemsForSingleEntity.Add(editMenuItem);
            MenuItemsForMultipleEntities.Add(editMenuItem);

            var unassignOrderMenuItem = new ContextMenuItem("UnassignOrder",
                                                            ProjectResources.UnassignCaption,
                                                            ProjectResources.UnassignTooltip,
                                                            UnassignExecute,
                                                            UnassignCanExecute,
                                                            _customLogger  );
            MenuItemsForSingleEntity.Add(unassignOrderMenuItem);
            MenuItemsForMultipleEntities.Add(unassignOrderMenuItem);

            var cancelMenuItem = new ContextMenuItem("CancelOrder",
                                                     ProjectResources.CancelOrderCaption,
                                                     ProjectResources.CancelOrderTooltip,
                                                     CancelExecute,
                                                     CancelCanExecute,
                                                     _customLogger
                                                     );
            MenuItemsForSingleEntity.Add(cancelMenuItem);
            MenuItemsForMultipleEntities.Add(cancelMenuItem);

            var unCancelMenuItem = new ContextMenuItem("UncancelOrder",
                                                     ProjectResources.UncancelOrderCaption,
                                                     ProjectResources.UncancelOrderTooltip,
                                                     UnCancelExecute,
                                                     UnCancelCanExecute,
                                                     _customLogger
                                                     );
            MenuItemsForSingleEntity.Add(unCancelMenuItem);
            MenuItemsForMultipleEntities.Add(unCancelMenuItem);
        }


        /// <summary>
        /// The editor mode is set before Populate. CreateSingle and Clone load one blank Order with
        /// no focused entity, and any other mode loads a copy of the current selection focused on
        /// FocusedEntity. Only Edit is passed from this class.
        /// </summary>
        private void InvokeEntityEditor(EntityEditorMode editorMode)
        {
            var editorView = _container.Resolve<IEntityEditorView<Order>>();
            editorView.ViewModel.EditorMode = editorMode;
            if (editorMode == EntityEditorMode.CreateSingle ||
                editorMode == EntityEditorMode.Clone)
            {
                var newOrder = new ObservableCollection<Order>() {new Order()};
                editorView.ViewModel.Populate(newOrder, null);
            }
            else
            {
                editorView.ViewModel.Populate(new ObservableCollection<Order>(TargetEntities),FocusedEntity);
            }
            RegionTool.AddView(editorView);
        }


        /// <summary>
        /// Method defines whether unassign command can be executed or not
        /// </summary>
        /// <returns>True if command can be executed</returns>
        private bool UnassignCanExecute()
		{
			// A null or empty selection disables unassign.
			if (TargetEntities != null ? TargetEntities.Count > 0 : false)
		    {
		                
		        // Every selected order must pass this check. The route must be either Staged with
		        // status Scheduled or in the Routed phase, the stop must still be Pending, and the
		        // order must be current. For example, an order on a Staged route with any status
		        // other than Scheduled disables the command for the whole selection.
		        return TargetEntities.All(o => ((o.Route.Phase == RoutePhase.Staged && 
		            o.Route.Status == RouteStatus.Scheduled) ||
		            o.Route.Phase == RoutePhase.Routed)
		            && o.ServiceableStop.State == StopState.Pending
		            && o.IsCurrent);
		    }
		    return false;
		}

        /// <summary>
        /// Executes unassign command for selected stop orders
        /// </summary>
        private void UnassignExecute()
        {
	       
	        // Only the first selected order's route decides which path is taken. For a Routed
	        // route that is already loaded to a device, a dispatch removal view is shown to
	        // collect the quantities on the vehicle.
	        if (TargetEntities[0].Route.Phase == RoutePhase.Routed && (TargetEntities[0].Route.IsLoadedToDevice))
            {
	            var dispatchOrderView = _container.Resolve<RemoveDispatchOrderView>();
				dispatchOrderView.ViewModel.Populate(TargetEntities);
				RegionTool.AddView(dispatchOrderView);

				// IsCanceled is read right after AddView. If it is set, no orders are unassigned.
				if (!dispatchOrderView.ViewModel.IsCanceled)
                {
		            _routeManipulationService.UnassignOrders(TargetEntities ,dispatchOrderView.ViewModel.QuantitiesOnVehicle);
	            }
            }
            else
            {
                // Routes that are not Routed, or not loaded to a device, skip the dialog and pass
                // false as the second argument.
                _routeManipulationService.UnassignOrders(TargetEntities,false);
            }
		}

        /// <summary>Determines whether this instance can execute cancel command</summary>
        /// <returns><c>true</c> if is can execute cancel command; otherwise, <c>false</c></returns>
        private bool CancelCanExecute()
        {
            // An order can be cancelled only if its route is Routed, its stop is still Pending and
            // the order is not already cancelled.
            return TargetEntities != null && TargetEntities.Count > 0 && TargetEntities.All(o => o.Route.Phase == RoutePhase.Routed &&
                                                                                           o.ServiceableStop.State == StopState.Pending &&
                                                                                           !o.IsCancelled);
        }

        /// <summary>Executes cancel command.</summary>
        private void CancelExecute()
        {
            // True marks the selected orders as cancelled. The uncancel action passes false.
            _routeManipulationService.ChangeStopOrderCancellationState(TargetEntities, true);
        }

        /// <summary>Determines whether this instance can execute uncancel.</summary>
        /// <returns><c>true</c> if this instance can execute uncancel; otherwise, <c>false</c>.</returns>
        bool UnCancelCanExecute()
        {
            // An order can be uncancelled only if it is cancelled and its stop is not cancelled.
            // Because cancel needs IsCancelled to be false and uncancel needs it to be true, a
            // selection that mixes both states enables neither command.
            return TargetEntities != null && TargetEntities.Count > 0 && TargetEntities.All(o => o.Route.Phase == RoutePhase.Routed &&
                                                                                           o.ServiceableStop.State == StopState.Pending &&
                                                                                           !o.ServiceableStop.IsCancelled &&
                                                                                           o.IsCancelled);
        }

        /// <summary>Executes uncancel order.</summary>
        void UnCancelExecute()
        {
            _routeManipulationService.ChangeStopOrderCancellationState(TargetEntities, false);
        }

        private bool EditEntitiesCanExecute()
        {
			// Editing only needs a non-empty selection and puts no limit on route phase or stop
			// state.
			return TargetEntities != null && TargetEntities.Count > 0;
		}

        private void EditEntitiesExecute()
        {
    	    InvokeEntityEditor(EntityEditorMode.Edit);
        }
    }
}
