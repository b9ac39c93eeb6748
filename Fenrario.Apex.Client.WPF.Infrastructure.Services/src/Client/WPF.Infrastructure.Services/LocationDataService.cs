/*
 * Provides two client data services. The first is a location service. When its flag is set, it
 * narrows every retrieval to locations whose Coordinate lies within a viewport built from
 * Coordinate.Invalid, and then hands the query to the base entity service. The second runs
 * territory-optimization jobs. It sends optimize, cancel and dismiss requests to an
 * IRoutingService resolved from the Unity container, and each request carries a session header
 * built from the current UserSession. A successful optimize request starts base-class polling on
 * the returned job key, and an EntitiesUpdatedEvent subscription reacts to job updates.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using System;
using System.Collections.Generic;
using Fenrario.Base.Spatial;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class LocationDataService<T> : EntityDataService<T>, ILocationDataService
        where T : Location, new()
    {
        public LocationDataService(IEventAggregator eventAggregator, IQueryService queryService, SingleRegionContext regionContext, IUnityContainer container, IUserMessageService userMessageService, ICustomLogger logger)
            : base(eventAggregator, queryService, regionContext, container, userMessageService, logger)
        {
        }

        /// <summary>
        /// Rewrites the expression before delegating, so every retrieval through this service gets
        /// the geocoding filter while the flag is on.
        /// </summary>
        public override RetrievalResults RetrieveResults(RetrievalOptions options, RetrievalInformation info = null)
        {

            ModifyExpression(ref options);

            return base.RetrieveResults(options, info);
        }

        /// <summary>
        /// Read on each retrieval, so changing it affects later calls only.
        /// </summary>
        public bool RetrieveNotGeocodedLocationsOnly { get; set; }

        /// <summary>
        /// When the flag is off, options is left exactly as passed in.
        /// </summary>
        private void ModifyExpression(ref RetrievalOptions options)
        {
            if (!RetrieveNotGeocodedLocationsOnly)
                return;

            // Any existing expression is kept as the first operand, so the caller's filter and the
            // spatial filter must both match.
            var exp = new List<SimpleExpressionBase>();
            if (options.Expression != null)
            {
                exp.Add(options.Expression);
            }

            if (RetrieveNotGeocodedLocationsOnly)
            {
                // Matches on the "Coordinate" property against a viewport built from
                // Coordinate.Invalid and 0.01, wrapped in the models Viewport type.
                Fenrario.Base.Spatial.Viewport viewport = new Fenrario.Base.Spatial.Viewport(Fenrario.Base.Spatial.Coordinate.Invalid, 0.01);
                exp.Add(new SpatialWithinExpression() { PropertyName = "Coordinate", Value = new Fenrario.Apex.Client.Common.Core.Models.Viewport(viewport) });
            }

            // Always wraps the terms in an AndExpression, even when there is only the spatial term
            // because the caller had no expression.
            options.Expression = new AndExpression() { Expressions = exp.ToArray() };
        }

    }

    public class OptimizeTerritoriesService : JobPollingService<OptimizeTerritoriesJobInfo>, IOptimizeTerritoriesService
    {
        private readonly IUnityContainer _container;
        private readonly ICustomLogger _logger;
        private readonly IEventAggregator _eventAggregator;

        public OptimizeTerritoriesService(IUnityContainer container, IEntityDataService<OptimizeTerritoriesJobInfo> jobDataService, ICustomLogger logger, IEventAggregator eventAggregator) : base(jobDataService, eventAggregator, logger)
        {
            _container = container;
            _eventAggregator = eventAggregator;
            _logger = logger;

            // Names the logger after the runtime type, so subclasses log under their own name.
            _logger.SetLoggerName(GetType());

            // Subscribed once, for the service's lifetime, to updates of this job entity type.
            _eventAggregator.GetEvent<Fenrario.Apex.Client.WPF.Infrastructure.Core.Events.EntitiesUpdatedEvent<OptimizeTerritoriesJobInfo>>().Subscribe(HandleOptimizeTerritoriesJobInfoUpdated);
        }

        /// <summary>
        /// Returns the session header with SessionGuid set to the current user session
        /// </summary>
        protected SessionHeader GetSessionHeader()
        {
            // Resolves UserSession on every call, so each header carries the session that is
            // current at request time.
            var session = _container.Resolve<UserSession>();
            var header = new SessionHeader()
            {
                SessionGuid = session.Guid
            };
            return header;
        }

        private void HandleOptimizeTerritoriesJobInfoUpdated(List<OptimizeTerritoriesJobInfo> jobs)
        {
            // Fires when at least one updated job has left Created and Running. For example,
            // [Running, Completed] gives one match and fires; an empty list gives a count of 0 and
            // does nothing.
            if (jobs.FindAll(j => j.State != JobState.Created && j.State != JobState.Running).Count > 0)
            {
                FireOptimizeTerritoriesComplete();
            }
        }

        private void FireOptimizeTerritoriesComplete()
        {
        }


        public void CancelOptimizeTerritoriesJob(long jobEntityKey)
        {
            // Built outside the try, so a failure while resolving the session reaches the caller
            // instead of being logged.
            var request = new CancelJobRequest() { entityKey = jobEntityKey, SessionHeader = GetSessionHeader() };

            try
            {
                using (_logger.CreateInfoScope("IOptimizeTerritoriesService.CancelJob"))
                {
                    var dataService = _container.Resolve<IRoutingService>();
                    dataService.CancelJob(request);
                }
            }
            catch (Exception ex)
            {
                // Cancel failures are only logged and not rethrown, so the caller gets no
                // indication that the cancel failed.
                _logger.LogError("An error occurred while canceling an Optimize Territories Job: {0}", ex, false);
            }
        }

        public void DismissOptimizeTerritoriesJob(long jobEntityKey)
        {
            var request = new DismissJobRequest() { entityKey = jobEntityKey, SessionHeader = GetSessionHeader() };

            try
            {
                using (_logger.CreateInfoScope("IOptimizeTerritoriesService.DismissJob"))
                {
                    var dataService = _container.Resolve<IRoutingService>();
                    dataService.DismissJob(request);
                }
            }
            catch (Exception ex)
            {
                // Dismiss failures go to ServiceTool.HandleServerException with a user-facing
                // resource, unlike cancel, which only logs.
                Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools.ServiceTool.HandleServerException(ex, "OptimizeTerritoriesService.DismissJob", Resources.ProjectResources.DismissJobError, _logger, true);
            }
        }

        public long? OptimizeTerritories(OptimizeTerritoriesParameters parameters)
        {
            OptimizeTerritoriesResponse response = null;
            // The request is built before the try, so session or region-context failures escape
            // this method.
            var request = new OptimizeTerritoriesRequest(GetSessionHeader(), GetRegionContext(), parameters);

            try
            {
                using (_logger.CreateInfoScope("IOptimizeTerritoriesService.OptimizeTerritories"))
                {
                    _logger.LogDebug(string.Format("Optimize Territories requested for {0}.", parameters.TerritoryInstances));

                    var dataService = _container.Resolve<IRoutingService>();
                    response = dataService.OptimizeTerritories(request);

                    if(response != null)
                    {
                        // Polling starts only for a non-null response, using the returned job key.
                        StartPollingJob(response.OptimizeTerritoriesResult);
                        return response.OptimizeTerritoriesResult;
                    }

                    // A null response yields null, with no polling started.
                    return null;
                }
            }
            catch (Exception ex)
            {
                Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools.ServiceTool.HandleServerException(ex, "OptimizeTerritoriesService.OptimizeTerritories", Resources.ProjectResources.OptimizeTerritoriesError, _logger, true);
            }

            // Reached only after a handled exception, so null here also means no job was started.
            return null;
        }

    }

}
