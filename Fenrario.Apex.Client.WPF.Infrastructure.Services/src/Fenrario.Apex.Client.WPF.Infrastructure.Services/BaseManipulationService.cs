/*
 * Shared base for services that add or update domain entities: it turns the server's manipulation
 * results into a split of successful and failed entities and decides how the user sees the
 * failures. Callers pass entities and one result to a protected HandleManipulationErrors overload,
 * which runs the shared private overload on the UI thread and waits for it. That overload matches
 * each error to an entity, then either opens the recurring-order pattern editor or shows the error
 * dialog. It then asks the route refresh service to reload routes whose errors mark stale data.
 * Routes retrieved in a result are published separately through PublishRetrievedEntities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using DayOfWeek = Fenrario.Apex.Client.Common.Core.Models.DayOfWeek;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
	/// <summary>
	/// Base Service for manipulation (Add and Update) services.
	/// </summary>
	public class BaseManipulationService
	{
		protected readonly ICustomLogger Logger;

		protected readonly IUnityContainer Container;

		protected readonly IEventAggregator EventAggregator;
		/// <summary>
		/// Service used to show messages to the user.
		/// </summary>
		protected readonly IUserMessageService UserMessageService;

        /// <summary>
        /// Reloads routes whose manipulation errors report stale data; only RefreshRoutes uses it.
        /// </summary>
        protected readonly IEntityRefreshDataService<Route> RouteRefreshDataService;

		public BaseManipulationService(IUnityContainer container, ICustomLogger logger, IEventAggregator eventAggregator, IUserMessageService userMessageService, IEntityRefreshDataService<Route> routeRefreshDataService)
		{
			Logger = logger;
			Container = container;
			EventAggregator = eventAggregator;
			UserMessageService = userMessageService;
            RouteRefreshDataService = routeRefreshDataService;
		}

		/// <summary>
		/// Wraps the single result in a list and runs the shared handler on the UI thread, blocking
		/// until it returns, because the handler may show dialogs or views. The response starts
		/// empty and is replaced inside the delegate, so the caller gets the handler's result only
		/// after RunOnUIAndWait completes.
		/// </summary>
		protected HandleManipulationErrorsResponse<T> HandleManipulationErrors<T>(
			List<T> entities,
			ManipulationResult result,
			string errorTitle,
			bool allowForce = false,
			bool showErrorDialog = true,
			DayOfWeek? dayOfWeek = null,
			int? week = null,
			Route destinationRoute = null
			)
			where T : DomainEntity
		{
			var response = new HandleManipulationErrorsResponse<T>();

			ThreadHelper.RunOnUIAndWait(() =>
			{
				response = HandleManipulationErrors(entities, new List<ManipulationResult>() { result }, errorTitle, allowForce, showErrorDialog, dayOfWeek, week, destinationRoute);
			});

			return response;
		}

		/// <summary>
		/// Route-based variant: it always shows the error dialog, leaves week null and passes the
		/// route as the destination. The day of week comes from the route's
		/// OriginTimeZoneStartTime, converted to the core DayOfWeek type.
		/// </summary>
		protected HandleManipulationErrorsResponse<T> HandleManipulationErrors<T>(
			List<T> entities,
			ManipulationResult result,
			string errorTitle,
			bool allowForce,
			Route route
			)
			where T : DomainEntity
		{
			var response = new HandleManipulationErrorsResponse<T>();

			ThreadHelper.RunOnUIAndWait(() =>
			{
				var dayOfWeek = route.OriginTimeZoneStartTime.DayOfWeek;

				response = HandleManipulationErrors(entities, new List<ManipulationResult>() { result }, errorTitle, allowForce, true,
					(DayOfWeek?)dayOfWeek.ToCoreDayOfWeek(), null, route);
			});


			return response;
		}

		/// <summary>
		/// Handles generically any errors from manipulations. 
		/// If force is allowed, errors that allow failures can be suppressed by the user.
		/// Constraints encountered are reported within the Manipulation result as needed.
		/// </summary>
		private HandleManipulationErrorsResponse<T> HandleManipulationErrors<T>(
				List<T> entities,
				IEnumerable<ManipulationResult> results,
				string errorTitle,
				bool allowForce = false,
				bool showErrorDialog = true,
				DayOfWeek? dayOfWeek = null,
				int? week = null,
				Route destinationRoute = null
			)
			where T : DomainEntity
		{
			var response = new HandleManipulationErrorsResponse<T>();

			// Assume for now that all entities manipulated successfully
			response.SuccessfulEntities.AddRange(entities);

			// entityType picks which key on an error identifies its entity: the order key for
			// Order and RecurringOrder, the stop key for Stop, and the route key for Route.
			var entityType = typeof(T);
			var allErrors = new List<ManipulationResult.ManipulationError>();
			var routesWithStaleData = new List<Route>();

			if (entities != null && results != null)
			{
				Logger.LogInfo(string.Format("{0} entities affected by the manipulation. {1} results were returned.", entities.Count, results.Count()));
			}

			// Go through all results and see if any ManipulationErrors are errors we can automatically deal with 
			foreach (var result in results)
			{
				Logger.LogInfo(string.Format("Before SourceNotModified removal - Results.Error count={0}", result.Errors.Count()));

				// Remove SourceNotModified errors; they are not treated as real errors.
				result.Errors =
					result.Errors.Where(e => e.Reason.Status != ErrorCode.SourceNotModified).ToArray();

				Logger.LogInfo(string.Format("After SourceNotModified removal - Results.Error count={0}", result.Errors.Count()));

				// Match each remaining error to the entity it belongs to.
				if (result.Errors != null && result.Errors.Length > 0)
				{
					// An error is skipped when its entity type is not one of these four or its key
					// is missing (null, or not above zero for routes). A skipped error is not
					// counted or shown, and it does not mark any entity as failed.
					foreach (var error in result.Errors)
					{
						if (entityType == typeof(Order) && error.OrderEntityKey != null)
						{
							error.Entity = entities.Find(e => e.EntityKey == error.OrderEntityKey);
						}
						else if (entityType == typeof(RecurringOrder) && error.OrderEntityKey != null)
						{
							error.Entity = entities.Find(e => e.EntityKey == error.OrderEntityKey);
						}
						else if (entityType == typeof(Stop) && error.StopEntityKey != null)
						{
							error.Entity = entities.Find(e => e.EntityKey == error.StopEntityKey);
						}
						else if (entityType == typeof(Route) && error.RouteEntityKey > 0)
						{
							var route = entities.Find(e => e.EntityKey == error.RouteEntityKey) as Route;
							error.Entity = route;

							// The error reason is wrapped in a FaultException only so
							// IsStaleDataError can classify its status. A stale route is collected
							// and refreshed after the dialog or editor has been handled.
							var faultException = new FaultException<TransferErrorCode>(error.Reason);
							if (IsStaleDataError(faultException))
							{
								routesWithStaleData.Add(route);
							}
						}
						else
						{
							continue;
						}

						allErrors.Add(error);

						// The entity came from the T list, so the cast recovers it. Example:
						// entities A and B with two errors on A give SuccessfulEntities [B] and
						// FailedEntities [A], because the Contains check keeps A from being added
						// twice.
						response.SuccessfulEntities.Remove(error.Entity as T);

						if (!response.FailedEntities.Contains(error.Entity as T))
						{
							response.FailedEntities.Add(error.Entity as T);
						}

						Logger.LogInfo(string.Format("ManipulationError count={0} FailedEntities count={1}", allErrors.Count, response.FailedEntities.Count));
						Logger.LogDebug(string.Format("ManipulationError, Entity={0}, Reason={1}", error.Entity, error.Reason));
					}
				}

				// Constraints are only logged here; they do not mark any entity as failed.
				if (result.ConstraintsEncountered != RouteConstraintFlags.None)
				{
					Logger.LogInfo("The following Route Constraints were encountered: " + result.ConstraintsEncountered.ToString());
				}
			}

			if (allErrors.Count > 0)
			{
				// If any error has one of these statuses, the recurring-order editor takes over
				// for this call and the general error dialog is not shown, even for the other
				// errors.
				var recurringOrderManipulationErrorReasons = new List<ErrorCode>
				{
					ErrorCode.InvalidState,
					ErrorCode.DuplicatePositionsFound,
					ErrorCode.DateRange
				};

				var recurringOrderManipulationErrors =
					allErrors.Where(x => recurringOrderManipulationErrorReasons.Contains(x.Reason.Status));
				if (recurringOrderManipulationErrors.Any())
				{
					// Keyed by recurring order EntityKey, so when one order has several such
					// errors only the last one is kept; errors whose entity is not a
					// RecurringOrder are left out.
					var errors = new Dictionary<long, ManipulationResult.ManipulationError>();
					foreach (var error in recurringOrderManipulationErrors)
					{
						var recurringOrder = error.Entity as RecurringOrder;
						if (recurringOrder != null)
						{
							errors[recurringOrder.EntityKey] = error;
						}
					}

					var recurringOrderEditorView = Container.Resolve<IRecurringOrderServicePatternSetEditorView>();
					recurringOrderEditorView.Populate(errors, dayOfWeek, week, destinationRoute);

					// ForceManipulation is not set on this path, so it stays false in the
					// response.
					ThreadHelper.RunOnUI(() => RegionTool.AddView(recurringOrderEditorView));
				}
				else
				{
					//HandleManipulationErrors is being called from many different locations.  Store off if forcing the manipulation is allowed for this call
					//and then apply that info back via the ManipulationErrorMessage to allow the user to retry with or without "save with errors"
					bool containsSuppressableError = allErrors.Any(e => e.Reason.Status == ErrorCode.AllowedFailures);
                    // The ignore-errors option is offered only when the caller allows forcing and
                    // at least one error has status AllowedFailures.
                    bool allowIgnoreErrorsOption = (allowForce && containsSuppressableError);

					if (showErrorDialog)
					{						
						var messageResult = UserMessageService.ShowManipulationErrorMessage(allErrors, errorTitle, response.SuccessfulEntities.Cast<DomainEntity>().ToList(), response.FailedEntities.Cast<DomainEntity>().ToList(), allowIgnoreErrorsOption);
						// ForceManipulation becomes true only if the user picks Force; with
						// showErrorDialog false it stays false.
						response.ForceManipulation = (messageResult == ManipulationErrorMessageResults.Force);
					}
				}

				// Stale routes are refreshed on either path. Each collected route's error is also
				// added to allErrors, so this block is always reached whenever a route was
				// collected.
				if (routesWithStaleData.Any())
				{
					RefreshRoutes(routesWithStaleData);
				}
			}

			return response;
		}
		/// <summary>
		/// Determines if the exception was a stale data error (HasChanged exception).
		/// </summary>
		protected bool IsStaleDataError(Exception e)
		{
			// Only a FaultException<TransferErrorCode> can count as stale, so any other exception
			// type returns false. StaleObjectState, HasChanged and CarrierPatternSetSplit are the
			// stale statuses.
			var faultException = e as FaultException<TransferErrorCode>;
			if (faultException == null)
				return false;

			var status = faultException.Detail.Status;
			switch (status)
			{
				case ErrorCode.StaleObjectState:
				case ErrorCode.HasChanged:
					return true;
			}

			return status == ErrorCode.CarrierPatternSetSplit;
		}
		/// <summary>
		/// Gets the header needed to log into the server.
		/// </summary>
		protected SessionHeader GetSessionHeader()
		{
			// UserSession is resolved from the container on each call, so the header carries the
			// current session Guid.
			return new SessionHeader { SessionGuid = Container.Resolve<UserSession>().Guid };
		}
		/// <summary>
		/// Takes a collection of routes and refreshes those routes.
		/// </summary>
		private void RefreshRoutes(List<Route> routes)
		{
			// The refresh service takes entity keys, not the route objects.
			var keys = routes.Select(c => c.EntityKey).ToList();
			RouteRefreshDataService.Refresh(keys);
		}

        /// <summary>
        /// Publishes retrieved entities if there are any.
        /// </summary>
        protected void PublishRetrievedEntities(ManipulationResult result)
        {
            // Does nothing when Routes is null or empty, so no empty update event is published.
            if ((result.Routes != null) && (result.Routes.Any()))
            {
                PublishRetrievedRoutes(result.Routes.ToList());
            }
        }

        /// <summary>
        /// Publishes the specified collection of routes.
        /// </summary>
        private void PublishRetrievedRoutes(List<Route> routes)
        {
            foreach (var route in routes)
            {
                // Each route goes through PopulateParentReferences, and with the save-on-demand
                // permission its cached route path is removed, before any subscriber receives the
                // event.
                Route.PopulateParentReferences(route);

                // Clear RoutePaths in cache if needed
                if (UserPermissions.HasSaveOnDemand)
                {
                    Container.Resolve<RoutePathService>().RemoveRoutePathFromCache(route);
                }
            }

            // A single event carries all the routes and is raised through PublishOnUI.
            EventAggregator.GetEvent<EntitiesUpdatedEvent<Route>>().PublishOnUI(routes.ToList());
        }

		/// <summary>
		/// Both lists are created in the constructor and have private setters, so they are never
		/// null and callers change only their contents.
		/// </summary>
		protected class HandleManipulationErrorsResponse<T>
        {
			public HandleManipulationErrorsResponse()
			{
				FailedEntities = new List<T>();
				SuccessfulEntities = new List<T>();
			}
			public List<T> FailedEntities { get; private set; }
			public List<T> SuccessfulEntities { get; private set; }
			public bool ForceManipulation { get; set; }
		}
	}
}
