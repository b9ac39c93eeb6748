/*
 * Retrieves and deletes unassigned order groups, narrowing retrievals to a map viewport when
 * spatial querying is on. Both retrieve overrides call ModifyExpression first. It either refreshes
 * the viewport of an existing SpatialWithinExpression inside a top-level AND, or wraps the
 * caller's expression in a new AND with a viewport filter, then refuses the query when the
 * expression tree is deeper than 20. After the base retrieval, groups with no order headers are
 * dropped. Delete sends all group instances to the routing service in one request and publishes a
 * delete event only when that call succeeds.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;

    public class UnassignedOrderGroupDataService
        : EntityDataService<UnassignedOrderGroup>, ISpatialDataService
    {
        /// <summary>
        /// Bounds both recursive walks; GetMaxExpressionDepth stops counting at it and
        /// SimplifyExpressionNesting throws on reaching it.
        /// </summary>
        private const int MaximumRecursionDepth = 200;

        public UnassignedOrderGroupDataService(IEventAggregator eventAggregator,
            IQueryService queryService, SingleRegionContext regionContext,
            IUnityContainer container, IUserMessageService userMessageService,
            ICustomLogger logger)
            : base(eventAggregator, queryService, regionContext, container, userMessageService, logger)
        {
        }

        /// <summary>
        /// Returns false when the query should be skipped; callers then return an empty result
        /// without calling the base retrieval.
        /// </summary>
        private bool ModifyExpression(ref RetrievalOptions options)
        {
            var isAndExpression = options.Expression as AndExpression;
            // Only the direct children of a top-level AND are searched; a spatial filter nested
            // deeper is not found, and the expression is wrapped in the else branch.
            if (isAndExpression != null && isAndExpression.Expressions.Any(e => e is SpatialWithinExpression))
            {
                var spatialWithinExpression = isAndExpression.Expressions.FirstOrDefault(
                    e => e is SpatialWithinExpression) as SpatialWithinExpression;
                if (spatialWithinExpression != null)
                {
                    // Only the first spatial filter is updated, with a new Viewport built from
                    // SpatialViewport, and IsValid is not checked on this path.
                    spatialWithinExpression.Value = new Fenrario.Apex.Client.Common.Core.Models.Viewport(this.SpatialViewport);
                }
            }
            else
            {
                // Wrapping adds one level of depth, e.g. a single leaf expression has depth 1 and
                // the new AND around it gives depth 2.
                var simpleExpressions = new List<SimpleExpressionBase>();
                if (options.Expression != null)
                {
                    simpleExpressions.Add(options.Expression);
                }

                if (this.PerformSpatialQuery)
                {
                    // An invalid viewport adds no spatial filter, leaving the AND holding just the
                    // original expression, or nothing when that was null.
                    if (this.SpatialViewport.IsValid)
                    {
                        simpleExpressions.Add(new SpatialWithinExpression
                        {
                            PropertyName = "Coordinate",
                            Value = new Fenrario.Apex.Client.Common.Core.Models.Viewport(this.SpatialViewport),
                        });
                    }
                }
                // Assigned on options, which is passed by ref, so the caller's options carry the
                // wrapped expression into the base retrieval.
                options.Expression = new AndExpression() { Expressions = simpleExpressions.ToArray() };
            }

            try
            {
                // The catch turns any exception from the depth walk into a logged error and a
                // skipped query.
                var depth = this.GetMaxExpressionDepth(options.Expression);
                Logger.LogInfo(string.Format("UnassignedOrderGroup spatial retrieval expression has depth {0}.", depth));
                // Twenty is far below MaximumRecursionDepth, so a depth capped at 200 is also
                // rejected here.
                if (depth > 20)
                {
                    Logger.LogWarning(string.Format("Depth of {0} has exceeded limit. Skipping UnassignedOrderGroup retrieve.", depth));
                    return false;
                }
            }
            catch (Exception e)
            {
                Logger.LogError(e.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rewrites an AND tree in place: a child AND whose single element is itself an AND is
        /// replaced by that inner AND, and other child ANDs are walked recursively; a non-AND
        /// argument returns null.
        /// </summary>
        private AndExpression SimplifyExpressionNesting(SimpleExpressionBase topLevelExpression, int depth = 0)
        {
            if (depth >= MaximumRecursionDepth)
            {
                throw new Exception("Max Recursion Depth Exceeded in SimplifyExpressionNesting.");
            }

            depth++;

            var isAndExpression = topLevelExpression as AndExpression;
            if (isAndExpression != null)
            {
                for (int i = 0; i < isAndExpression.Expressions.Length; i++)
                {
                    var isNestedAndExpression = isAndExpression.Expressions[i] as AndExpression;
                    if (isNestedAndExpression != null)
                    {
                        if (isNestedAndExpression.Expressions.Length == 1)
                        {
                            var isDuplicatedNestedAndExpression = isNestedAndExpression.Expressions.First() as AndExpression;
                            if (isDuplicatedNestedAndExpression != null)
                            {
                                Logger.LogInfo(string.Format("Removing uneccessary nested AND expression for UnassignedOrderGroup Query Expression at depth {0}.", depth));
                                isAndExpression.Expressions[i] = isDuplicatedNestedAndExpression;
                                // The promoted inner AND is not walked further on this pass.
                                continue;
                            }
                        }

                        // Attempt to simplify nested and expressions.
                        isAndExpression.Expressions[i] = this.SimplifyExpressionNesting(
                            isAndExpression.Expressions[i], depth);
                    }
                }
            }

            return isAndExpression;
        }

        /// <summary>
        /// Each node, leaf or null, adds one to the depth it is given, and an AND or OR returns the
        /// largest depth among its children; e.g. AND(leaf, OR(leaf)) gives 1 for the AND, 2 for
        /// the first leaf, 2 for the OR and 3 for its leaf, so 3.
        /// </summary>
        private int GetMaxExpressionDepth(SimpleExpressionBase expression, int depth = 0)
        {
            // Returns the input unchanged at the cap, so results never exceed 200.
            if (depth >= MaximumRecursionDepth)
            {
                // We dont want to get too deep.
                return depth;
            }

            depth++;
            // Every child starts from this node's level, while depth rises to the deepest child
            // result.
            var currentLevel = depth;

            if (expression != null)
            {
                if (expression is AndExpression andExpression)
                {
                    foreach (var subExpression in andExpression.Expressions)
                    {
                        var nestedDepth = this.GetMaxExpressionDepth(subExpression, currentLevel);
                        if (nestedDepth > depth)
                        {
                            depth = nestedDepth;
                        }
                    }
                }
                else if (expression is OrExpression orExpression)
                {
                    foreach (var subExpression in orExpression.Expressions)
                    {
                        var nestedDepth = this.GetMaxExpressionDepth(subExpression, currentLevel);
                        if (nestedDepth > depth)
                        {
                            depth = nestedDepth;
                        }
                    }
                }
            }

            return depth;
        }

        /// <summary>
        /// Collapses one level only: an AND with exactly one element that is itself an AND is
        /// replaced by that element.
        /// </summary>
        private AndExpression ReduceAndExpressionNesting(AndExpression andExpression)
        {
            if (andExpression.Expressions.Length == 1)
            {
                var isNestedAndExpression = andExpression.Expressions.First() as AndExpression;
                if (isNestedAndExpression != null)
                {
                    Logger.LogInfo("Removing uneccessary nested AND expression for UnassignedOrderGroup Query Expression.");
                    return isNestedAndExpression;
                }
            }

            return andExpression;
        }

        /// <summary>
        /// With spatial querying off, options pass to the base untouched; either way, groups
        /// without any order header are removed from the list, and a null base result stays null.
        /// </summary>
        public override List<UnassignedOrderGroup> Retrieve(RetrievalOptions options, Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.RetrievalInformation info = null)
        {
            if (this.PerformSpatialQuery)
            {
                if (!this.ModifyExpression(ref options))
                {
                    return new List<UnassignedOrderGroup>();
                }
            }

            var results = base.Retrieve(options, info);
            results?.RemoveAll(u => !u.OrderHeaders.Any());
            return results;
        }

        public override RetrievalResults RetrieveResults(RetrievalOptions options, Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.RetrievalInformation info = null)
        {
            if (this.PerformSpatialQuery)
            {
                if (!this.ModifyExpression(ref options))
                {
                    // An empty array rather than null, so callers reading Items get zero entries.
                    return new RetrievalResults { Items = new DomainEntity[0] };
                }
            }

            var results = base.RetrieveResults(options, info);
            if (results?.Items != null)
            {
                var modified = results.Items.ToList();
                // Each item is cast to UnassignedOrderGroup, so the base result must hold only
                // that type here.
                modified.RemoveAll(u => !((UnassignedOrderGroup)u).OrderHeaders.Any());
                results.Items = modified.ToArray();
            }

            return results;
        }

        /// <summary>
        /// Deletes the whole list in one routing-service request; returns true only when the
        /// request completes without an exception.
        /// </summary>
        public override bool Delete(List<UnassignedOrderGroup> items)
        {
            using (Logger.CreateInfoScope(MethodBase.GetCurrentMethod().Name))
            {
                if (items != null)
                {
                    Logger.LogInfo(string.Format("Deleting {0} unassigneds.", items.Count));
                }

                // Group instances are copied in list order into an array sized to the list.
                var request =
                    new DeleteUnassignedOrderGroupsRequest
                    {
                        regionContext = this.RegionContext,
                        SessionHeader = this.GetSessionHeader(),
                        groupInstances = new DomainInstance[items.Count]
                    };

                for (var i = 0; i < items.Count; i++)
                {
                    request.groupInstances[i] = items[i].DomainInstance;
                }

                var service = Container.Resolve<IRoutingService>();

                try
                {
                    // The wait service and the info scope are disposed when the call returns,
                    // before the delete event is published.
                    using (new ApplicationWaitService())
                    using (Logger.CreateInfoScope("RoutingService.DeleteUnassignedOrderGroups"))
                    {
                        service.DeleteUnassignedOrderGroups(request);
                    }

                    // The same list is passed as both event arguments; subscribers hear of the
                    // delete only after the service call succeeded.
                    this.PublishEvent(ActionType.Delete, items, items);
                    return true;
                }
                catch (Exception ex)
                {
                    // On failure the exception is handled here, no event is published and false is
                    // returned.
                    ServiceTool.HandleServerException(
                        ex, "RoutingService.DeleteUnassignedOrderGroups", ActionType.Delete.GetActionErrorTitle(), Logger);
                }

                return false;
            }
        }

        /// <summary>
        /// Checked by both retrieve overrides; when false, no spatial filter is added or refreshed
        /// and no depth check is made.
        /// </summary>
        public bool PerformSpatialQuery { get; set; }

        /// <summary>
        /// Passed to a new Viewport constructor each time a spatial filter is built or refreshed.
        /// </summary>
        public Fenrario.Base.Spatial.Viewport SpatialViewport { get; set; }
    }
}
