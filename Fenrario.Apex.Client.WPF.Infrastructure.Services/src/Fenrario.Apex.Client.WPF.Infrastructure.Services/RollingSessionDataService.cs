/*
 * Presents daily routing sessions as rolling routing sessions by delegating every retrieve,
 * delete, undelete and save to an inner RoutingSessionDataService. Rolling items are turned into
 * daily sessions on the way in, and each daily result is wrapped in a new RollingRoutingSession on
 * the way out. The inner service is built from the same dependencies given to the base class.
 * Because of this, both services share the event aggregator, query service, region context and
 * logger. Null lists and null single entities pass through the conversions as null, not as empty
 * results.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class RollingSessionDataService : EntityDataService<RollingRoutingSession>
    {
        /// <summary>
        /// Does all the server work for this class; built in the constructor instead of being
        /// resolved from the container.
        /// </summary>
        private readonly RoutingSessionDataService _dailyRoutingSessionDataService;

        public RollingSessionDataService(
            IEventAggregator eventAggregator,
            IQueryService queryService,
            SingleRegionContext regionContext,
            IUnityContainer container,
            IUserMessageService userMessageService,
            ICustomLogger logger) :
            base(eventAggregator, queryService, regionContext, container, userMessageService, logger)
        {
            _dailyRoutingSessionDataService = new RoutingSessionDataService(eventAggregator, queryService, regionContext, container, userMessageService, logger);
        }

        /// <summary>
        /// Replaces Items on the inner service's result object, so paging and other fields of that
        /// object are returned unchanged.
        /// </summary>
        public override RetrievalResults RetrieveResults(RetrievalOptions options, RetrievalInformation info = null)
        {
            var retrievalResults = _dailyRoutingSessionDataService.RetrieveResults(options, info);
            retrievalResults.Items = ConvertToRollingRoutingSessions(retrievalResults.Items);
            return retrievalResults;
        }

        public override List<RollingRoutingSession> Retrieve(RetrievalOptions options, RetrievalInformation info = null)
        {
            var dailyRoutingSessions = _dailyRoutingSessionDataService.Retrieve(options, info);
            return ConvertToRollingRoutingSessions(dailyRoutingSessions);
        }

        public override List<RollingRoutingSession> MultiRetrieve(RetrievalOptions[] optionsCollection, RetrievalInformation info = null)
        {
            var dailyRoutingSessions = _dailyRoutingSessionDataService.MultiRetrieve(optionsCollection, info);
            return ConvertToRollingRoutingSessions(dailyRoutingSessions);
        }

        /// <summary>
        /// Keeps the grouping: the inner service's first group becomes the first list returned, and
        /// a null group becomes a null entry.
        /// </summary>
        public override List<List<RollingRoutingSession>> MultiRetrieveGrouped(RetrievalOptions[] optionsCollection)
        {
            var dailyRoutingSessions = _dailyRoutingSessionDataService.MultiRetrieveGrouped(optionsCollection);
            var rollingRoutingSessions = new List<List<RollingRoutingSession>>();
            foreach (List<DailyRoutingSession> l1 in dailyRoutingSessions)
            {
                rollingRoutingSessions.Add(ConvertToRollingRoutingSessions(l1));
            }
            return rollingRoutingSessions;
        }

        public override RollingRoutingSession RetrieveEntityByKey(long key, PropertyOptions propertyOptions = null, bool includeDeleted = false, RetrievalInformation info = null)
        {
            var dailyRoutingSession = _dailyRoutingSessionDataService.RetrieveEntityByKey(key, propertyOptions, includeDeleted, info);
            return ConvertToRollingRoutingSession(dailyRoutingSession);
        }

        public override bool Delete(List<RollingRoutingSession> items)
        {
            return _dailyRoutingSessionDataService.Delete(ConvertToDailyRoutingSessions(items));
        }

        public override bool Undelete(List<RollingRoutingSession> items)
        {
            return _dailyRoutingSessionDataService.Undelete(ConvertToDailyRoutingSessions(items));
        }

        /// <summary>
        /// Saves the converted sessions, then wraps the saved results so the caller sees the
        /// server's saved state, not its own input objects.
        /// </summary>
        protected override List<RollingRoutingSession> Save(List<RollingRoutingSession> items, PropertyOptions savePropertyOptions = null)
        {
            var dailyRoutingSessions = ConvertToDailyRoutingSessions(items);
            var savedDailyRoutingSessions = _dailyRoutingSessionDataService.Save(dailyRoutingSessions, savePropertyOptions);

            var rollingRoutingSessions = ConvertToRollingRoutingSessions(savedDailyRoutingSessions);

            // No event is published when nothing was saved or the saved list is null.
            if (rollingRoutingSessions.Any())
            {
                // Takes the action from the first item only, so a mixed batch is reported under
                // one action. For example, if the first item's Action is Update, Update is
                // published for the whole batch; an empty input list gives ActionType.None.
                var action = items.FirstOrDefault()?.Action ?? ActionType.None;
                PublishEvent(action, items, rollingRoutingSessions);
            }

            return rollingRoutingSessions;
        }

        private List<DailyRoutingSession> ConvertToDailyRoutingSessions(List<RollingRoutingSession> rollingRoutingSessionList)
        {
            if (rollingRoutingSessionList == null)
            {
                return null;
            }

            var dailyRoutingSessionList = new List<DailyRoutingSession>();

            // OfType drops null entries, so the daily list can be shorter than the input.
            foreach (var rollingRoutingSession in rollingRoutingSessionList.OfType<RollingRoutingSession>())
            {
                dailyRoutingSessionList.Add(rollingRoutingSession.ToDailyRoutingSession());
            }

            return dailyRoutingSessionList;
        }

        private List<RollingRoutingSession> ConvertToRollingRoutingSessions(List<DailyRoutingSession> dailyRoutingSessions)
        {
            if (dailyRoutingSessions == null)
            {
                return null;
            }

            var rollingRoutingSessionList = new List<RollingRoutingSession>();

            foreach (var dailyRoutingSession in dailyRoutingSessions)
            {
                // Each daily session, including a null entry, goes to the RollingRoutingSession
                // constructor as it is.
                rollingRoutingSessionList.Add(new RollingRoutingSession(dailyRoutingSession));
            }

            return rollingRoutingSessionList;
        }

        private DomainEntity[] ConvertToRollingRoutingSessions(DomainEntity[] dailyRoutingSessions)
        {
            if (dailyRoutingSessions == null)
            {
                return null;
            }

            var rollingRoutingSessionList = new List<DomainEntity>();

            // Unlike the list overload, entries that are not DailyRoutingSession, and null
            // entries, are dropped here. For example, an Items array of three entries with one
            // null yields an array of two.
            foreach (var dailyRoutingSession in dailyRoutingSessions.OfType<DailyRoutingSession>())
            {
                rollingRoutingSessionList.Add(new RollingRoutingSession(dailyRoutingSession));
            }

            return rollingRoutingSessionList.ToArray();
        }

        /// <summary>
        /// Used for single-key lookups, where a missing entity comes back from the inner service as
        /// null and stays null.
        /// </summary>
        private RollingRoutingSession ConvertToRollingRoutingSession(DailyRoutingSession dailyRoutingSession)
        {
            if (dailyRoutingSession == null)
            {
                return null;
            }

            return new RollingRoutingSession(dailyRoutingSession);
        }
    }
}
