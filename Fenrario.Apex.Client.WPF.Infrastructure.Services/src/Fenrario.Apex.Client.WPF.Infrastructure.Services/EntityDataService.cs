/*
 * Loads whole entity caches in one server round trip. RetrieveEntityCaches builds one unpaged,
 * key-ordered RetrievalOptions per requested type, narrows depot-context-aware types with the
 * current depot filter, and sends them all in a single MultiRetrieve request. Results come back by
 * position, so the i-th result list is cached for the i-th type. It gets there through the generic
 * SetCache, which is reached by reflection and stores the list in the container's IEntityCache<T>.
 * The injected container also supplies the session GUID for each request header.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.Common.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class EntityDataService : IEntityDataService, IDisposable
    {
        #region "Public"

        /// <summary>
        /// Shared by every instance because it is static; with a bounded capacity of 1000, Add
        /// blocks once 1000 items are held until one is taken out.
        /// </summary>
        public static readonly BlockingCollection<object> OpenRetrievalRequests = new BlockingCollection<object>(1000);

        public EntityDataService(IUnityContainer container, ICustomLogger logger, IQueryService queryService)
        {
            Container = container;
            QueryService = queryService;
            Logger = logger;
            Logger.SetLoggerName(GetType());
        }

        public void RetrieveEntityCaches(List<Type> entityTypes)
        {
            var retrievalOptionsList = new List<RetrievalOptions>();

            foreach (var entityType in entityTypes)
            {
                // One options object per type, sorted ascending on EntityKey and not paged, so the
                // whole set for that type arrives in one response.
                var retrievalOptions = new RetrievalOptions(new RetrievalOptions
                {
                    PropertyInclusionMode = PropertyInclusionMode.InclusionList,
                    Type = entityType.Name,
                    Paged = false,
                    Order = new[]
                    {
                        new SortingDetail
                        {
                            Direction = SortingDetail.OrderType.Ascending,
                            Property = "EntityKey"
                        }
                    }
                });

                if (typeof(IDepotContextAwareEntity).IsAssignableFrom(entityType))
                {
                    // An instance is created only so the depot context can build its filter from
                    // it. This needs a parameterless constructor on the entity type; otherwise
                    // Activator throws, and the exception leaves the method because this runs
                    // before the try block.
                    var depotContextAwareEntity = (IDepotContextAwareEntity) Activator.CreateInstance(entityType);
                    if (depotContextAwareEntity != null)
                    {
                        var depotContextExpression = DepotContext.Current
                            .GetDepotContextServerFilterExpression(depotContextAwareEntity);

                        if (depotContextExpression != null)
                        {
                            // When an expression is already present, the depot filter is combined
                            // with it under an AndExpression instead of replacing it, so both
                            // conditions must hold.
                            if (retrievalOptions.Expression != null)
                            {
                                retrievalOptions.Expression = new AndExpression
                                {
                                    Expressions = new SimpleExpressionBase[]
                                    {
                                        retrievalOptions.Expression,
                                        depotContextExpression
                                    }
                                };
                            }
                            else
                            {
                                retrievalOptions.Expression = depotContextExpression;
                            }
                        }
                    }
                }

                retrievalOptionsList.Add(retrievalOptions);
            }

            // All types travel in one request and the results are matched back to entityTypes by
            // index, so the options list must keep the same order as entityTypes.
            var request = new MultiRetrieveRequest(GetSessionHeader(), SingleRegionContext.Current,
                retrievalOptionsList.ToArray());

            MultiRetrieveResponse response = null;
            try
            {
                // get the data
                using (Logger.CreateDebugScope("RetrieveEntityCaches"))
                {
                    response = QueryService.MultiRetrieve(request);
                }

                // Caches are written only when the server returns exactly one result per requested
                // type; otherwise no cache is touched and no error is raised. For example, three
                // types and two results leave all three caches as they were.
                if (response.MultiRetrieveResult.Length == entityTypes.Count)
                {
                    for (var i = 0; i < entityTypes.Count; i++)
                    {
                        var entityType = entityTypes[i];
                        var entityResults = response.MultiRetrieveResult[i];

                        // Custom properties are filled in before the items are cached, so cache
                        // readers see them populated.
                        foreach (var domainEntity in entityResults.Items)
                            domainEntity.PopulateCustomProperties();

                        // SetCache is private and generic, so it is reached through reflection by
                        // its name, with entityType as T; renaming SetCache breaks this call at
                        // run time, not at compile time.
                        GenericsHelper.InvokeGenericMethod(typeof(EntityDataService), "SetCache", this, entityType, new object[]
                        {
                            new List<DomainEntity>(entityResults.Items)
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the retrieve or cache steps is passed to ServiceTool with the
                // retrieval action title and is not rethrown, so the caller gets no failure
                // signal.
                ServiceTool.HandleServerException(ex, "QueryService.MultiRetrieve", ProjectResources.ItemRetrievalAction,
                    Logger);
            }
        }

        public void Dispose()
        {
            OnDispose();
        }

        #endregion

        #region "Protected"

        protected IQueryService QueryService { get; set; }
        protected IUnityContainer Container { get; private set; }
        protected ICustomLogger Logger { get; private set; }

        /// <summary>
        /// Resolves UserSession from the container on every call, so the header carries the session
        /// GUID current at call time.
        /// </summary>
        protected SessionHeader GetSessionHeader()
        {
            return new SessionHeader
            {
                SessionGuid = Container.Resolve<UserSession>().Guid
            };
        }

        /// <summary>
        /// Empty hook for subclasses; Dispose only forwards here.
        /// </summary>
        protected virtual void OnDispose()
        {
        }

        #endregion

        #region "Private"

        private void SetCache<T>(List<DomainEntity> items) where T : DomainEntity
        {
            var cache = Container.Resolve<IEntityCache<T>>();
            // Replaces the whole cache list; Cast throws InvalidCastException if any item is not a
            // T.
            cache.Cache = items.Cast<T>().ToList();
        }

        #endregion
    }
}
