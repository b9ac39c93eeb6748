/*
 * Retrieves, picks and auto-creates routing sessions for the current region and depot. Every
 * Retrieve and RetrieveResults call made through this class gets a StartDate-descending order when
 * it has none, plus a filter on IsDeleted = false. The two GetInitial methods build a date filter
 * from the routing date, then choose one session from the results. If nothing matches, they fall
 * back to the single newest session. When the depot context changes, OnDepotContextChanged keeps
 * the current session, or selects or creates one and passes it to the routing session context
 * service. AutoCreateSession wraps the server call, sends faults to an optional handler first, and
 * returns null on any failure.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Base.SystemExtensions;
using Fenrario.Base.Temporal;
using BasicServices = Fenrario.Apex.Client.WPF.Infrastructure.Core.Models.DepotContext;
namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class RoutingSessionDataService : EntityDataService<DailyRoutingSession>, IRoutingSessionDataService
    {
        public RoutingSessionDataService(IEventAggregator eventAggregator, IQueryService queryService,
            SingleRegionContext regionContext, IUnityContainer container, IUserMessageService userMessageService, ICustomLogger logger)
            : base(eventAggregator, queryService, regionContext, container, userMessageService, logger)
        {
        }

        /// <summary>
        /// Replaces Order with a single StartDate-descending sort, so the newest sessions come
        /// first and index 0 is the latest start date.
        /// </summary>
        private void SetDefaultSortingDetails(ref RetrievalOptions options)
        {
            options.Order = new[] { new SortingDetail { Property = "StartDate", Direction = SortingDetail.OrderType.Descending } };
        }

        public override List<DailyRoutingSession> Retrieve(RetrievalOptions options,
            RetrievalInformation info = null)
        {
            // The default order is applied only when the caller gave none; an empty Order array
            // counts as none, and any ordering the caller supplied is kept as is.
            if (options.Order == null || !options.Order.Any())
            {
                SetDefaultSortingDetails(ref options);
            }

            // The IsDeleted filter is added on every retrieval, so none of the query-building
            // methods below need to exclude deleted sessions themselves.
            AddIsDeletedExpression(ref options);
            return base.Retrieve(options, info);
        }

        /// <summary>
        /// Paged variant of Retrieve: it applies the same default order and deleted-session filter
        /// before delegating.
        /// </summary>
        public override RetrievalResults RetrieveResults(RetrievalOptions options, RetrievalInformation info = null)
        {
            if (options.Order == null || !options.Order.Any())
            {
                SetDefaultSortingDetails(ref options);
            }

            AddIsDeletedExpression(ref options);
            return base.RetrieveResults(options, info);
        }

        /// <summary>
        /// Forwards the list and options unchanged to the base Save.
        /// </summary>
        public List<DailyRoutingSession> Save(List<DailyRoutingSession> items, PropertyOptions savePropertyOptions = null)
        {
            return base.Save(items, savePropertyOptions);
        }

        /// <summary>
        /// Determines which session to display to the user when opening the screen.
        /// </summary>
        /// <remarks>
        /// Looks at the sessions of the routing date (only daily sessions when the user has rolling horizon routing).
        /// Without a current depot, a session that has no assigned depot is preferred, otherwise the first session is used.
        /// When there is no session for the routing date, the latest session for the region is used.
        /// </remarks>
        public DailyRoutingSession GetInitialDailyRoutingSession()
        {
            // The routing date is today. When the region routes for the next business week, it is
            // instead the date that FindNextDate returns from the region's business-week flags,
            // starting from today.
            DateTime routingDate = DateTime.Today;
            if (SingleRegionContext.CurrentRoutingSessionDay == Region.RoutingSessionDay.NextBusinessWeek)
            {
                routingDate = (DateTime)SingleRegionContext.CurrentBusinessWeek.ToBaseDayOfWeekFlags().
                  FindNextDate(new Date(routingDate));
            }

            // Matches sessions whose StartDate falls on the routing date, with CompareByDate set
            // so only the date part is compared.
            var currentDateExpression = new EqualToExpression
            {
                CompareByDate = true,
                Left = new PropertyExpression { Name = ObjectExtensions.GetProperty<DailyRoutingSession, string>(null, x => x.StartDate).Name },
                Right = new ValueExpression { Value = routingDate }
            };

            // Same date match as above, plus IsRollingSession = false. It is used only for users
            // with rolling horizon routing, so rolling sessions that start on the routing date are
            // left out.
            var dailySessionExpression = new AndExpression
            {
                Expressions = new SimpleExpressionBase[]
                {
                    new EqualToExpression
                    {
                        CompareByDate = true,
                        Left = new PropertyExpression { Name = ObjectExtensions.GetProperty<DailyRoutingSession, string>(null, x => x.StartDate).Name },
                        Right = new ValueExpression { Value = routingDate }
                    },
                    new EqualToExpression
                    {
                        Left = new PropertyExpression { Name = ObjectExtensions.GetProperty<DailyRoutingSession, bool>(null, x => x.IsRollingSession).Name },
                        Right = new ValueExpression { Value = false }
                    },
                        
                }
            };

            // Unpaged, so every matching session comes back. No Order is set, so Retrieve sorts by
            // StartDate descending and also adds the deleted-session filter.
            var options = new RetrievalOptions
            {
                PropertyInclusionMode = PropertyInclusionMode.Blacklist,
                Paged = false,
                ReturnTotalItems = true,
                Type = typeof(DailyRoutingSession).Name,
                Expression = currentDateExpression
            };

            if (UserPermissions.HasRollingHorizonRouting)
            {
                options.Expression = dailySessionExpression;
            }

            var sessions = Retrieve(options);

            DailyRoutingSession toReturn = null;
            // A null or empty result falls through to the newest session of any date.
            if (sessions != null && sessions.Count > 0)
            {
                // A session with no depot is preferred only when no depot is selected. For
                // example, with results [A in depot 5, B with no depot] and no current depot, B is
                // chosen. With a depot selected, A is chosen as the first result.
                if (!BasicServices.Current.DepotEntityKey.HasValue)
                {
                    foreach (var session in sessions)
                    {
                        if (!session.DepotEntityKey.HasValue)
                        {
                            toReturn = session;
                            break;
                        }
                    }
                }

                if (toReturn == null)
                {
                    toReturn = sessions[0];
                }
            }
            else
            {
                // Called with retrieveRollingSessions left false, so under rolling horizon routing
                // only non-rolling sessions are considered.
                toReturn = GetLatestRoutingSession();
            }

            return toReturn;
        }

          /// <summary>
        /// Determines which rolling session to display to the user when opening the screen.
        /// </summary>
        /// <remarks>
        /// Looks at rolling sessions that start on or after the routing date. Without a current depot, a session that
        /// has no assigned depot is preferred, otherwise the first session is used; failing that, the latest rolling session.
        /// </remarks>
        public DailyRoutingSession GetInitialRollingRoutingSession()
        {
          // The routing date is worked out the same way as for daily sessions.
          DateTime routingDate = DateTime.Today;
          if (SingleRegionContext.CurrentRoutingSessionDay == Region.RoutingSessionDay.NextBusinessWeek)
          {
            routingDate = (DateTime)SingleRegionContext.CurrentBusinessWeek.ToBaseDayOfWeekFlags().
              FindNextDate(new Date(routingDate));
          }

          // Matches rolling sessions that start on or after the routing date. Unlike the daily
          // method, this filter is not gated on the rolling horizon permission.
          var rollingSessionExpression = new AndExpression 
          { 
            Expressions = new SimpleExpressionBase[] 
            {
              new GreaterThanOrEqualToExpression
              {
                CompareByDate = true,
                Left = new PropertyExpression { Name = ObjectExtensions.GetProperty<DailyRoutingSession, string>(null, x => x.StartDate).Name },
                Right = new ValueExpression { Value = routingDate }
              },
              new EqualToExpression
              {
                Left = new PropertyExpression { Name = ObjectExtensions.GetProperty<DailyRoutingSession, bool>(null, x => x.IsRollingSession).Name },
                Right = new ValueExpression { Value = true }
              }
            }
          };

          var options = new RetrievalOptions
          {
            PropertyInclusionMode = PropertyInclusionMode.Blacklist,
            Paged = false,
            ReturnTotalItems = true,
            Type = typeof(DailyRoutingSession).Name,
            Expression = rollingSessionExpression
          };

          // Results are sorted by StartDate descending, so sessions[0] below is the matching
          // rolling session with the latest start date.
          var sessions = Retrieve(options);

          DailyRoutingSession toReturn = null;
          if (sessions != null && sessions.Count > 0)
          {
            if (!BasicServices.Current.DepotEntityKey.HasValue)
            {
              foreach (var session in sessions)
              {
                if (!session.DepotEntityKey.HasValue)
                {
                  toReturn = session;
                  break;
                }
              }
            }

            if (toReturn == null)
            {
              toReturn = sessions[0];
            }
          }
          else
          {
            // The rolling-only filter in GetLatestRoutingSession applies only when the user has
            // rolling horizon routing. Without it, the newest session of either kind is returned.
            toReturn = GetLatestRoutingSession(true);
          }

          return toReturn;
        }

        /// <summary>
        /// Asks the routing service to create a session for the given date, depot and description.
        /// The date's time part is dropped before server formatting. The service's result is
        /// returned, or null after any exception.
        /// </summary>
        public RoutingSession AutoCreateSession(DateTime sessionDate, string additionalDescription, long? depotEntityKey, SingleRegionContext regionContextOverride = null, Func<FaultException<TransferErrorCode>, bool> faultHandler = null)
        {
            var request = new AutoCreateRoutingSessionAdvancedRequest
            {
                date = sessionDate.Date.ToServerFormat(),
                additionalDescription = additionalDescription,
                depotEntityKey = depotEntityKey,
                SessionHeader = GetSessionHeader(),
                regionContext = regionContextOverride ?? RegionContext
            };

            try
            {
                // The info scope wraps only the service call, so it closes before any exception
                // handling runs.
                using (Logger.CreateInfoScope("IRoutingService.AutoCreateRoutingSessionAdvanced"))
                {
                    return RoutingService.AutoCreateRoutingSessionAdvanced(request).AutoCreateRoutingSessionAdvancedResult;
                }
            }
            catch (FaultException<TransferErrorCode> expApex)
            {
                // Only typed TransferErrorCode faults reach the caller's handler. Returning true
                // suppresses the standard error handling; returning false, or having no handler,
                // leads to HandleServerException.
                var faultHandled = false;
                if (faultHandler != null)
                {
                    faultHandled = faultHandler.Invoke(expApex);
                }

                if (!faultHandled)
                {
                    expApex.HandleServerException("RoutingService.AutoCreateRoutingSessionAdvanced", ProjectResources.CreateRoutesErrorTitle, Logger);
                }
            }
            catch (Exception ex)
            {
                // Any other exception skips the fault handler and goes straight to the standard
                // error handling under the same title.
                ex.HandleServerException("RoutingService.AutoCreateRoutingSessionAdvanced", ProjectResources.CreateRoutesErrorTitle, Logger);
            }

            // Reached only after an exception has been handled.
            return null;
        }

        /// <summary>
        /// Returns every non-deleted session, rolling or daily, that starts today or later, newest
        /// first. It uses DateTime.Today directly, regardless of the region's business-week
        /// setting.
        /// </summary>
        public List<DailyRoutingSession> GetActiveRoutingSessions()
        {
            var todayExpression = new GreaterThanOrEqualToExpression
            {
                CompareByDate = true,
                Left = new PropertyExpression { Name = ObjectExtensions.GetProperty<DailyRoutingSession, string>(null, x => x.StartDate).Name },
                Right = new ValueExpression { Value = DateTime.Today }
            };

            var options = new RetrievalOptions
            {
                PropertyInclusionMode = PropertyInclusionMode.Blacklist,
                Paged = false,
                ReturnTotalItems = true,
                Type = typeof(DailyRoutingSession).Name,
                Expression = todayExpression
            };

            return Retrieve(options);
        }

        protected override void OnDepotContextChanged(bool regionChanged)
        {
            // The base handling runs first, before this class reads the depot and session context.
            base.OnDepotContextChanged(regionChanged);

            var depotEntityKey = BasicServices.Current.DepotEntityKey;
            var currentSession = Core.Models.RoutingSessionContext.Current.Session;

            //If there's a current session we're already in, we don't need to change anything
            if (!depotEntityKey.HasValue && currentSession != null && !regionChanged)
            {
                return;
            }

            // With no current session, an existing session for the routing date is preferred over
            // creating one. ChangeSession is skipped when both attempts return null.
            if (currentSession == null)
            {
                currentSession = GetInitialDailyRoutingSession() ?? CreateNewCurrentRoutingSession();
                if (currentSession != null)
                {
                    Container.Resolve<IRoutingSessionContextService>().ChangeSession(currentSession);
                }

                return;
            }

            // The session is kept when it already belongs to the newly selected depot. A session
            // with no depot, once a depot is selected, falls through to reselection.
            if (currentSession.DepotEntityKey.HasValue && depotEntityKey.HasValue &&
                 currentSession.DepotEntityKey == depotEntityKey.Value)
            {
                //Don't need to change if we're already in a session for this depot
                return;
            }

            // Reached when the selected depot differs from the session's depot, or when no depot
            // is selected but the region changed. In both cases the choice is made again from the
            // routing date.
            currentSession = GetInitialDailyRoutingSession() ?? CreateNewCurrentRoutingSession();
            Container.Resolve<IRoutingSessionContextService>().ChangeSession(currentSession);
        }

        /// <summary>
        /// Requests a single page of one item, sorted by StartDate descending, so at most the
        /// newest non-deleted session is returned.
        /// </summary>
        private DailyRoutingSession GetLatestRoutingSession(bool retrieveRollingSessions = false)
        {
            var options = new RetrievalOptions
            {
                PageSize = 1,
                PropertyInclusionMode = PropertyInclusionMode.Blacklist,
                Paged = true,
                ReturnTotalItems = true,
                Order = new[] { new SortingDetail { Direction = SortingDetail.OrderType.Descending, Property = "StartDate" } },
                Type = typeof(DailyRoutingSession).Name
            };
            // The IsRollingSession filter is applied only under rolling horizon routing. Otherwise
            // the flag is ignored and both kinds of session compete.
            if (UserPermissions.HasRollingHorizonRouting)
            {
                options.Expression = new EqualToExpression
                {
                    Left = new PropertyExpression { Name = ObjectExtensions.GetProperty<DailyRoutingSession, bool>(null, x => x.IsRollingSession).Name },
                    Right = new ValueExpression { Value = retrieveRollingSessions }
                };
            }
            var sessions = Retrieve(options);
            if (sessions != null && sessions.Count > 0)
            {
                return sessions[0];
            }
            return null;
        }

        /// <remarks>
        /// Creates a session for today in the current depot, described by the depot's description or id.
        /// A missing permission to create the first session is shown to the user.
        /// </remarks>
        private DailyRoutingSession CreateNewCurrentRoutingSession()
        {
            // Creating a session needs a depot key for the request, so without a depot context,
            // depot or key nothing is created and null is returned.
            if (DepotContext == null || BasicServices.Current == null || BasicServices.Current.Depot == null || !BasicServices.Current.DepotEntityKey.HasValue)
            {
                return null;
            }

            var depotContext = BasicServices.Current;

            // The depot's description is used as the session description; when it is null or
            // empty, the depot id is used instead.
            var description = string.IsNullOrEmpty(depotContext.DepotDescription)
                ? depotContext.DepotId
                : depotContext.DepotDescription;

            // Consumes only the no-permission-to-create-first-session fault by showing its
            // message. Any other fault returns false, so AutoCreateSession falls back to its
            // standard error handling.
            Func<FaultException<TransferErrorCode>, bool> noPermissionHandler = fault =>
            {
                if (fault.Detail.Status == ErrorCode.RoutingNoPermissionToCreateFirstRoutingSessionError)
                {
                    Container.Resolve<IUserMessageService>().ShowErrorMessage(ProjectResources.NoPermissionToCreateFirstRoutingSessionError, ProjectResources.NoPermissionToCreateFirstRoutingSessionTitle);
                    return true;
                }

                return false;
            };

            // The session is created for today, regardless of the business-week setting. The
            // service is resolved from the container, and the `as` cast yields null if the created
            // session is not a DailyRoutingSession.
            return Container.Resolve<IRoutingSessionDataService>().AutoCreateSession(DateTime.Today, description, depotContext.DepotEntityKey, faultHandler: noPermissionHandler) as DailyRoutingSession;
        }

        /// <summary>
        /// Adds an expression to the options to filter out deleted sessions.
        /// </summary>
        /// <remarks>
        /// Sessions are typically deleted asynchronously, this helps filter out sessions that have just been deleted.
        /// </remarks>
        private void AddIsDeletedExpression(ref RetrievalOptions options)
        {
            // Built with the PropertyName and Value shorthand, unlike the property and value
            // expressions used elsewhere in this class.
            var isDeletedExpression = new EqualToExpression
            {
                PropertyName = nameof(DailyRoutingSession.IsDeleted),
                Value = false
            };

            // An existing filter E becomes AND(E, IsDeleted = false), so the caller's conditions
            // still apply alongside the new one.
            if (options.Expression != null)
            {
                options.Expression = new AndExpression
                {
                    Expressions = new[]
                    {
                        options.Expression,
                        isDeletedExpression,
                    }
                };
            }
            else
            {
                options.Expression = isDeletedExpression;
            }
        }
    }
}
