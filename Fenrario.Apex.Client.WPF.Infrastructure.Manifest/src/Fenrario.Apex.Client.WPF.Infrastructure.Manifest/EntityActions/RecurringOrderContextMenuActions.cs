/*
 * Builds the context menu shown for recurring orders and carries out each menu action on the
 * selected orders held in the base class's TargetEntities. Each menu item pairs an execute
 * callback with a can-execute predicate, and each predicate decides from the state and count of
 * the selected orders. Most actions resolve a view from the Unity container, fill it with the
 * selected orders and add it to a region. Unroute and Remove instead call a service on a
 * background thread. Unroute also shows status and progress on whichever of the planning manifest
 * view or entity list view is visible, both before and after the call.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
	public class RecurringOrderContextMenuActions : ManifestContextMenuActions<RecurringOrder>
	{
		/// <summary>
		/// Read once in the constructor from AdminUserSession.IsValid and never refreshed, so
		/// UpdateDeliveryDaysCanExecute sees the session as it was when this object was built.
		/// </summary>
		private bool _isSuperUserContext;
		private readonly IUnityContainer _container;
		private readonly ICustomLogger _customLogger;
		private readonly IApplicationStatusService _statusService;
		private readonly ITerritoryManipulationService _territoryManipulationService;
		private readonly IRecurringOrderBatchUpdateService _recurringOrderBatchUpdateDataService;
		/// <summary>
		/// Used only by CreateTerritoriesExecute, for the planning license check and its violation
		/// message.
		/// </summary>
		private CustomerLicenseInfoService _customerLicenseInfoService;

		public RecurringOrderContextMenuActions(ITerritoryManipulationService routeManipulationService, CustomerLicenseInfoService customerLicenseInfoService, IRecurringOrderBatchUpdateService recurringOrderBatchUpdateDataService, IApplicationStatusService statusService, ICustomLogger customLogger, IUnityContainer container)
		{
			_container = container;
			_customLogger = customLogger;
			// Names the logger after the runtime type, so a subclass logs under its own name.
			_customLogger.SetLoggerName(GetType());
			_territoryManipulationService = routeManipulationService;
			_isSuperUserContext = _container.Resolve<AdminUserSession>().IsValid;
			_customerLicenseInfoService = customerLicenseInfoService;
			_recurringOrderBatchUpdateDataService = recurringOrderBatchUpdateDataService;
			_statusService = statusService;
			// Runs last, after _customLogger is assigned, because every ContextMenuItem is
			// constructed with that logger.
			InitializeContextMenuItems();
		}

		#region Initialization
		/// <summary>
		/// Rebuilds both lists from scratch. Every item instance is shared by the single and
		/// multiple selection lists, so the same predicates decide availability in both. Each list
		/// holds the items in the order of the Add calls below.
		/// </summary>
		private void InitializeContextMenuItems()
		{
			MenuItemsForSingleEntity = new List<IContextMenuItem>();
			MenuItemsForMultipleEntities = new List<IContextMenuItem>();

			ContextMenuItem menuItemSuggestTerritory = new ContextMenuItem("SuggestTerritory", ProjectResources.SuggestTerritoryTitle, ProjectResources.SuggestTerritoryTooltip, SuggestTerritoryExecute, SuggestTerritoryCanExecute, _customLogger);
			ContextMenuItem menuItemSpeedEditor = new ContextMenuItem("SpeedEditor", ProjectResources.SpeedEditorEllipsisCaption, ProjectResources.SpeedEditorTooltip, SpeedEditorExecute, SpeedEditorCanExecture, _customLogger);
			ContextMenuItem menuItemAssignServicePatternSet = new ContextMenuItem("AssignServicePatternSet", ProjectResources.AssignServicePatternSetTitle, ProjectResources.AssignServicePatternSetTooltip, AssignServicePatternSetExecute, AssignServicePatternSetCanExecute, _customLogger);
			ContextMenuItem menuItemUnroute = new ContextMenuItem("Unroute", ProjectResources.UnrouteCaption, ProjectResources.UnrouteTooltip, UnrouteExecute, UnrouteCanExecute, _customLogger, false);
			// The identifier comes from a shared constant on Territory rather than a string
			// literal like the other items.
			ContextMenuItem menuItemRemove = new ContextMenuItem(Territory.RemoveAllMenuItemIdentifier, ProjectResources.RemoveCaption, ProjectResources.RemoveFromTerritoryTooltip, RemoveExecute, RemoveCanExecute, _customLogger);
			ContextMenuItem menuItemAssignOrigin = new ContextMenuItem("AssignRequiredOrigin", ProjectResources.AssignRequiredOriginTitle, ProjectResources.AssignRequiredOriginTooltip, AssignRequiredOriginExecute, AssignRequiredOriginCanExecute, _customLogger, false) { StartsNewGroup = true };
			ContextMenuItem menuItemCreateTertitory = new ContextMenuItem("CreateTerritories", ProjectResources.CreateTerritoriesTitle, ProjectResources.CreateTerritoriesToolTip, CreateTerritoriesExecute, CreateTerritoriesCanExecute, _customLogger, false);
			ContextMenuItem menuItemShiftDays = new ContextMenuItem("ShiftDays", ProjectResources.ShiftDaysTitle, ProjectResources.ShiftDaysTooltip, ShiftDaysExecute, ShiftDaysCanExecute, _customLogger, false);
			ContextMenuItem menuItemUpdateDeliveryDays = new ContextMenuItem("UpdateDeliveryDays", ProjectResources.UpdateDeliveryDaysTitle, ProjectResources.UpdateDeliveryDaysTooltip, UpdateDeliveryDaysExecute, UpdateDeliveryDaysCanExecute, _customLogger, false);

			MenuItemsForSingleEntity.Add(menuItemSuggestTerritory);
			MenuItemsForMultipleEntities.Add(menuItemSuggestTerritory);

			MenuItemsForSingleEntity.Add(menuItemAssignServicePatternSet);
			MenuItemsForMultipleEntities.Add(menuItemAssignServicePatternSet);

			MenuItemsForSingleEntity.Add(menuItemSpeedEditor);
			MenuItemsForMultipleEntities.Add(menuItemSpeedEditor);

			MenuItemsForSingleEntity.Add(menuItemUnroute);
			MenuItemsForMultipleEntities.Add(menuItemUnroute);

			MenuItemsForSingleEntity.Add(menuItemRemove);
			MenuItemsForMultipleEntities.Add(menuItemRemove);

			MenuItemsForSingleEntity.Add(menuItemAssignOrigin);
			MenuItemsForMultipleEntities.Add(menuItemAssignOrigin);

			MenuItemsForSingleEntity.Add(menuItemCreateTertitory);
			MenuItemsForMultipleEntities.Add(menuItemCreateTertitory);

			MenuItemsForSingleEntity.Add(menuItemShiftDays);
			MenuItemsForMultipleEntities.Add(menuItemShiftDays);

			MenuItemsForSingleEntity.Add(menuItemUpdateDeliveryDays);
			MenuItemsForMultipleEntities.Add(menuItemUpdateDeliveryDays);
		}
		#endregion

		/// <summary>
		/// The ObservableCollection constructor copies TargetEntities, so later changes to the
		/// selection do not alter the view model's collection. Only adding the view is marshalled
		/// to the UI thread.
		/// </summary>
		private void SuggestTerritoryExecute()
		{
			SuggestTerritoryViewModel viewModel = this._container.Resolve<SuggestTerritoryViewModel>();
			viewModel.RecurringOrders = new System.Collections.ObjectModel.ObservableCollection<RecurringOrder>(TargetEntities);
			viewModel.NumberOfRecurringOrders = TargetEntities.Count();
			SuggestTerritoryView suggestTerritoryView = this._container.Resolve<SuggestTerritoryView>();
			suggestTerritoryView.ViewModel = viewModel;
			ThreadHelper.RunOnUI(DispatcherPriority.Normal, () =>
			{
				RegionTool.AddView(suggestTerritoryView, null);
			});
		}

		/// <summary>
		/// A null or empty selection disables the item. Otherwise every order needs a service
		/// pattern set: with three orders and one null ServicePatternSet, TrueForAll returns false.
		/// </summary>
		private bool SuggestTerritoryCanExecute()
		{
			if (TargetEntities == null || TargetEntities.Count <= 0)
			{
				return false;
			}

			return TargetEntities.TrueForAll(te => te.ServicePatternSet != null);
		}

		/// <summary>
		/// Always enabled, even for an empty selection.
		/// </summary>
		private bool SpeedEditorCanExecture() => true;

		private void SpeedEditorExecute()
		{
			IExplorerDetailView<SimpleRecurringOrder> view = this._container.Resolve<IExplorerDetailView<SimpleRecurringOrder>>();
			IRecurringOrderSpeedEditorViewModel speedEditorViewModel = ((IExplorerDetailView)view).ViewModel as IRecurringOrderSpeedEditorViewModel;

			speedEditorViewModel.Populate(this.TargetEntities);
			var viewInstance = view as IDialogView;
			// Populate runs every time, but the view is added only when it is an IDialogView that
			// ViewExistsInRegion does not report as already present, which avoids a second copy in
			// the region.
			if(viewInstance != null && RegionTool.ViewExistsInRegion(viewInstance) == null)
			{
				ThreadHelper.RunOnUI(DispatcherPriority.Normal, () =>
				{
					RegionTool.AddView(viewInstance, null);
				});
			}
		}

		/// <summary>
		/// Enabled whenever the list exists, including an empty list.
		/// </summary>
		private bool AssignServicePatternSetCanExecute() => this.TargetEntities != null;

		private void AssignServicePatternSetExecute()
		{
			// ToList takes a snapshot, so the editor works on a fixed copy of the selection.
			List<RecurringOrder> roList = TargetEntities.ToList();

			IRecurringOrderServicePatternSetEditorView view = this._container.Resolve<IRecurringOrderServicePatternSetEditorView>();
			view.Populate(roList);

			ThreadHelper.RunOnUI(DispatcherPriority.Normal, () =>
			{
				RegionTool.AddView(view, null);
			});
		}

		private bool UnrouteCanExecute()
		{
			// Enabled if at least one order is Routed or Unassigned. For example, one Routed order
			// among Unrouted ones is enough.
			return TargetEntities.Any(ro => ro.State == OrderState.Routed || ro.State == OrderState.Unassigned);
		}

		private void UnrouteExecute()
		{
			// The status target is the visible PlanningManifestView in WorkspaceRegion if there is
			// one. Otherwise it falls back to a visible EntityListView of recurring orders. If
			// neither is visible, no progress is shown, but the unroute still runs.
			var activeViews = RegionTool.GetActiveViews("WorkspaceRegion");
			var planningManifestView = activeViews.FirstOrDefault(av => av is PlanningManifestView) as PlanningManifestView;
			if (planningManifestView != null && planningManifestView.IsVisible)
			{
				_statusService.SelectView(planningManifestView);
				_statusService.ChangeStatusForView(planningManifestView.ViewModel, ProjectResources.UnroutingCaption);
				_statusService.StartProgressForView(planningManifestView.ViewModel);
			}
			else
			{
				var entityListView = activeViews.FirstOrDefault(av => av is EntityListView<RecurringOrder>) as EntityListView<RecurringOrder>;
				if (entityListView != null && entityListView.IsVisible)
				{
					_statusService.SelectView(entityListView);
					_statusService.ChangeStatusForView(entityListView.ViewModel, ProjectResources.UnroutingCaption);
					_statusService.StartProgressForView(entityListView.ViewModel);
				}
			}

			ThreadHelper.RunInBackground(() =>
			{
				_recurringOrderBatchUpdateDataService.UnrouteRecurringOrders(this.TargetEntities);

				ThreadHelper.RunOnUI((() =>
				{
					// Active views are looked up again on the UI thread because the visible view
					// may have changed while the background unroute ran. Progress is ended on
					// whichever view is visible now.
					activeViews = RegionTool.GetActiveViews("WorkspaceRegion");
					planningManifestView = activeViews.FirstOrDefault(av => av is PlanningManifestView) as PlanningManifestView;
					if (planningManifestView != null && planningManifestView.IsVisible)
					{
						_statusService.EndProgressForView(planningManifestView.ViewModel);
						_statusService.ChangeStatusForView(planningManifestView, string.Empty);
					}
					else
					{
						var entityListView = activeViews.FirstOrDefault(av => av is EntityListView<RecurringOrder>) as EntityListView<RecurringOrder>;
						if (entityListView != null && entityListView.IsVisible)
						{
							_statusService.EndProgressForView(entityListView.ViewModel);
							_statusService.ChangeStatusForView(entityListView, string.Empty);
						}
					}

					// The planning session is flagged as having unsaved changes only when the user
					// has save-on-demand permission and a session exists.
					if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session != null)
					{
						PlanningSessionContext.Current.Session.HasUnsavedChanges = true;
					}
				}));
			}, true);
		}

		/// <summary>
		/// Enabled only if no selected order is Unrouted. All returns true for an empty selection,
		/// so the item is enabled then too.
		/// </summary>
		private bool RemoveCanExecute() => TargetEntities.All(ro => ro.State != OrderState.Unrouted);
		private void RemoveExecute()
		{
			// Runs the removal in the background without any status or progress display.
			ThreadHelper.RunInBackground(() =>
			{
				_territoryManipulationService.RemoveRecurringOrdersFromAllTerritories(this.TargetEntities);
			}, true);
		}

		private bool AssignRequiredOriginCanExecute()
		{
			// Requires a non-empty selection in which every order is Unrouted. Two Unrouted orders
			// plus one Routed order gives false.
			if (TargetEntities != null && TargetEntities.Count > 0)
			{
				return TargetEntities.All(x => x.State == OrderState.Unrouted);
			}
			return false;
		}

		private void AssignRequiredOriginExecute()
		{
			var assignRequiredOriginView = this._container.Resolve<IAssignRequiredOriginView>();
			assignRequiredOriginView.Populate(TargetEntities);
			// Adds the view directly, without ThreadHelper.RunOnUI.
			RegionTool.AddView(assignRequiredOriginView, null);
		}

		private bool CreateTerritoriesCanExecute()
		{
			return TargetEntities != null && TargetEntities.Count > 0;
		}

		private void CreateTerritoriesExecute()
		{
			// The license is checked only in Live mode: any other session mode opens the view
			// without checking compliance. In Live mode a non-compliant customer gets the
			// violation message instead.
			if (PlanningSessionContext.GetPlanningSessionMode() != SessionMode.Live || _customerLicenseInfoService.CustomerIsPlanningLicenseCompliant())
			{
				List<RecurringOrder> entityList = TargetEntities.ToList();

				// The view is opened through IOpenViewCommand in WorkspaceRegion as an
				// ICreateStrategicPlanView, with the copied order list as its parameter.
				var openViewCommand = this._container.Resolve<IOpenViewCommand>();
				openViewCommand.TargetRegionName = "WorkspaceRegion";
				openViewCommand.ViewType = typeof(ICreateStrategicPlanView);
				openViewCommand.OpenViewParameter = entityList;

				openViewCommand.Execute(null);
			}
			else
			{
				_customerLicenseInfoService.DisplayPlanningLicenseViolationMessage();
			}
		}

		private bool ShiftDaysCanExecute()
		{
			// Equivalent to the non-empty check in CreateTerritoriesCanExecute.
			return TargetEntities != null && TargetEntities.Any();
		}

		private void ShiftDaysExecute()
		{
			// A copy, so the shift-days view does not see later changes to the selection.
			IEnumerable<RecurringOrder> roList = TargetEntities.ToList();

			IShiftDaysView view = this._container.Resolve<IShiftDaysView>();
			view.Populate(roList);

			RegionTool.AddView(view, null);
		}

		private bool UpdateDeliveryDaysCanExecute()
		{
			if (TargetEntities != null)
			{
				// Needs at least one order that is neither Unrouted nor Unassigned.
				if (TargetEntities.Any(ro => ro.State != OrderState.Unrouted && ro.State != OrderState.Unassigned))
				{
					// Also needs a Portable session or a super-user context. A null session makes
					// the null-conditional yield null, which is not Portable, so only
					// _isSuperUserContext decides. For example, orders [Unrouted, Routed] in a
					// Live session without an admin session give false.
					return PlanningSessionContext.Current.Session?.Mode == SessionMode.Portable || _isSuperUserContext;
				}
			}

			return false;
		}

		private void UpdateDeliveryDaysExecute()
		{
			// Applies the same state filter as the can-execute check. With three orders of which
			// one is Unassigned, only the other two are passed to the view.
			List<RecurringOrder> roList = TargetEntities.Where(ro => ro.State != OrderState.Unrouted && ro.State != OrderState.Unassigned).ToList();

			IUpdateDeliveryDaysView view = this._container.Resolve<IUpdateDeliveryDaysView>();
			view.Populate(roList);

			RegionTool.AddView(view as IDialogView, null);
		}
	}
}
