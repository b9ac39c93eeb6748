/*
 * Backs the route context menu with enablement checks and actions, each working on the routes in
 * TargetEntities and, where needed, FocusedEntity or ParentEntity. The CanExecute checks combine
 * user permissions with each route's phase, status, state, stop counts and device flags, and
 * several also call RouteCommandCanExecute or RoutePlanActiveAndDispatchCanExecute. Most actions
 * resolve a view from the Unity container, fill its view model with the selection and add it
 * through RegionTool; lock, unlock and acknowledge actions hand the selection to
 * _routeManipulationService instead. New, edit and clone all go through InvokeEntityEditor. In
 * create mode it builds a template route from the parent entity and records that parent in
 * ActiveCreateParentEntity until the dialog closes.
 */
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Views;
using Fenrario.Base.SystemExtensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using DayOfWeek = Fenrario.Apex.Client.Common.Core.Models.DayOfWeek;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
	public partial class RouteContextMenuActions : ManifestContextMenuActions<Route>
	{
		/// <summary>
		/// Requires the CanModifyServiceTime permission and a non-empty selection. No selected
		/// route may be dispatched while in Plan, be in Reconcilation or Archive, be loaded to a
		/// device or be Published, and at least one must have serviceable stops. Example: two
		/// Plan/Created routes with 0 and 5 serviceable stops give true.
		/// </summary>
		private bool AdjustServiceTimeCanExecute()
		{
			if (UserPermissions.Current.HasPermission(Permission.CanModifyServiceTime) && TargetEntities != null && TargetEntities.Count > 0)
			{
				if (TargetEntities.All(c => !((c.Status == RouteStatus.Dispatched && c.Phase == RoutePhase.Plan) ||
														 c.Phase == RoutePhase.Reconcilation || c.Phase == RoutePhase.Archive || c.IsLoadedToDevice || c.State == RouteState.Published)) && TargetEntities.Any(c => c.NumberOfServiceableStops > 0))
				{
					return true;
				}
			}
			return false;
		}

		private void CalculateOptimalExecute()
		{
			CalculateOptimalRouteMetricsView view = _container.Resolve<CalculateOptimalRouteMetricsView>();
			view.ViewModel.Populate(TargetEntities);
			RegionTool.AddView(view);
		}

		/// <summary>
		/// After the optimal-metrics flag and the shared route check, routes in Reconcilation or
		/// Archive disable the action.
		/// </summary>
		private bool CalculateOptimalCanExecute()
		{
			if (UserPermissions.HasOptimalRouteMetrics && RouteCommandCanExecute())
			{
                return TargetEntities.All(r => r.Phase != RoutePhase.Reconcilation && r.Phase != RoutePhase.Archive);
			}
			return false;
		}

		/// <summary>
		/// ToList gives the view model its own list, so later changes to the selection's membership
		/// don't reach the open view.
		/// </summary>
		private void CreateCellsFromRoutesExecute()
		{
			CreateCellsFromRoutesView view = _container.Resolve<CreateCellsFromRoutesView>();		
			view.ViewModel.Populate(TargetEntities.ToList());
			RegionTool.AddView(view);
		}

		private void UpdateCellsFromRoutesExecute()
		{
			UpdateCellsFromRoutesView view = _container.Resolve<UpdateCellsFromRoutesView>();
			view.ViewModel.Populate(TargetEntities.ToList());
			RegionTool.AddView(view);
		}

		private bool CreateCellsFromRoutesCanExecute()
		{
			return (TargetEntities != null && TargetEntities.Count > 0);
		}

		private void NewRoutesExecute()
		{
			InvokeEntityEditor(EntityEditorMode.CreateSingle);
		}

		/// <summary>
		/// Checks the routes passed in rather than TargetEntities. The user needs save rights on
		/// Route, and every route must be in Plan with Created status.
		/// </summary>
		private bool SpeedAssignExecuteCanExecute(List<Route> routes) 
		{
			if (UserPermissions.Current.CanSave(typeof(Route)) && routes != null && routes.Count > 0)
			{
				return routes.All(r => r.Phase == RoutePhase.Plan && r.Status == RouteStatus.Created);
			}
			return false;
		}

		/// <summary>
		/// The focused route goes along with the list so the speed-assign view knows which route
		/// the user clicked.
		/// </summary>
		private void SpeedAssignExecute(List<Route> routes)
		{
			SpeedAssignActions.OpenSpeedAssignView(routes, FocusedEntity);
		}

		private void EditRoutesExecute()
		{
			InvokeEntityEditor(EntityEditorMode.Edit);
		}

		/// <summary>
		/// Edit and clone differ from each other only by the editor mode set on the view model;
		/// both load the current selection.
		/// </summary>
		private void CloneRoutesExecute()
		{
			InvokeEntityEditor(EntityEditorMode.Clone);
		}

		private void AssignRouteTimesExecute()
		{
			AssignRouteTimesView view = _container.Resolve<AssignRouteTimesView>();
			view.ViewModel.Populate(TargetEntities.ToList());
			RegionTool.AddView(view);
		}

		/// <summary>
		/// Every route must be Locked, not loaded to a device, not in Reconcilation and not
		/// dispatched while in Plan. Archive routes are not excluded here.
		/// </summary>
		private bool AssignRouteTimesCanExecute()
		{
            return TargetEntities.All(r => r.State == RouteState.Locked && (r.Status != RouteStatus.Dispatched || r.Phase != RoutePhase.Plan) && !r.IsLoadedToDevice && r.Phase != RoutePhase.Reconcilation);
		}

		private bool AssignLoadPriorityCanExecute()
		{
			return (TargetEntities != null && TargetEntities.Count > 0);
		}

		private void AssignLoadPriorityExecute()
		{
			AssignLoadPriorityView view = _container.Resolve<AssignLoadPriorityView>();
			view.ViewModel.Populate(TargetEntities.ToList());
			RegionTool.AddView(view);
		}

		/// <summary>
		/// Resolves the route editor and sets its mode first. For CreateSingle or Parented it then
		/// fills the editor with one template route shaped by ParentEntity, and for any other mode
		/// with the current selection. The view is added to the region at the end in every case.
		/// </summary>
		private void InvokeEntityEditor(EntityEditorMode editorMode, RoutingSession session = null, Pass pass = null)
		{
			IEntityEditorView<Route> stopsView = _container.Resolve<IEntityEditorView<Route>>();
			stopsView.ViewModel.EditorMode = editorMode;

			if (editorMode == EntityEditorMode.CreateSingle || editorMode == EntityEditorMode.Parented)
			{
				// Marks which parent the pending create belongs to, so other code can tell a
				// create is open.
				ActiveCreateParentEntity = ParentEntity;
				var viewModel = stopsView.DialogViewModel;

				// This event helps prevent becoming stuck in a state where we believe we're 
				// in "create" mode when in reality we're in "edit" mode. Technically, this happens
				// if the Ctrl+N key is pressed while in "edit" mode, but the assertion could be made
				// that any action took outside of normal the "edit" process (like hitting software 
				// "Save" or "Exit" buttons) could put us in the same position.
				if(viewModel != null)
				{
					// Declared as null before it is assigned so the lambda can unsubscribe itself,
					// which makes it run once. It clears the marker only if the parent is still
					// the same, so it won't undo a marker set later for a different parent.
					Action<object> clearHandler = null;
					clearHandler = _ => 
					{ 
						if(ActiveCreateParentEntity == ParentEntity) 
						{ 
							ActiveCreateParentEntity = null; 
						} 
						viewModel.RequestClose -= clearHandler; 
					}; 
					viewModel.RequestClose += clearHandler;
				}

				// Phase defaults to Plan and becomes Dispatch under a Dispatch route set. A
				// day-of-week route set gives the default day instead, e.g. PlanActiveWednesday
				// sets Wednesday and leaves the phase as Plan.
				RoutePhase aPhase = RoutePhase.Plan;
				DayOfWeek? defaultDayOfWeek = null;
				RouteSet set = ParentEntity as RouteSet;
				if (set != null && set.Type == RouteType.Dispatch)
				{
					aPhase = RoutePhase.Dispatch;
				}
				else if (set != null && RouteTypeExtensions.DayOfWeekRouteTypes.Contains(set.Type))
				{
					if (set.Type == RouteType.PlanActiveMonday)
						defaultDayOfWeek = DayOfWeek.Monday;
					if (set.Type == RouteType.PlanActiveTuesday)
						defaultDayOfWeek = DayOfWeek.Tuesday;
					if (set.Type == RouteType.PlanActiveWednesday)
						defaultDayOfWeek = DayOfWeek.Wednesday;
					if (set.Type == RouteType.PlanActiveThursday)
						defaultDayOfWeek = DayOfWeek.Thursday;
					if (set.Type == RouteType.PlanActiveFriday)
						defaultDayOfWeek = DayOfWeek.Friday;
					if (set.Type == RouteType.PlanActiveSaturday)
						defaultDayOfWeek = DayOfWeek.Saturday;
					if (set.Type == RouteType.PlanActiveSunday)
						defaultDayOfWeek = DayOfWeek.Sunday;
				}
				// A territory time unit parent forces the Archive phase over whatever the route
				// set gave. A missing session falls back to the current planning session, or null
				// if there is none.
				if (ParentEntity is TerritoryTimeUnit)
				{
					aPhase = RoutePhase.Archive;
					if (session == null)
					{
						session = PlanningSessionContext.Current != null ? PlanningSessionContext.Current.Session : null;
					}

					Territory aTerritory = (ParentEntity as TerritoryTimeUnit).Territory;
					// TimeUnitNumber counts from 1 and the route index from 0, so time unit 3
					// becomes index 2.
					int aPlanningRouteNumber = (ParentEntity as TerritoryTimeUnit).TimeUnitNumber - 1;
					// Both the origin and the destination depot are taken from the territory's
					// origin depot. Loading starts with no origin load action.
					Route aTemplate = new Route
					{
						RoutingSession = session,
						Pass = pass,
						Phase = aPhase,
						DefaultDayOfWeek = defaultDayOfWeek,
						TeamSplit = aTerritory.TeamSplit,
						OriginDepot = aTerritory.OriginDepot,
						DestinationDepot = aTerritory.OriginDepot,
						TerritoryEntityKey = aTerritory.EntityKey,
						Territory = aTerritory,
						OriginLoadAction = LoadAction.None,
                        TerritoryTimeUnitIndex = aPlanningRouteNumber
					};
					// A territory assign-days pass replaces any pass argument, and its
					// LastStopIsDestination setting is copied onto the template.
					Pass assignDaysPass = aTerritory.AssignDaysPass;
					if ( assignDaysPass != null)
					{
						aTemplate.LastStopIsDestination = assignDaysPass.CommonAttributes.LastStopIsDestination;
						aTemplate.Pass = assignDaysPass;
					}
					// The editor takes a collection, so the single template is wrapped in one.
					ObservableCollection<Route> aRouteCollection = new ObservableCollection<Route> { aTemplate };
					stopsView.ViewModel.Populate(aRouteCollection);
				}
				else if (ParentEntity is Territory)
				{
					// A plain territory parent builds the same template, but with time-unit index
					// 0.
					aPhase = RoutePhase.Archive;
					if (session == null)
					{
						session = PlanningSessionContext.Current != null ? PlanningSessionContext.Current.Session : null; 
					}
					Territory aTerritory = ParentEntity as Territory;
					Route aTemplate = new Route
					{
						RoutingSession = session,
						Pass = pass,
						Phase = aPhase,
						DefaultDayOfWeek = defaultDayOfWeek,
						TeamSplit = aTerritory.TeamSplit,
						OriginDepot = aTerritory.OriginDepot,
						DestinationDepot = aTerritory.OriginDepot,
						TerritoryEntityKey = aTerritory.EntityKey,
						Territory = aTerritory,
						OriginLoadAction = LoadAction.None,
                        TerritoryTimeUnitIndex = 0
                };

					Pass assignDaysPass = aTerritory.AssignDaysPass;
					if (assignDaysPass != null)
					{
						aTemplate.LastStopIsDestination = assignDaysPass.CommonAttributes.LastStopIsDestination;
						aTemplate.Pass = assignDaysPass;
					}
					ObservableCollection<Route> aRouteCollection = new ObservableCollection<Route> { aTemplate };
					stopsView.ViewModel.Populate(aRouteCollection);
				}
				else if (session == null)
				{
					// Any other parent gets a bare route bound to the current routing session. If
					// a session was passed in, this branch is skipped and nothing is populated;
					// the callers shown here never pass one.
					session = RoutingSessionContext.Current != null ? RoutingSessionContext.Current.Session : null; 
					var routes = new ObservableCollection<Route>
					{
						new Route
						{
							RoutingSession = session,
							Pass = pass,
							Phase = aPhase,
							DefaultDayOfWeek = defaultDayOfWeek
						}
					};

					stopsView.ViewModel.Populate(routes);
				}
			}
			else if (editorMode == EntityEditorMode.Clone)
			{
				// Clone copies the selection into a new collection and passes the focused route;
				// the editor mode set above is what separates this from plain editing.
				stopsView.ViewModel.Populate(new ObservableCollection<Route>(TargetEntities), FocusedEntity);
			}
			else
			{
				stopsView.ViewModel.Populate(new ObservableCollection<Route>(TargetEntities), FocusedEntity);
			}

			RegionTool.AddView(stopsView);
		}

		/// <summary>
		/// Disabled if any route has no serviceable stops or is in Dispatch or Archive. Otherwise
		/// one route with unlocked stops is enough, e.g. 3 of 5 stops locked, and the shared
		/// plan/dispatch check must also pass.
		/// </summary>
		private bool LockStopsCanExecute()
		{
			bool result = false;

			if (TargetEntities != null && TargetEntities.Count > 0)
			{
				if (TargetEntities.Any(r => r.NumberOfServiceableStops == 0))
				{
					return false;
				}
                if (TargetEntities.Any(r => r.Phase == RoutePhase.Dispatch || r.Phase == RoutePhase.Archive))
				{
					return false;
				}
				foreach (Route target in TargetEntities)
				{
					if (target.NumberOfLockedStops != target.NumberOfServiceableStops)
					{
						result = true;
						break;
					}
				}  
			}

			return (result && RoutePlanActiveAndDispatchCanExecute());
		}

		private void LockStopsExecute()
		{
			_routeManipulationService.LockOrdersForRoutes(TargetEntities);
		}

		/// <summary>
		/// Mirrors the lock check, but only Dispatch routes are excluded, and it needs at least one
		/// route with a locked stop.
		/// </summary>
		private bool UnlockStopsCanExecute()
		{
			bool result = false;
			if (TargetEntities != null && TargetEntities.Count > 0)
			{
				if (TargetEntities.Any(r => r.NumberOfServiceableStops == 0))
				{
					return false;
				}
				if (TargetEntities.Any(r => r.Phase == RoutePhase.Dispatch))
				{
					return false;
				}

				foreach (Route target in TargetEntities)
				{
					if (target.NumberOfLockedStops > 0)
					{
						result = true;
						break;
					}
				} 
			}

			return (result && RoutePlanActiveAndDispatchCanExecute());
		}

		private void UnlockStopsExecute()
		{
			_routeManipulationService.UnlockOrdersForRoutes(TargetEntities);
		}

		/// <summary>
		/// Needs exactly one selected route, and that route must have recorded position history.
		/// </summary>
		private bool PlaybackRouteCanExecute()
		{
			return (TargetEntities.Count == 1 && TargetEntities[0].HasPositionHistory);
		}

		/// <summary>
		/// Opens the playback map in the workspace region through the open-view command, with the
		/// route as its parameter.
		/// </summary>
		private void PlaybackRouteExecute()
		{
			IOpenViewCommand aOpenViewCommand = _container.Resolve<IOpenViewCommand>();
			aOpenViewCommand.ViewType = typeof(PlaybackMapView);
			aOpenViewCommand.OpenViewParameter = TargetEntities[0];
			aOpenViewCommand.TargetRegionName = "WorkspaceRegion";

			aOpenViewCommand.Execute(null);
		}

		private bool PrintRouteCanExecute()
		{
			return (TargetEntities.Count > 0);
		}

		/// <summary>
		/// Every route must be in Plan or Archive and still in Created status.
		/// </summary>
		private bool AssignSequentialIDsCanExecute()
		{
			if (RouteCommandCanExecute())
			{
				return TargetEntities.All(r => ((r.Phase == RoutePhase.Plan || r.Phase == RoutePhase.Archive) && r.Status == RouteStatus.Created));
			}

			return false;
		}

		private void AssignSequentialIDsExecute()
		{
			// If validation fails, the ID view is not opened. The view model receives the
			// selection itself, not a copy.
			if (ValidateRoutesCanBeAutoSequenced(TargetEntities))
			{
				AssignIDsEditView view = _container.Resolve<AssignIDsEditView>();
				view.ViewModel.Routes = TargetEntities;
				RegionTool.AddView(view);
			}
		}

		/// <summary>
		/// Blocked while a phase or status change is in flight. At least one route must be outside
		/// Reconcilation, and every route must be unloaded, not archived and in a live-mode
		/// session.
		/// </summary>
		protected bool ArchiveRoutesCanExecute()
		{
			if(!_isPhaseOrStatusChangeInFlight && RouteCommandCanExecute())
			{
                return TargetEntities.Any(r => r.Phase != RoutePhase.Reconcilation) && 
				   		TargetEntities.All(r => !r.IsLoadedToDevice && r.Phase != RoutePhase.Archive && r.RoutingSessionMode == SessionMode.LiveMode);
			}
			return false;
		}

		/// <summary>
		/// Routes dispatched while in Plan or in Reconcilation disable it, and so does a super-user
		/// context.
		/// </summary>
		private bool AssignRouterDispatcherCanExecute()
		{
			if (RouteCommandCanExecute())
			{
                return TargetEntities.All(r => r.Phase != RoutePhase.Reconcilation && (r.Phase != RoutePhase.Plan || r.Status != RouteStatus.Dispatched)) && !_isSuperUserContext;
			}

			return false;
		}

		/// <summary>
		/// Router and dispatcher assignment share one view and differ only by the RouteManagerType
		/// passed.
		/// </summary>
		private void AssignRouterExecute()
		{
			AssignRouterDispatcherEditView view = _container.Resolve<AssignRouterDispatcherEditView>();
			view.ViewModel.Populate(TargetEntities, RouteManagerType.Router);
			RegionTool.AddView(view);
		}

		private void AssignDispatcherExecute()
		{
			AssignRouterDispatcherEditView view = _container.Resolve<AssignRouterDispatcherEditView>();
			view.ViewModel.Populate(TargetEntities, RouteManagerType.Dispatcher);
			RegionTool.AddView(view);
		}

		/// <summary>
		/// Notes and exceptions can only be acknowledged on routes outside Plan and Archive.
		/// </summary>
		private bool AcknowledgeRouteNotesCanExecute()
		{
			if (RouteCommandCanExecute())
			{
				return TargetEntities.All(r => r.Phase != RoutePhase.Plan && r.Phase != RoutePhase.Archive);
			}

			return false;
		}

		private void AcknowledgeRouteNotesExecute()
		{
			_routeManipulationService.AcknowledgeRouteNotesForRoutes(TargetEntities);
		}

		private bool AcknowledgeRouteExceptionsCanExecute()
		{
			if (RouteCommandCanExecute())
			{
				return TargetEntities.All(r => r.Phase != RoutePhase.Plan && r.Phase != RoutePhase.Archive);
			}

			return false;
		}

		private void AcknowledgeRouteExceptionsExecute()
		{
			_routeManipulationService.AcknowledgeRouteExceptionsForRoutes(TargetEntities);
		}

		private bool SendMessageToDriverCanExecute()
		{
			if (_isSuperUserContext)
			{
				return false;
			}

			if (TargetEntities == null || TargetEntities.Count == 0)
			{
				return false;
			}

			// Only the first selected route is checked. It must be loaded to a device and not
			// generated from device data, and the other selected routes are ignored.
			Route targetEntity = TargetEntities[0];
			if (!targetEntity.IsLoadedToDevice || targetEntity.WasGeneratedByDeviceData)
			{
				return false;
			}

			return true;
		}
	}
}
