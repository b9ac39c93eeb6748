using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using System;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
	/// <summary>
	/// Class that provides custom definitions of <see cref="Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions.TerritoryWeekContextMenuActions" />
	/// specific to the Manifest module.
	/// </summary>
	public class TerritoryWeekContextMenuActions : ManifestContextMenuActions<TerritoryWeek>
	{
		ICustomLogger _customLogger;
		private readonly IUnityContainer _unityContainer;
		bool _isSuperUserContext;

		/// <summary>
		/// Rebuilt as a new list on every read, so cache it in a local when it is used more than
		/// once. Weeks whose Routes is null add nothing.
		/// </summary>
		public List<Route> TargetRoutes =>
			TargetEntities.Where(tw => tw.Routes != null).SelectMany(tw => tw.Routes).ToList();

		public TerritoryWeekContextMenuActions(ICustomLogger customLogger, IUnityContainer unityContainer) : base()
		{
			_customLogger = customLogger;
			_unityContainer = unityContainer;
			
			// Read once, so the admin state stays fixed for the lifetime of this instance.
			_isSuperUserContext = _unityContainer.Resolve<AdminUserSession>().IsValid;
			
			// Runs after the logger is assigned, because every menu item receives it.
			InitializeContextMenuItems();
		}

		#region Context Menu Management

		void InitializeContextMenuItems()
		{
			MenuItemsForSingleEntity = new List<IContextMenuItem>();
			MenuItemsForMultipleEntities = new List<IContextMenuItem>();

			// Each item object is added to both the single and the multiple selection lists, so
			// both menus share its state.
			ContextMenuItem actionShiftDays = new ContextMenuItem("ShiftDays", ProjectResources.ShiftDaysTitle, ProjectResources.ShiftDaysTooltip, ShiftDaysExecute, ShiftDaysCanExecute, _customLogger);
			MenuItemsForSingleEntity.Add(actionShiftDays);
			MenuItemsForMultipleEntities.Add(actionShiftDays);

			ContextMenuItem actionUpdateDailyRoutes = new ContextMenuItem("UpdateDailyRoutes", ProjectResources.UpdateDailyRoutesTitle, ProjectResources.UpdateDailyRoutesTooltip, UpdateDailyRoutesExecute, UpdateDailyRoutesCanExecute, _customLogger)
			{ StartsNewGroup = true };
			MenuItemsForSingleEntity.Add(actionUpdateDailyRoutes);
			MenuItemsForMultipleEntities.Add(actionUpdateDailyRoutes);

			ContextMenuItem actionUpdateDeliveryDays = new ContextMenuItem("UpdateDeliveryDays", ProjectResources.UpdateDeliveryDaysTitle, ProjectResources.UpdateDeliveryDaysTooltip, UpdateDeliveryDaysExecute, UpdateDeliveryDaysCanExecute, _customLogger);
			MenuItemsForSingleEntity.Add(actionUpdateDeliveryDays);
			MenuItemsForMultipleEntities.Add(actionUpdateDeliveryDays);

			ContextMenuItem actionExportPlanningSolution = new ContextMenuItem("ExportPlanningSolution", ProjectResources.ExportPlanningSolutionTitle, ProjectResources.ExportPlanningSolutionTooltip, ExportPlanningSolutionExecute, ExportPlanningSolutionCanExecute, _customLogger);
			MenuItemsForSingleEntity.Add(actionExportPlanningSolution);
			MenuItemsForMultipleEntities.Add(actionExportPlanningSolution);

			ContextMenuItem actionAssignIDs = new ContextMenuItem("AssignIDs", ProjectResources.AssignIdentifiersForRoutesCaption, ProjectResources.AssignIdentifiersForRoutesTooltip, AssignSequentialIDsExecute, AssignSequentialIDsCanExecute, _customLogger);
			MenuItemsForSingleEntity.Add(actionAssignIDs);
			MenuItemsForMultipleEntities.Add(actionAssignIDs);
		}

		/// <summary>
		/// Returns TRUE if all dependencies are met, and the Shift Days command is enabled.
		/// </summary>
		/// <returns>Command enabled state</returns>
		private bool ShiftDaysCanExecute()
		{
			// Needs at least one selected week.
			return (TargetEntities != null && TargetEntities.Any());
		}

		/// <summary>
		/// Executed when Shift Days item is clicked.
		/// </summary>
		private void ShiftDaysExecute()
		{
			var recurringOrdersToShift = GetRecurringOrders();

			IShiftDaysView vw = _unityContainer.Resolve<IShiftDaysView>();
			
			vw.Populate(recurringOrdersToShift);

			RegionTool.AddView(vw, null);
		}

		/// <summary>
		/// Returns TRUE if all dependencies are met, and the Update Daily Routes command is enabled.
		/// </summary>
		/// <returns>Command enabled state</returns>
		private bool UpdateDailyRoutesCanExecute()
		{
			// Besides a selection, editing needs a Draft session or an admin user session.
			return (TargetEntities != null && TargetEntities.Any()
					&& (PlanningSessionContext.Current.Session.Mode == SessionMode.Draft || _isSuperUserContext )); 
		}

		/// <summary>
		/// Executed when Update Daily Routes item is clicked.
		/// </summary>
		private void UpdateDailyRoutesExecute()
		{
			var routesToUpdate = TargetRoutes;
		
			// All routes are sent with the routing session of the first selected week's territory.
			var sessionForRoutes = TargetEntities[0].Territory.RoutingSession;

			var vw = _unityContainer.Resolve<UpdateDailyRoutesView>();

			vw.ViewModel.Populate(routesToUpdate, sessionForRoutes);

			RegionTool.AddView(vw);
		}

		/// <summary>
		/// Returns TRUE if all dependencies are met, and the Update Delivery Days command is enabled.
		/// </summary>
		/// <returns>Command enabled state</returns>
		private bool UpdateDeliveryDaysCanExecute()
		{
			// Also needs at least one selected route that has a serviceable stop.
			return (TargetEntities != null) && (TargetEntities.Any())
					&& (TargetRoutes.Any(r => r.ServiceableStops.Any()))
					&& (PlanningSessionContext.Current.Session.Mode == SessionMode.Draft || _isSuperUserContext);
		}

		/// <summary>
		/// Executed when Update Delivery Days item is clicked.
		/// </summary>
		private void UpdateDeliveryDaysExecute()
		{
			var recurringOrdersToUpdate = GetRecurringOrders();

			var planningDialogView = _unityContainer.Resolve<IUpdateDeliveryDaysView>();

			planningDialogView.Populate(recurringOrdersToUpdate);

			RegionTool.AddView(planningDialogView as IDialogView);
		}

		/// <summary>
		/// Returns TRUE if all dependencies are met, and the Export Planning Solution command is enabled.
		/// </summary>
		/// <returns>Command enabled state</returns>
		private bool ExportPlanningSolutionCanExecute()
		{
			// Does not check the selection; only the session mode and admin state gate this item.
			return PlanningSessionContext.Current.Session.Mode == SessionMode.Draft || _isSuperUserContext;
		}

		/// <summary>
		/// Executed when Export Planning Solution item is clicked.
		/// </summary>
		private void ExportPlanningSolutionExecute()
		{
			// One entry is added per selected week, so a territory with several selected weeks
			// appears several times.
			var territoriesToExport = TargetEntities.Select(x => x.Territory).ToList();

			var openViewCommand = _unityContainer.Resolve<IOpenViewCommand>();

			openViewCommand.OpenViewParameter = territoriesToExport;
			openViewCommand.TargetRegionName = "WorkspaceRegion";
			openViewCommand.ViewType = typeof(IExportPlanningSolutionView);

			openViewCommand.Execute(null);
		}

		/// <summary>
		/// Returns TRUE if all dependencies are met, and the Assign Identifiers command is enabled.
		/// </summary>
		/// <returns>Command enabled state</returns>
		private bool AssignSequentialIDsCanExecute()
		{
			// Needs at least one selected week that has routes.
			return TargetEntities != null && TargetEntities.Count > 0
			       && TargetRoutes != null && TargetRoutes.Count > 0;
		}

		/// <summary>
		/// Executed when Assign Identifiers item is clicked.
		/// </summary>
		private void AssignSequentialIDsExecute()
		{
			var vw = _unityContainer.Resolve<AssignIDsEditView>();
			
			vw.ViewModel.Routes = TargetRoutes;

			RegionTool.AddView(vw);
		}

		/// <summary>
		/// Returns a list of RecurringOrders that have any routes whose TerritoryTimeUnitNumbers are in selection
		/// </summary>
		private List<RecurringOrder> GetRecurringOrders()
		{
			// Orders are merged across the selected territories without duplicates. An order is
			// kept when any of its routes is on a selected time unit number. For example, with
			// weeks 1 and 3 selected, an order routed only on unit 2 is left out.
			var recurringOrdersToShift = TargetEntities.SelectMany(tw => tw.Territory.RecurringOrders).Distinct()
				.Where( ro => ro.Routes.Any(r => TargetEntities.Select(tw => tw.TimeUnitNumber).ToList().Contains(r.TerritoryTimeUnitNumber.Value)))
				.ToList();

			return recurringOrdersToShift;
		}
		#endregion
	}
}
