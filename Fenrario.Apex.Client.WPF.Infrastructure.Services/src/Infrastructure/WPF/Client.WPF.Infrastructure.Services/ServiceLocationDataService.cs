/*
 * Extends the generic location data service for service locations. Every retrieval is narrowed by
 * filters built from this class's flags and viewport, and update notifications are widened to
 * listeners of the base Location type. RetrieveResults rewrites the query through ModifyExpression
 * and then delegates to the base. On updates, PublishEvent raises two Location-typed events before
 * the base events. Callers set the filter flags and SpatialViewport before retrieving, because
 * they are read on each call.
 */
using System.Collections.Generic;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class ServiceLocationDataService : LocationDataService<ServiceLocation>, IServiceLocationDataService, ISpatialDataService
    {
        public ServiceLocationDataService(IEventAggregator eventAggregator, IQueryService queryService, SingleRegionContext regionContext, IUnityContainer container, IUserMessageService userMessageService, ICustomLogger logger) : base(eventAggregator, queryService, regionContext, container, userMessageService, logger)
        {
            ReinitializeCacheAfterNonCacheableItemUpdate = true;
        }

        protected override void PublishEvent(ActionType action, List<ServiceLocation> itemsToSave, List<ServiceLocation> savedItems)
        {
            if (action == ActionType.Update)
            {
                // The events are typed for Location, and a List<ServiceLocation> cannot be passed
                // as a List<Location>, so both sets are copied into new lists.
                var itemsBefore = new List<Location>();
                itemsBefore.AddRange(itemsToSave);

                var itemsAfter = new List<Location>();
                itemsAfter.AddRange(savedItems);

                EventAggregator.GetEvent<EntitiesUpdatedEvent<Location>>().Publish(itemsAfter);

                // The items submitted for saving go in as the "before" set and the items the save
                // returned go in as the "after" set.
                EventAggregator.GetEvent<EntitiesUpdatedEventEx<EntitiesUpdatedEventExPayload<Location>>>().Publish(new EntitiesUpdatedEventExPayload<Location>(itemsBefore, itemsAfter));
            }
            base.PublishEvent(action, itemsToSave, savedItems);
        }

        /// <summary>
        /// The caller's expression, if any, is ANDed with the optional filters. With no expression
        /// and no flags set, the result is an AndExpression with zero operands.
        /// </summary>
        private void ModifyExpression(ref RetrievalOptions options)
        {
            var expressions = new List<SimpleExpressionBase>();

            if (options.Expression != null)
                expressions.Add(options.Expression);

            if (RetrieveUnroutedLocationsOnly)
                expressions.Add(new EqualToExpression { PropertyName = "IsAssignedToRouteTemplate", Value = false });

            if (PerformSpatialQuery)
            {
                var viewport = SpatialViewport;
                // An invalid viewport drops the spatial filter without an error, and the query
                // still runs.
                if (viewport.IsValid)
                    expressions.Add(new SpatialWithinExpression { PropertyName = "Coordinate", Value = new Fenrario.Apex.Client.Common.Core.Models.Viewport(viewport) });
            }

            options.Expression = new AndExpression { Expressions = expressions.ToArray() };
        }

        public override RetrievalResults RetrieveResults(RetrievalOptions options, RetrievalInformation info = null)
        {
            ModifyExpression(ref options);

            return base.RetrieveResults(options, info);
        }

        public bool AssignZone(List<ServiceLocation> serviceLocations, string zone)
        {
            // The zone is set on the in-memory objects before saving, so they keep the new zone
            // even when the save fails.
            serviceLocations.ForEach(location => location.Zone = zone);
            var options = new ServiceLocationPropertyOptions { Zone = true };
            // Returns true only when Save returns exactly as many items as were passed in.
            return Save(serviceLocations, options).Count == serviceLocations.Count;
        }

        // IServiceLocationDataService
        public bool RetrieveUnroutedLocationsOnly { get; set; }

        // ISpatialDataService
        public bool PerformSpatialQuery { get; set; }

        /// <summary>
        /// This value is read only when PerformSpatialQuery is true.
        /// </summary>
        public Fenrario.Base.Spatial.Viewport SpatialViewport { get; set; }
    }
}
