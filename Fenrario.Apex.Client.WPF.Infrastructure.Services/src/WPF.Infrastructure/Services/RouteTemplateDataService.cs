/*
 * Loads, creates, updates and deletes route templates, and keeps route template sets and other
 * listeners in step with those changes. Reads run through the base entity service: Retrieve pulls
 * every page in turn, and each read path fills in parent references on the returned templates.
 * Writes go to the routing service with the region context and one session header built at
 * construction, and failures are reported through ServiceTool. After a successful write, the
 * service publishes events through the event aggregator, refreshes templates or updates their
 * template set. AddDetailIfNeeded asks subscribers which extra properties they need, then fetches
 * them with MultiRetrieve and swaps the richer templates into the caller's list.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class RouteTemplateDataService : EntityDataService<RouteTemplate>
    {
        #region Private Variables

        /// <summary>
        /// Kept for resolving the routing service in Delete, Create and Update; the query service
        /// and refresh service are resolved through the base Container instead.
        /// </summary>
        private readonly IUnityContainer _container;
        private readonly SessionHeader _sessionHeader;
        private readonly IEntityDataService<RouteTemplateSet> _routeTemplateSetDataService;
        private readonly IEntityCache<RouteTemplateSet> _routeTemplateSetCache;

        #endregion Private Variables

        #region Constructor

        public RouteTemplateDataService(IEventAggregator eventAggregator, IQueryService queryService, SingleRegionContext regionContext, IUnityContainer container, IUserMessageService userMessageService, UserSession userSession, ICustomLogger logger, IEntityDataService<RouteTemplateSet> routeTemplateSetDataService, IEntityCache<RouteTemplateSet> routeTemplateSetCache) : base(eventAggregator, queryService, regionContext, container, userMessageService, logger)
        {
            _container = container;
            // The session GUID is read once here, so every delete, create and update request from
            // this instance carries the same session header.
            _sessionHeader = new SessionHeader { SessionGuid = userSession.Guid };
            _routeTemplateSetDataService = routeTemplateSetDataService;
            _routeTemplateSetCache = routeTemplateSetCache;
        }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// Changes the caller's list in place: each template that needs more detail is replaced by
        /// a freshly retrieved copy, and no new list is returned.
        /// </summary>
        public void AddDetailIfNeeded(List<RouteTemplate> routeTemplates)
        {
            // Keys are template entity keys, and values are the property options that subscribers
            // asked for.
            var detailNeeded = RequestRouteTemplateDetailNeeded(routeTemplates);

            //check for any routes with all properties included if it does remove from the list as they already have detail
            foreach (var needed in detailNeeded.ToList())
            {
                // An entry equal to the all-properties option set is dropped, because such a
                // template already carries everything. The dictionary is copied with ToList above,
                // because removing entries while iterating the dictionary itself would throw
                // InvalidOperationException.
                if (RouteTemplateManifestPropertyOptionsTool.RoutesWithAllProperties.CompareTo(needed.Value as RouteTemplatePropertyOptions) == 0)
                {
                    //remove from the list no need to request information that is already present on the route

                    detailNeeded.Remove(needed.Key);
                }
            }
            //request detail needed if any present
            if (detailNeeded.Count > 0)
            {
                // One retrieval option per remaining key is sent in a single MultiRetrieve call.
                var detailRetrieved = RetieveDetailForRouteTemplates(detailNeeded);
                foreach (var resultRoute in detailRetrieved)
                {
                    // IndexOf matches by RouteTemplate equality. A retrieved template with no
                    // match in the list is ignored, and an unmatched list entry keeps its old
                    // object.
                    var index = routeTemplates.IndexOf(resultRoute);
                    if (index >= 0)
                    {
                        routeTemplates[index] = resultRoute;
                    }
                }
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Passes an empty dictionary and the list's keys inside the payload. PublishOnUIAndWait
        /// blocks until the UI-thread subscribers have run, so the dictionary returned here holds
        /// whatever they added. With no subscribers it comes back empty.
        /// </summary>
        private Dictionary<long, PropertyOptions> RequestRouteTemplateDetailNeeded(List<RouteTemplate> routes)
        {
            var returnValue = new Dictionary<long, PropertyOptions>();
            var templateKeys = routes.Select(c => c.EntityKey).ToList();
            var payLoad = new RequestPropertyOptionsPayLoad<RouteTemplate>(returnValue, templateKeys);
            EventAggregator.GetEvent<RequestPropertyOptionsEvent<RouteTemplate>>().PublishOnUIAndWait(payLoad);
            return returnValue;
        }

        /// <summary>
        /// Each option filters on EntityKey equal to one key and uses ExplicitInclusive mode with
        /// that key's own property options. For example, keys 7 and 9 give two options, and both go
        /// through the overridden MultiRetrieve, so parent references get filled.
        /// </summary>
        private List<RouteTemplate> RetieveDetailForRouteTemplates(Dictionary<long, PropertyOptions> propertyOptionsDictionary)
        {
            var optionsCollection = new List<RetrievalOptions>();
            //prepare the optionlist to retrieve routeDetail
            foreach (var propertykey in propertyOptionsDictionary)
            {
                var templateDetailExpression = new EqualToExpression { PropertyName = "EntityKey", Value = propertykey.Key };
                var routeDetailOption = new RetrievalOptions
                {
                    ReturnTotalItems = true,
                    Type = typeof(RouteTemplate).Name,
                    Expression = templateDetailExpression,
                    PropertyInclusionMode = PropertyInclusionMode.ExplicitInclusive,
                    PropertyOptions = propertykey.Value
                };
                optionsCollection.Add(routeDetailOption);
            }
            return MultiRetrieve(optionsCollection.ToArray());
        }
        /// <summary>
        /// Called once per successfully updated key; the refresh service is resolved from the
        /// container on every call.
        /// </summary>
        private void RefreshRouteTemplate(long entityKey)
        {
            var routeTemplateRefreshService = Container.Resolve<IEntityRefreshDataService<RouteTemplate>>();
            routeTemplateRefreshService.Refresh(new List<long>{entityKey});
        }

        #endregion Private Methods

        /// <summary>
        /// Ignores any paging the caller asked for and changes the caller's options object.
        /// Afterwards PageIndex holds the number of pages requested, including the final empty one.
        /// </summary>
        public override List<RouteTemplate> Retrieve(RetrievalOptions options, RetrievalInformation info = null)
        {
            options.Paged = true;
            options.PageIndex = 0;
            options.ReturnTotalItems = false;
            // Pages are fixed at 1000 items. For example, 2,500 templates take four calls: pages
            // 0, 1 and 2 return 1000, 1000 and 500 items, and page 3 returns none, which ends the
            // loop.
            options.PageSize = 1000;

            // The query service proxy is cast to IClientChannel so that the per-call timeout can
            // be raised to two minutes for the paging loop. The old value is saved first and
            // written back once the loop ends.
            var originalOperationTimeout = ((IClientChannel)Container.Resolve<IQueryService>()).OperationTimeout;
            ((IClientChannel)Container.Resolve<IQueryService>()).OperationTimeout = TimeSpan.FromMinutes(2);

            var routeTemplates = new List<RouteTemplate>();

            List<RouteTemplate> pageOfRoutes;
            do
            {
                var startTime = DateTime.Now;
                pageOfRoutes = base.Retrieve(options, info);
                var endTime = DateTime.Now;
                routeTemplates.AddRange(pageOfRoutes);
                // The index is raised before logging, so the log numbers pages from 1 while the
                // request numbered them from 0.
                options.PageIndex++;
                Logger.LogInfo($"Retrieved Page {options.PageIndex} of {pageOfRoutes.Count} orders in {(endTime - startTime).TotalSeconds} seconds.");
            } while (pageOfRoutes.Any());

            ((IClientChannel)Container.Resolve<IQueryService>()).OperationTimeout = originalOperationTimeout;

            if (routeTemplates == null)
            {
                return null;
            }

            // Every template in the result gets its parent references filled in, as in
            // MultiRetrieve and RetrieveResults.
            foreach (var routeTemplate in routeTemplates)
            {
                RouteTemplate.PopulateParentReferences(routeTemplate);
            }

            return routeTemplates;
        }

        // Fill in the route template parent reference when things have been multi-retrieved
        public override List<RouteTemplate> MultiRetrieve(RetrievalOptions[] optionsCollection, RetrievalInformation info = null)
        {
            // A null result from the base call is passed straight back, and the loop below is
            // skipped.
            var routeTemplates =  base.MultiRetrieve(optionsCollection, info);

            if (routeTemplates != null)
            {
                foreach (var routeTemplate in routeTemplates)
                {
                    RouteTemplate.PopulateParentReferences(routeTemplate);
                }

            }

            return routeTemplates;
        }

        // Fill in the route template parent references when things have been retrieved
        public override RetrievalResults RetrieveResults(RetrievalOptions options, RetrievalInformation info = null)
        {
            var retrievalResults = base.RetrieveResults(options, info);

            // A null result or a null item collection is returned unchanged. Otherwise every item
            // is cast to RouteTemplate, so a non-template item would throw InvalidCastException.
            if (retrievalResults?.Items == null)
                return retrievalResults;

            foreach (var routeTemplate in retrievalResults.Items.Cast<RouteTemplate>())
            {
                RouteTemplate.PopulateParentReferences(routeTemplate);
            }

            return retrievalResults;
        }

        /// <summary>
        /// Deletes by domain instance in a single routing call. On an exception the error is
        /// reported and false is returned, and no cache reset or event happens.
        /// </summary>
        public override bool Delete(List<RouteTemplate> routes)
        {
            var deleteRequest = new DeleteRouteTemplatesRequest();
            deleteRequest.context = RegionContext;
            deleteRequest.SessionHeader = _sessionHeader;
            // The array keeps the order of the input list. An empty list sends an empty array.
            var domainInstances = new DomainInstance[routes.Count];
            for (var i = 0; i < routes.Count; i++)
            {
                domainInstances[i] = routes[i].DomainInstance;
            }
            deleteRequest.routeTemplateInstances = domainInstances;
            try
            {
                using (Logger.CreateInfoScope("RouteTemplateDataService.Delete"))
                    _container.Resolve<IRoutingService>().DeleteRouteTemplates(deleteRequest);
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "DeleteRouteTemplates", ProjectResources.DeleteRouteTemplatesError, Logger);
                return false;
            }
            //since this deleted route templates, which will affect all the route set information that we have cached, we will reset the cache and re-publish the route template deleted event
            _routeTemplateSetCache.ResetCache();

            // This is published on the calling thread, unlike Create, which publishes its event on
            // the UI thread.
            EventAggregator.GetEvent<EntitiesDeletedEvent<RouteTemplate>>().Publish(routes);

            //now update all the route template sets sto let everyone else know that we have deleted the route templates from those route template sets

            var routeTemplateSetsAffected = routes.SelectMany(rt => rt.RouteTemplateSetsCollection).ToList();
            // The sets are collected from each deleted template's RouteTemplateSetsCollection
            // without removing duplicates, so a set shared by two deleted templates is published
            // twice.
            EventAggregator.GetEvent<EntitiesUpdatedEvent<RouteTemplateSet>>().Publish(routeTemplateSetsAffected);


            return true;
        }

        /// <summary>
        /// Only the first item is sent to the server, so the list must not be empty and any other
        /// items are ignored.
        /// </summary>
        public override bool Create(List<RouteTemplate> items )
        {
            var routeTemplate = items[0];
            var args = SaveRouteTemplateArgs.SaveArgsForRouteTemplate(routeTemplate);
            var createRequest = new CreateRouteTemplateRequest { context = RegionContext, routeTemplateArgs = args, SessionHeader = _sessionHeader };
            CreateRouteTemplateResponse createOrdersResults;
            try
            {
                using (Logger.CreateInfoScope("RouteTemplateDataService.Create"))
                    createOrdersResults = _container.Resolve<IRoutingService>().CreateRouteTemplate(createRequest);
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "CreateRouteTemplates", ProjectResources.CreateRouteTemplateError, Logger);
                return false;
            }
            var newRouteTemplates = new List<RouteTemplate>();
            // On a result with no error, the returned object is cast to RouteTemplate, gets its
            // parent references filled in, and is added to the set chosen at creation before the
            // created event is published.
            if (createOrdersResults.CreateRouteTemplateResult.Error == null)
            {
                var createdRouteTemplate = createOrdersResults.CreateRouteTemplateResult.Object as RouteTemplate;

                RouteTemplate.PopulateParentReferences(createdRouteTemplate);
                newRouteTemplates.Add(createdRouteTemplate);

                // The creation key is copied from the template that was sent, and
                // UpdateRouteTemplateSet reads it next to find the set.
                createdRouteTemplate.RouteTemplateSetCreationKey = routeTemplate.RouteTemplateSetCreationKey;

                UpdateRouteTemplateSet(createdRouteTemplate);
            }
            else
            {
                // A server-side error is turned into a single SaveResult holding the template that
                // was sent, and the failure message is shown with an empty success list.
                Logger.LogError($"Error creating Route Template - {createOrdersResults.CreateRouteTemplateResult.Error}",false);
                var failureToSaveResult = new SaveResult();
                failureToSaveResult.EntityKey = createOrdersResults.CreateRouteTemplateResult.EntityKey;
                failureToSaveResult.Error = createOrdersResults.CreateRouteTemplateResult.Error;
                failureToSaveResult.Object = routeTemplate;
                var failures = new List<SaveResult>{failureToSaveResult};
                ServiceTool.ShowSaveFailureResultsMessage<RouteTemplate>(ActionType.Add, new List<RouteTemplate>(),failures,Logger);
                return false;
            }

            // Raised only on success and only after the set update, so listeners see the template
            // after its set already lists it.
            EventAggregator.GetEvent<EntitiesCreatedEvent<RouteTemplate>>().PublishOnUI(newRouteTemplates);

            return true;
        }

        /// <summary>
        /// All items go in one request. The property options are passed only when they are
        /// RouteTemplatePropertyOptions; any other type becomes null through the as cast.
        /// </summary>
        public override bool Update(List<RouteTemplate> items, PropertyOptions updatePropertyOptions = null)
        {
            var saveArgs = new List<SaveRouteTemplateArgs>();
            foreach (var item in items)
            {
                saveArgs.Add(SaveRouteTemplateArgs.SaveArgsForRouteTemplate(item));
            }

            var updateRequest = new UpdateRouteTemplatesRequest
            {
                context = RegionContext,
                routeArgsList = saveArgs.ToArray(),
                SessionHeader = _sessionHeader,
                propertyOptions = updatePropertyOptions as RouteTemplatePropertyOptions
            };

            UpdateRouteTemplatesResponse updateRouteTemplates;
            try
            {
                using (Logger.CreateInfoScope("RouteManipulationService.UpdateRouteTemplate"))
                    updateRouteTemplates = _container.Resolve<IRoutingService>().UpdateRouteTemplates(updateRequest);
            }
            catch (Exception ex)
            {
                ServiceTool.HandleServerException(ex, "UpdateRouteTemplates", ProjectResources.UpdateRouteTemplateError, Logger);
                return false;
            }
            // A null result list counts as failure, and no refreshes or messages follow.
            if (updateRouteTemplates.UpdateRouteTemplatesResult == null)
            {
                return false;
            }
            var failures = new List<SaveResult>();
            var refreshRoutes = new List<long>();
            // Each result is sorted by its Error: a success queues the entity key for a refresh,
            // and a failure is matched back to its input template by key (null when no key
            // matches).
            foreach (var saveRouteResult in updateRouteTemplates.UpdateRouteTemplatesResult)
            {
                if (saveRouteResult.Error == null)
                {
                    refreshRoutes.Add(saveRouteResult.EntityKey);
                }
                else
                {
                    var failureToSaveResult = new SaveResult();
                    failureToSaveResult.EntityKey = saveRouteResult.EntityKey;
                    failureToSaveResult.Error = saveRouteResult.Error;
                    failureToSaveResult.Object = items.FirstOrDefault(r => r.EntityKey == saveRouteResult.EntityKey);
                    failures.Add(failureToSaveResult);
                }
            }

            // Successful templates are refreshed even when other items failed.
            if (refreshRoutes.Count > 0)
            {
                foreach(var refresh in refreshRoutes)
                RefreshRouteTemplate(refresh);
            }

            if (failures.Count > 0)
            {
                // The message is given the input templates whose keys succeeded together with the
                // failures, and the call returns false if any item failed, even when some
                // succeeded.
                ServiceTool.ShowSaveFailureResultsMessage(ActionType.Modify,
                    items.Where(r => refreshRoutes.Contains(r.EntityKey)).ToList(), failures, Logger);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs Create on a background thread inside an ApplicationWaitService scope, which is
        /// disposed before the callbacks run. The chosen callback then runs on the UI thread, and
        /// the background thread waits for it. A null callback is skipped.
        /// </summary>
        public override void CreateAsync(List<RouteTemplate> items, Action successCallback, Action failureCallback)
        {
            ThreadHelper.RunInBackground(() =>
            {
                var success = false;
                using (new ApplicationWaitService())
                {
                    success = Create(items);
                }
                ThreadHelper.RunOnUIAndWait(() =>
                {
                    if (success)
                    {
                        successCallback?.Invoke();
                    }
                    else
                    {
                        failureCallback?.Invoke();
                    }
                });
            });
        }

        /// <summary>
        /// Same flow as CreateAsync, but it runs Update with the given property options.
        /// </summary>
        public override void UpdateAsync(List<RouteTemplate> items, Action successCallback, Action failureCallback, PropertyOptions updatePropertyOptions = null)
        {
            ThreadHelper.RunInBackground(() =>
            {
                var success = false;
                using (new ApplicationWaitService())
                {
                    success = Update(items, updatePropertyOptions);
                }
                ThreadHelper.RunOnUIAndWait(() =>
                {
                    if (success)
                    {
                        successCallback?.Invoke();
                    }
                    else
                    {
                        failureCallback?.Invoke();
                    }
                });
            });
        }

        /// <summary>
        /// Adds the new template's key to the set named by its creation key. Nothing happens when
        /// no set is found or the set's EntityKey is negative.
        /// </summary>
        private void UpdateRouteTemplateSet(RouteTemplate routeTemplate)
        {
            var routeTemplateSet = EntityLookupTool.LookupEntityByKey<RouteTemplateSet>(routeTemplate.RouteTemplateSetCreationKey, false);
            if (routeTemplateSet != null && routeTemplateSet.EntityKey >= 0)
            {
                routeTemplateSet.Action = ActionType.Modify;
                // The keys are copied into a new list and a new array is assigned, so the set's
                // existing array is left unchanged. For example, keys [3, 5] plus new key 8 become
                // a new array [3, 5, 8].
                var routes = new List<long>(routeTemplateSet.RouteEntityKeys);
                routes.Add(routeTemplate.EntityKey);
                routeTemplateSet.RouteEntityKeys = routes.ToArray();
                // The update goes through the route template set data service, so its own update
                // handling applies to the change.
                _routeTemplateSetDataService.Update(new List<RouteTemplateSet> { routeTemplateSet });
            }
        }
    }
}
