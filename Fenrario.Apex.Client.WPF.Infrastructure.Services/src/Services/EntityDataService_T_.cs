using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Exceptions;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    /// <summary>
    /// Provides the abstract base class for all entity data service classes.
    /// </summary>
    /// <typeparam name="T">The type of entities provided by the service.</typeparam>
    public class EntityDataService<T> : EntityDataService, IEntityDataService<T>
        where T : AggregateRootEntity, new()
    {
        #region Fields

        /// <summary>
        /// Provides the backing store for the RegionContext property.
        /// </summary>
        private SingleRegionContext _regionContext;

        /// <summary>
        /// Provides the backing store for the RegionContextOverride property.
        /// </summary>
        private SingleRegionContext _regionContextOverride;

        /// <summary>
        /// Provides the backing store for the RoutingService property.
        /// </summary>
        private IRoutingService _routingService;

        /// <summary>
        /// Provides the backing store for the DepotContext property.
        /// </summary>
        private DepotContext _depotContext;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="EntityDataService" /> class.
        /// </summary>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="queryService">The query service.</param>
        /// <param name="regionContext">The region context.</param>
        /// <param name="container">The unity container.</param>
        /// <param name="userMessageService">The UserMessageService service.</param>
        /// <param name="logger">Logger instance.</param>
        public EntityDataService(
            IEventAggregator eventAggregator,
            IQueryService queryService,
            SingleRegionContext regionContext,
            IUnityContainer container,
            IUserMessageService userMessageService,
            ICustomLogger logger)
            : base(container, logger, queryService)
        {
            this.EventAggregator = eventAggregator;
            this.UserMessageService = userMessageService;
            
            this.Logger.SetLoggerName(this.GetType());

            this._regionContext = regionContext;

            // Only depot-aware entity types track the depot context and subscribe to its changes.
            // OnDispose unsubscribes under the same condition.
            if (typeof(IDepotContextAwareEntity).IsAssignableFrom(typeof(T)))
            {
                this.DepotContext = Core.Models.DepotContext.Current;
                this.EventAggregator.GetEvent<DepotContextChangedEvent>().Subscribe(this.HandleDepotContextChangedEvent);
            }

            this.EventAggregator.GetEvent<RegionContextChangeCompletedEvent>().Subscribe(this.HandleRegionContextChangeCompletedEvent);
            this.EventAggregator.GetEvent<RegionContextChangedEvent>().Subscribe(this.HandleRegionContextChangeEvent);

            // By default, errors are shown to the user, reads go to the server rather than the
            // session cache, and saves do not refresh the planning session cache.
            this.HandleServerErrors = true;
            this.RetrieveFromSessionCache = false;
            this.ReinitializeCacheAfterNonCacheableItemUpdate = false;
        }

        #endregion Constructors

        #region Events

        /// <summary>
        /// Event raised when the RegionContextOverride on the entity data service changes.
        /// </summary>
        public event Action EntityDataServiceContextChanged;

        #endregion Events

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether an inflight
        /// faults thrown during the retrieval, save or undelete of
        /// entities will be handled internally with a user message or
        /// rethrown in order to be propagated for more customized or
        /// silent handling.
        /// </summary>
        public bool HandleServerErrors { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the data should be retrieved from the SessionCache.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [do not use session cache]; otherwise, <c>false</c>.
        /// </value>
        public bool RetrieveFromSessionCache { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the cache should be reinitalized following updates to this type of entity.
        /// This property is meaningful when the retrieved entities are inherently non-cacheable. Some examples include
        /// <see cref="Service" /> entities and <see cref="StopDemand" /> entities.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [reinitialize cache after non cacheable item update]; otherwise, <c>false</c>.
        /// </value>
        public bool ReinitializeCacheAfterNonCacheableItemUpdate { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="SingleRegionContext" /> that the entity data service's region context
        /// should be forced to. This allows RegionContext interactions that are outside of the user's
        /// currently selected region context. When this value is set the entity data service will not
        /// receive changes to the region context from the global RegionContext.
        /// </summary>
        /// <value>
        /// The region context.
        /// </value>
        public SingleRegionContext RegionContextOverride
        {
            get
            {
                return this._regionContextOverride;
            }

            set
            {
                // Assigning the same reference raises no event. While an override is set, global
                // region and depot changes do not raise EntityDataServiceContextChanged.
                if (this._regionContextOverride != value)
                {
                    this._regionContextOverride = value;
                    if (this.EntityDataServiceContextChanged != null)
                    {
                        this.EntityDataServiceContextChanged();
                    }
                }
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Saves the specified items.
        /// </summary>
        /// <param name="items">The items.</param>
        /// <param name="savePropertyOptions">Additional save eligible properties if any.</param>
        /// <returns>
        /// List of saved items.
        /// </returns>
        protected virtual List<T> Save(List<T> items, PropertyOptions savePropertyOptions = null)
        {
            // The prompt applies only when a save-on-demand session is active, this type refreshes
            // the session cache after saves, and reads bypass that cache. Cancel returns an empty
            // list, which SaveEntities reports as failure whenever items were given.
            if (HasActiveSaveOnDemandSession()
                && this.ReinitializeCacheAfterNonCacheableItemUpdate
                && !this.RetrieveFromSessionCache)
            {
                var result = UserMessageService.ShowPlanningSessionHasUnsavedChangesMessage();
                if (result == MessageBoxResult.Cancel)
                {
                    return new List<T>();
                }
            }

            // The whole batch is treated as the first item's action. An empty list defaults to
            // Update.
            ActionType itemAction = ActionType.Update;
            if (items.Count > 0)
            {
                itemAction = items[0].Action;
            }

            var saveOptions = new SaveOptions();
            var propertyList = this.Container.Resolve<EntityPropertyDescriptorList<T>>();

            // Property selection in order of precedence: the caller's options, then the descriptor
            // list's defaults, then all properties. Only the included set is sent, and the saved
            // copies come back with all properties.
            if (propertyList != null)
            {
                if (savePropertyOptions != null)
                {
                    saveOptions.InclusionMode = PropertyInclusionMode.Include;
                    saveOptions.PropertyOptions = savePropertyOptions;
                    saveOptions.ReturnInclusionMode = PropertyInclusionMode.Exclude;
                }
                else if (propertyList.SavePropertyOptions != null)
                {
                    saveOptions.InclusionMode = PropertyInclusionMode.Include;
                    saveOptions.PropertyOptions = propertyList.SavePropertyOptions;
                    saveOptions.ReturnInclusionMode = PropertyInclusionMode.Exclude;
                }
                else
                {
                    saveOptions.InclusionMode = PropertyInclusionMode.All;
                    saveOptions.ReturnInclusionMode = PropertyInclusionMode.All;
                }
            }

            // If region/multi-visibility is not supported, force changes to be saved to the current region
            if (saveOptions.PropertyOptions is VisibleInMultipleRegionsAggregateRootEntityPropertyOptions propertyOptions &&
                !UserPermissions.Current.HasPermission(Permission.CanManageRegionVisibility))
            {
                // This changes the PropertyOptions object itself, including the descriptor list's
                // SavePropertyOptions instance when that one was selected.
                propertyOptions.VisibleInAllRegions = false;
                propertyOptions.RegionEntityKeys = false;
            }

            saveOptions.ReturnSavedItems = true;
            var request = CreateSaveRequest(saveOptions, items);

            // Only override regionContext if it is null
            if (request.regionContext == null)
            {
                // Falls back to a copy of the current global business unit and region keys only
                // when this service has no region context.
                var regionContext = new SingleRegionContext { BusinessUnitEntityKey = SingleRegionContext.Current.BusinessUnitEntityKey };
                regionContext.RegionEntityKey = SingleRegionContext.Current.RegionEntityKey;
                request.regionContext = regionContext;
            }

            if (itemAction == ActionType.Create)
            {
                var visibleInMultipleRegionsAggregateRootEntities = items.OfType<VisibleInMultipleRegionsAggregateRootEntity>()
                    .Where(item => item.VisibleInAllRegions.GetValueOrDefault());

                if (request.regionContext is SingleRegionContext singleRegionContext)
                {
                    if (singleRegionContext.RegionEntityKey.HasValue)
                    {
                        // Entities visible in all regions record the region they were created in,
                        // when the request has a region key.
                        foreach (var visibleInMultipleRegionsAggregateRootEntity in visibleInMultipleRegionsAggregateRootEntities)
                        {
                            visibleInMultipleRegionsAggregateRootEntity.CreatedInRegionEntityKey = singleRegionContext.RegionEntityKey.Value;
                        }
                    }
                }
            }

            var response = new List<T>();
            SaveResponse saveResponse = null;

            try
            {
                // Counts the request as in flight. The token removed in finally need not be this
                // one, because only the number of tokens matters.
                OpenRetrievalRequests.Add(new object());
                var loggerMessage = $"{itemAction.GetActionLogLabel()} {items.Count} item(s)";

                using (new ApplicationWaitService())
                using (Logger.CreateInfoScope(loggerMessage))
                {
                    saveResponse = this.RoutingService.Save(request);
                }

                if (saveResponse != null)
                {
                    // Runs inside the try, so a SaveFailureException raised there, when
                    // HandleServerErrors is off, reaches the catch below and is rethrown to the
                    // caller.
                    ProcessSaveResults(saveResponse.SaveResult, items, response, itemAction);
                }
            }
            catch (Exception ex)
            {
                if (this.HandleServerErrors)
                {
                    ServiceTool.HandleServerException(ex, "RoutingService.Save", itemAction.GetActionErrorTitle(), Logger, true);
                }
                else
                {
                    throw ex;
                }
            }
            finally
            {
                OpenRetrievalRequests.TryTake(out _, 100);
            }

            // After a handled error, this holds only the items already processed, possibly none.
            return response;
        }

        /// <summary>
        /// Publishes events relevant to the save action.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="itemsToSave">The items to save.</param>
        /// <param name="savedItems">The saved items.</param>
        protected virtual void PublishEvent(ActionType action, List<T> itemsToSave, List<T> savedItems)
        {
            // All events are published through PublishOnUI.
            switch (action)
            {
                case ActionType.Create:
                    this.EventAggregator.GetEvent<EntitiesCreatedEvent<T>>().PublishOnUI(savedItems);
                    break;
                case ActionType.Update:
                    this.EventAggregator.GetEvent<EntitiesUpdatedEvent<T>>().PublishOnUI(savedItems);
                    this.EventAggregator.GetEvent<EntitiesUpdatedEventEx<EntitiesUpdatedEventExPayload<T>>>().PublishOnUI(new EntitiesUpdatedEventExPayload<T>(itemsToSave, savedItems));
                    break;
                case ActionType.Delete:
                    this.EventAggregator.GetEvent<EntitiesDeletedEvent<T>>().PublishOnUI(savedItems);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Processes the save failure results.
        /// </summary>
        /// <param name="action">The original action performed.</param>
        /// <param name="savedItems">The successfully saved items.</param>
        /// <param name="failureResults">The failure results.</param>
        protected void HandleSaveFailureResults(ActionType action, List<T> savedItems, List<SaveResult> failureResults)
        {
            if (this.HandleServerErrors)
            {
                // Either shows the failures or throws. Throwing stops ProcessSaveResults before
                // its session cache update and save events.
                ServiceTool.ShowSaveFailureResultsMessage<T>(action, savedItems, failureResults, Logger);
            }
            else
            {
                throw new SaveFailureException(failureResults);
            }
        }

        /// <summary>
        /// Processes the save results.
        /// </summary>
        /// <param name="saveResults">The save results.</param>
        /// <param name="items">The items.</param>
        /// <param name="savedItems">The saved items.</param>
        /// <param name="action">The action.</param>
        protected void ProcessSaveResults(SaveResult[] saveResults, List<T> items, List<T> savedItems, ActionType action)
        {
            using (Logger.CreateDebugScope(MethodInfo.GetCurrentMethod().Name))
            {
                var failureResults = new List<SaveResult>();
                var deletedVersionConflictItems = new List<T>();
                var deleteInUseEntityAction = action == ActionType.Delete
                    && typeof(IDeletableInUseEntity).IsAssignableFrom(typeof(T));

                foreach (var result in saveResults)
                {
                    // The result may arrive without an object. The matching item is taken by
                    // EntityKey and stays null if no item has that key.
                    if (result.Object == null)
                    {
                        T item = items.Find((entity) => { return entity.EntityKey == result.EntityKey; });

                        // The result can be null when the item we are working with is customized to a descendant
                        // of the type that this data service serves.
                        result.Object = item;
                    }

                    if (result.Error == null)
                    {
                        savedItems.Add((T)result.Object);

                        if (deleteInUseEntityAction)
                        {
                            // Items that are "deleted" with InUse flagged
                            // are effectively "soft deleted" (logically deleted).
                            // Modify the result of save so that the
                            // cached item reflects the state in the database.
                            ((IDeletableInUseEntity)result.Object).IsDeleted = true;
                            // Mirrors the server's soft delete so that the cached copy matches the
                            // stored state and version.
                            result.Object.Version++;
                        }
                    }
                    else
                    {
                        failureResults.Add(result);
                        // A stale-version failure on delete is still published as a delete below.
                        if (action == ActionType.Delete && result.Error.Code.Status == ErrorCode.StaleObjectState)
                        {
                            deletedVersionConflictItems.Add((T)result.Object);
                        }
                    }
                }

                // Runs before any event is published. If it throws, items that did save in this
                // batch get no events.
                if (failureResults.Count > 0)
                {
                    HandleSaveFailureResults(action, savedItems, failureResults);
                }

                if (deletedVersionConflictItems.Count > 0)
                {
                    // Deleted items in the delete failue result need to trigger a delete
                    // event to allow the client to update router relationships
                    PublishEvent(ActionType.Delete, items, deletedVersionConflictItems);
                }

                if (HasActiveSaveOnDemandSession())
                {
                    // Saves made into the session cache only mark it as having unsaved changes.
                    // Otherwise, types that opt in refresh the cache for a single item.
                    if (RetrieveFromSessionCache)
                    {
                        PlanningSessionContext.Current.Session.HasUnsavedChanges = true;
                    }
                    else if (ReinitializeCacheAfterNonCacheableItemUpdate)
                    {
                        var planningSessionDataService = ServiceLocator.Current.GetInstance<PlanningSessionDataService>();
                        planningSessionDataService.UpdatePlanningSessionCache(false, PlanningSessionContext.Current.Session, UpdateStrategicPlanningSessionCacheJobInfo.JobContext.SingleItemRefresh, true);
                    }
                }

                PublishEvent(action, items, savedItems);
            }
        }

        /// <summary>
        /// Creates the retrieve request.
        /// </summary>
        /// <param name="options">The options.</param>
        /// <returns>A retrieve request with the supplied options.</returns>
        protected virtual RetrieveRequest CreateRetrieveRequest(RetrievalOptions options)
        {
            // Works on a copy, so the caller's options keep their expression.
            RetrievalOptions retrievalOptionsExpression = new RetrievalOptions(options);

            // The depot filter is added only without a region override. It is read from the static
            // DepotContext.Current, not from the DepotContext property.
            if (RegionContextOverride == null && typeof(IDepotContextAwareEntity).IsAssignableFrom(typeof(T)))
            {
                var depotContextAwareEntity = new T() as IDepotContextAwareEntity;
                if (depotContextAwareEntity != null)
                {
                    var depotContextServerFilterExpression = DepotContext.Current.GetDepotContextServerFilterExpression(depotContextAwareEntity);
                    if (depotContextServerFilterExpression != null)
                    {
                        if (retrievalOptionsExpression.Expression != null)
                        {
                            // The caller's expression and the depot filter must both match.
                            retrievalOptionsExpression.Expression = new AndExpression
                            {
                                Expressions = new[] { retrievalOptionsExpression.Expression, depotContextServerFilterExpression }
                            };
                        }
                        else
                        {
                            retrievalOptionsExpression.Expression = depotContextServerFilterExpression;
                        }
                    }
                }
            }

            return new RetrieveRequest(GetSessionHeader(), RegionContext, retrievalOptionsExpression);
        }

        /// <summary>
        /// Creates the save request.
        /// </summary>
        /// <param name="options">The options.</param>
        /// <param name="items">The items.</param>
        /// <returns>A save request with the supplied options and entities.</returns>
        protected virtual SaveRequest CreateSaveRequest(SaveOptions options, List<T> items)
        {
            return new SaveRequest(GetSessionHeader(), RegionContext, items.ToArray(), options);
        }

        /// <summary>
        /// Called when the depot context changes.
        /// </summary>
        /// <param name="regionChanged">A value indicating whether a region changed.</param>
        protected virtual void OnDepotContextChanged(bool regionChanged)
        {
        }

        /// <summary>
        /// Called when the entity is being disposed to allow additional
        /// event subscriptions and other resources to be cleaned up.
        /// </summary>
        protected override void OnDispose()
        {
            if (typeof(IDepotContextAwareEntity).IsAssignableFrom(typeof(T)))
            {
                this.EventAggregator.GetEvent<DepotContextChangedEvent>().Unsubscribe(this.HandleDepotContextChangedEvent);
            }

            this.EventAggregator.GetEvent<RegionContextChangedEvent>().Unsubscribe(this.HandleRegionContextChangeEvent);
            this.EventAggregator.GetEvent<RegionContextChangeCompletedEvent>().Unsubscribe(this.HandleRegionContextChangeCompletedEvent);

            base.OnDispose();
        }

        /// <summary>
        /// Gets the event aggregator.
        /// </summary>
        protected IEventAggregator EventAggregator { get; private set; }

        /// <summary>
        /// Gets the UserMessageService service.
        /// </summary>
        protected IUserMessageService UserMessageService { get; private set; }

        /// <summary>
        /// Gets the backend routing service.
        /// </summary>
        protected IRoutingService RoutingService
        {
            get
            {
                // Resolved lazily on first use.
                if (this._routingService == null)
                {
                    this._routingService = this.Container.Resolve<IRoutingService>();
                }

                return this._routingService;
            }
        }

        /// <summary>
        /// Gets the region context.
        /// </summary>
        public SingleRegionContext RegionContext
        {
            get
            {
                // The override wins over the region context tracked from global events.
                return this.RegionContextOverride ?? this._regionContext;
            }

            private set
            {
                if (value != this._regionContext)
                {
                    this._regionContext = value;
                }
            }
        }

        /// <summary>
        /// Gets the depot context.
        /// </summary>
        protected DepotContext DepotContext
        {
            get
            {
                return this._depotContext;
            }

            private set
            {
                if (value != this._depotContext)
                {
                    this._depotContext = value;
                }
            }
        }

        /// <summary>
        /// Saves the entities.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="itemsToSave">The items to save.</param>
        /// <param name="propertyOptions">Additional save eligible properties if any.</param>
        /// <returns>True if the save is successful, otherwise false.</returns>
        private bool SaveEntities(ActionType action, List<T> itemsToSave, PropertyOptions propertyOptions = null)
        {
            // Every item must already carry the requested action, or nothing is sent and the
            // result is false. An empty list still calls Save and returns true.
            if (itemsToSave.All(item => item.Action == action))
            {
                var savedItems = Save(itemsToSave, propertyOptions);
                return savedItems.Count == itemsToSave.Count;
            }

            return false;
        }

        /// <summary>
        /// Handles the RegionContextChangeEvent event.
        /// </summary>
        /// <param name="payload">The payload.</param>
        private void HandleRegionContextChangeEvent(RegionContextChangedEventPayload payload)
        {
            // Re-resolved only if a routing service was already resolved. Otherwise the next use
            // resolves it lazily.
            if (this._routingService != null)
            {
                this._routingService = this.Container.Resolve<IRoutingService>();
            }
        }

        /// <summary>
        /// Handles the RegionContextChangeCompletedEvent event.
        /// </summary>
        /// <param name="payload">The payload.</param>
        private void HandleRegionContextChangeCompletedEvent(RegionContextChangedEventPayload payload)
        {
            // The tracked context is updated even while an override is set, so clearing the
            // override falls back to the latest global region.
            this.RegionContext = payload.RegionContext;
            UpdateDepotContext(payload.DepotContext, true);
            this.PublishEntityDataServiceContextChanged();
        }

        /// <summary>
        /// Handled the DepotContextChangedEvent event.
        /// </summary>
        /// <param name="payload">Payload of the event.</param>
        private void HandleDepotContextChangedEvent(DepotContextChangedEventPayload payload)
        {
            UpdateDepotContext(payload.DepotContext, false);
            this.PublishEntityDataServiceContextChanged();
        }

        /// <summary>
        /// Updates the depot context.
        /// </summary>
        /// <param name="depotContext">Reference to the depot context.</param>
        /// <param name="regionChanged">Indicates if the region has changed or not.</param>
        private void UpdateDepotContext(Core.Models.DepotContext depotContext, bool regionChanged)
        {
            if (typeof(IDepotContextAwareEntity).IsAssignableFrom(typeof(T)))
            {
                this.DepotContext = depotContext;
            }

            // Called for every entity type, whether or not it is depot-aware.
            this.OnDepotContextChanged(regionChanged);
        }

        /// <summary>
        /// Publishes an entity data service context changed event if the RegionContextOverride is not in use.
        /// </summary>
        private void PublishEntityDataServiceContextChanged()
        {
            if (this.RegionContextOverride == null && this.EntityDataServiceContextChanged != null)
            {
                this.EntityDataServiceContextChanged();
            }
        }

        /// <summary>
        /// Retrieves the entities from the routing service's cache.
        /// </summary>
        /// <param name="request">The request to use to extract the region context.</param>
        /// <returns>The retrieval results.</returns>
        private RetrievalResults RetrieveFromRoutingServiceCache(RetrieveRequest request)
        {
            var cacheRequest = new RetrieveFromPlanningSessionRequest(request.SessionHeader, request.regionContext, request.options);
            var cacheResponse = this.RoutingService.RetrieveFromPlanningSession(cacheRequest);

            return cacheResponse.RetrieveFromPlanningSessionResult;
        }

        /// <summary>
        /// Determines whether [has active save on demand session].
        /// </summary>
        /// <returns><c>true</c> if [has active save on demand session]; otherwise, <c>false</c>.</returns>
        private bool HasActiveSaveOnDemandSession()
        {
            // Requires the save-on-demand permission, a stored session (key above 0) locked by a
            // user, and an initialized session cache.
            if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session != null
                && PlanningSessionContext.Current.Session.EntityKey > 0)
            {
                if (PlanningSessionContext.Current.Session.LockedByUserEntityKey.HasValue)
                {
                    return PlanningSessionContext.CacheInitialized;
                }
            }

            return false;
        }

        /// <summary>
        /// Creates the provided T entities.
        /// </summary>
        /// <param name="items">The entities to create.</param>
        /// <returns>True if the save is successful, otherwise false.</returns>
        public virtual bool Create(List<T> items)
        {
            return SaveEntities(ActionType.Create, items, null);
        }

        /// <summary>
        /// Creates the provided T entities asynchronously.
        /// </summary>
        /// <param name="items">The entities to create.</param>
        /// <param name="successCallback">The callback that fires upon a successful save.</param>
        /// <param name="failureCallback">The callback that fires upon a unsuccessful save.</param>
        public virtual void CreateAsync(List<T> items, Action successCallback, Action failureCallback)
        {
            // The save runs in the background, and exactly one of the callbacks runs on the UI
            // thread. Null callbacks are skipped.
            ThreadHelper.RunInBackground(() =>
            {
                var success = SaveEntities(ActionType.Create, items);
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
        /// Updates the provided T entities.
        /// </summary>
        /// <param name="items">The entities to update.</param>
        /// <param name="updatePropertyOptions">Additional save eligible properties if any.</param>
        /// <returns>True if the save is successful, otherwise false.</returns>
        public virtual bool Update(List<T> items, PropertyOptions updatePropertyOptions = null)
        {
            return SaveEntities(ActionType.Update, items, updatePropertyOptions);
        }

        /// <summary>
        /// Updates the provided T entities asynchronously.
        /// </summary>
        /// <param name="items">The entities to update.</param>
        /// <param name="successCallback">The callback that fires upon a successful save.</param>
        /// <param name="failureCallback">The callback that fires upon a unsuccessful save.</param>
        /// <param name="updatePropertyOptions">Additional save eligible properties if any.</param>
        public virtual void UpdateAsync(List<T> items, Action successCallback, Action failureCallback, PropertyOptions updatePropertyOptions = null)
        {
            ThreadHelper.RunInBackground(() =>
            {
                var success = SaveEntities(ActionType.Update, items, updatePropertyOptions);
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
        /// Deletes the provided T entities.
        /// </summary>
        /// <param name="items">The entities to delete.</param>
        /// <returns>True if the delete is successful, otherwise false.</returns>
        public virtual bool Delete(List<T> items)
        {
            return SaveEntities(ActionType.Delete, items, null);
        }

        /// <summary>
        /// Undeletes the provided T entities.
        /// </summary>
        /// <param name="items">The entities to undelete.</param>
        /// <returns>
        /// True if all entities are successfully undeleted, otherwise false.
        /// </returns>
        public virtual bool Undelete(List<T> items)
        {
            // ToDictionary throws on duplicate keys, so every item must have a distinct EntityKey.
            var itemsByKey = items.ToDictionary(i => i.EntityKey);
            UndeleteEntityResult[] results;

            try
            {
                var request = new UndeleteRequest
                {
                    regionContext = this.RegionContext,
                    SessionHeader = GetSessionHeader(),

                    options = new UndeleteEntityOptions()
                    {
                        EntityType = typeof(T).Name,
                        EntityKeys = itemsByKey.Keys.ToArray()
                    }
                };

                var response = this.RoutingService.Undelete(request);
                results = response.UndeleteResult;
            }
            catch (Exception ex)
            {
                if (!this.HandleServerErrors)
                {
                    throw;
                }

                ServiceTool.HandleServerException(ex, "RoutingService.Undelete", ProjectResources.UndeleteItemsErrorTitle, this.Logger, true);
                return false;
            }

            var success = results
                .Where(r => r.Error == null)
                .Select(r => itemsByKey[r.EntityKey])
                .ToList();

            var errors = results
                .Where(r => r.Error != null)
                .ToList();

            // All failures are reported together in one message, one line per entity.
            if (errors.Any())
            {
                var errorMessages = new StringBuilder();
                errorMessages.AppendLine(string.Format(ProjectResources.UndeleteItemsErrorFormat, errors.Count));
                foreach (UndeleteEntityResult error in errors)
                {
                    var undeletedItem = itemsByKey[error.EntityKey];
                    errorMessages.AppendLine($"{EntityDescriber.Describe(undeletedItem, true)} : {error.Error.Status.ToLocalizedString()}");
                }

                this.UserMessageService.ShowErrorMessage(
                    errorMessages.ToString(),
                    ProjectResources.UndeleteItemsErrorTitle);
            }

            // Partial success returns true. Only the undeleted entities are updated and published.
            if (!success.Any())
            {
                return false;
            }

            foreach (var item in success)
            {
                ((IDeletableInUseEntity)item).IsDeleted = false;
                item.Version++;
            }

            // Undeleted entities are published as created, with null as the items-to-save list.
            PublishEvent(ActionType.Create, null, success);
            return true;
        }

        /// <summary>
        /// Retrieves T entities using the provided options.
        /// </summary>
        /// <param name="options">The retrieval options.</param>
        /// <param name="info">Additional retrieval information.</param>
        /// <returns>A list of T entities.</returns>
        public virtual List<T> Retrieve(RetrievalOptions options, RetrievalInformation info = null)
        {
            var entities = new List<T>();

            // Items not of type T are skipped. A handled error yields an empty list.
            RetrievalResults retrievalResults = RetrieveResults(options, info);
            if (retrievalResults != null)
            {
                foreach (var domainEntity in retrievalResults.Items)
                {
                    if (domainEntity is T entity)
                    {
                        entities.Add(entity);
                    }
                }
            }

            return entities;
        }

        /// <summary>
        /// Retrieves T entities using the provided options.
        /// </summary>
        /// <param name="optionsCollection">The collection of retrieval options.</param>
        /// <param name="info">Additional retrieval information.</param>
        /// <returns>A list of T entities.</returns>
        public virtual List<T> MultiRetrieve(RetrievalOptions[] optionsCollection, RetrievalInformation info = null)
        {
            var entities = new List<T>();

            var request = new MultiRetrieveRequest(GetSessionHeader(), RegionContext, optionsCollection);

            // QueryService is expected to be a WCF client channel. Its timeout is read before the
            // try and restored in finally.
            var channel = this.QueryService as IClientChannel;
            var originalOperationTimeout = channel.OperationTimeout;
            try
            {
                MultiRetrieveResponse response;
                using (new ApplicationWaitService())
                using (Logger.CreateDebugScope($"IQueryService.MultiRetrieve {typeof(T).Name}"))
                {
                    if (UserPermissions.HasSaveOnDemand
                        && (this.RetrieveFromSessionCache || info?.UseSessionCache == true))
                    {
                        // The session cache is queried with one request per options entry. Results
                        // keep the order of optionsCollection.
                        var responses = new List<RetrievalResults>();

                        // For now loop RoutingService requests
                        foreach (var options in optionsCollection)
                        {
                            var retrieveResult = RetrieveFromRoutingServiceCache(new RetrieveRequest { options = options, regionContext = request.regionContext, SessionHeader = request.SessionHeader });
                            responses.Add(retrieveResult);
                        }

                        response = new MultiRetrieveResponse(responses.ToArray());
                    }
                    else
                    {
                        // The two-minute timeout applies only to the server call and is reset in
                        // finally.
                        channel.OperationTimeout = TimeSpan.FromMinutes(2.0);
                        response = QueryService.MultiRetrieve(request);
                    }
                }

                foreach (var retrieveResult in response.MultiRetrieveResult)
                {
                    foreach (var domainEntity in retrieveResult.Items)
                    {
                        if (domainEntity is T entity)
                        {
                            entity.PopulateCustomProperties();

                            entities.Add(entity);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (this.HandleServerErrors)
                {
                    ServiceTool.HandleServerException(ex, "QueryService.MultiRetrieve", ProjectResources.MultiItemRetrievalAction, Logger, true);
                }
                else
                {
                    throw ex;
                }
            }
            finally
            {
                channel.OperationTimeout = originalOperationTimeout;
            }

            return entities;
        }

        /// <summary>
        /// Retrieves T entities using the provided options.
        /// </summary>
        /// <param name="optionsCollection">The collection of retrieval options.</param>
        /// <returns>A collection of collection of T entities.</returns>
        public virtual List<List<T>> MultiRetrieveGrouped(RetrievalOptions[] optionsCollection)
        {
            // Returns one inner list per options entry, in response order. This path never reads
            // the session cache or changes the timeout.
            var multiRetrieveResult = new List<List<T>>();

            var request = new MultiRetrieveRequest(GetSessionHeader(), RegionContext, optionsCollection);

            try
            {
                MultiRetrieveResponse response;
                using (new ApplicationWaitService())
                using (Logger.CreateDebugScope($"IQueryService.MultiRetrieve {typeof(T).Name}"))
                {
                    response = QueryService.MultiRetrieve(request);
                }

                foreach (var retrieveResult in response.MultiRetrieveResult)
                {
                    var partialResult = new List<T>();
                    foreach (var domainEntity in retrieveResult.Items)
                    {
                        if (domainEntity is T entity)
                        {
                            entity.PopulateCustomProperties();
                            partialResult.Add(entity);
                        }
                    }

                    multiRetrieveResult.Add(partialResult);
                }
            }
            catch (Exception ex)
            {
                if (this.HandleServerErrors)
                {
                    ServiceTool.HandleServerException(ex, "QueryService.MultiRetrieve", ProjectResources.MultiItemRetrievalAction, Logger, true);
                }
                else
                {
                    throw ex;
                }
            }

            return multiRetrieveResult;
        }

        /// <summary>
        /// Retrieves T entities using the provided options.
        /// </summary>
        /// <param name="options">The retrieval options.</param>
        /// <param name="info">Additional retrieval information.</param>
        /// <returns>The set of entities based on the <see cref="RetrievalOptions" />.</returns>
        public virtual RetrievalResults RetrieveResults(RetrievalOptions options, RetrievalInformation info = null)
        {
            var response = new RetrieveResponse();

            var request = CreateRetrieveRequest(options);

            try
            {
                // The in-flight token is removed in finally, whether or not the request succeeds.
                OpenRetrievalRequests.Add(new object());
                var loggerMessage = new StringBuilder();
                loggerMessage.AppendFormat("Retrieving Paged={0}", options.Paged);
                if (options.Paged)
                {
                    loggerMessage.AppendFormat(" Size={0}", options.PageSize);
                }

                Stopwatch watch = Stopwatch.StartNew();
                if (options.Type == "Region")
                {
                    Logger.LogInfo("Retrieving Region...");
                }

                using (Logger.CreateDebugScope(loggerMessage.ToString()))
                {
                    if (UserPermissions.HasSaveOnDemand
                        && (this.RetrieveFromSessionCache || info?.UseSessionCache == true))
                    {
                        response.RetrieveResult = RetrieveFromRoutingServiceCache(request);
                    }
                    else
                    {
                        response = QueryService.Retrieve(request);
                    }
                }

                watch.Stop();
                if (options.Type == "Region")
                {
                    Logger.LogInfo(string.Format("Retrieving Region Completed In {0}", watch.Elapsed));
                }

                foreach (var domainEntity in response.RetrieveResult.Items)
                {
                    // Custom properties are populated on every returned item, including items of
                    // other types.
                    domainEntity.PopulateCustomProperties();
                }

                if (info != null)
                {
                    info.ErrorOccurred = false;
                    info.Exception = null;
                }
            }
            catch (Exception ex)
            {
                if (info != null)
                {
                    info.ErrorOccurred = true;
                    info.Exception = ex;
                }

                if (this.HandleServerErrors)
                {
                    // Memory and timeout failures are only logged, and only when the caller opts
                    // in through info. Other errors are shown.
                    var failSilently = (ex is InsufficientMemoryException || ex is System.TimeoutException)
                        && info != null && info.FailSilentlyOnMemoryBufferOverflowException;

                    if (failSilently)
                    {
                        // We still want to log the exception and stack trace from server
                        // to be viewable from the Client Log based on Log Level.
                        Logger.LogError("Exception thrown: ", ex, false);
                    }
                    else
                    {
                        ServiceTool.HandleServerException(ex, "QueryService.Retrieve", ProjectResources.DataRetrievalAction, Logger, true);
                    }
                }
                else
                {
                    throw ex;
                }
            }
            finally
            {
                OpenRetrievalRequests.TryTake(out _, 100);
            }

            // After a handled error, this is the empty response's result, and callers check it for
            // null.
            return response.RetrieveResult;
        }

        /// <summary>
        /// Retrieves a T entity with the provided key.
        /// </summary>
        /// <param name="key">The key to retrieve the T entity by.</param>
        /// <param name="propertyOptions">Additional retrieval properties if any.</param>
        /// <param name="includeDeleted">Flag to indicates to include soft deleted non-instantiable entitites.</param>
        /// <param name="info">Additional retrieval information.</param>
        /// <returns>
        /// A T entity with the supplied key.
        /// </returns>
        public virtual T RetrieveEntityByKey(long key, PropertyOptions propertyOptions = null, bool includeDeleted = false, RetrievalInformation info = null)
        {
            var equalToExpression = new EqualToExpression
            {
                PropertyName = "EntityKey",
                Value = key
            };

            var options = new RetrievalOptions
            {
                PropertyInclusionMode = propertyOptions != null ? PropertyInclusionMode.Include : PropertyInclusionMode.Exclude,
                Type = typeof(T).Name,
                Paged = false,
                Expression = equalToExpression,
                PropertyOptions = propertyOptions,
                IncludeDeleted = includeDeleted
            };

            var retrieveResults = RetrieveResults(options, info);
            // Anything other than exactly one match, including none, returns default(T).
            if (retrieveResults != null && retrieveResults.Items.Length == 1)
            {
                return retrieveResults.Items[0] as T;
            }

            return default(T);
        }

        /// <summary>
        /// Gets the T entity with the provided key.
        /// </summary>
        /// <param name="item">The item to refresh.</param>
        /// <returns>The retrieved entity.</returns>
        public T RefreshEntity(T item)
        {
            T retrievedEntity = default(T);
            try
            {
                retrievedEntity = this.RetrieveEntityByKey(item.EntityKey);
                // Publishes an update with the old instance as the before-item and the freshly
                // retrieved one as the after-item.
                this.PublishEvent(ActionType.Update, new List<T> { item }, new List<T> { retrievedEntity });
            }
            catch (Exception ex)
            {
                if (this.HandleServerErrors)
                {
                    ServiceTool.HandleServerException(ex, "QueryService.Retrieve", ProjectResources.DataRetrievalAction, Logger, true);
                }
                else
                {
                    throw ex;
                }
            }

            return retrievedEntity;
        }

        /// <summary>
        /// Retrieves the entities with the specified keys.
        /// </summary>
        /// <param name="keys">The keys.</param>
        /// <param name="propertyOptions">The propertyOptions.</param>
        /// <param name="info">The info.</param>
        /// <param name="includeDeleted">Flag to indicates to include soft deleted non-instantiable entitites.</param>
        /// <returns>List of entities.</returns>
        public List<T> RetrieveEntitiesByKeys(List<long> keys, PropertyOptions propertyOptions = null, RetrievalInformation info = null, bool includeDeleted = false)
        {
            // One equality test per key, combined with OR. The server's result order is kept, keys
            // with no match are simply absent, and duplicate keys do not duplicate results.
            var expressions = new List<EqualToExpression>();
            foreach (var key in keys)
            {
                expressions.Add(
                    new EqualToExpression()
                    {
                        PropertyName = "EntityKey",
                        Value = key
                    });
            }

            var options = new RetrievalOptions()
            {
                PropertyInclusionMode = propertyOptions != null ? PropertyInclusionMode.Include : PropertyInclusionMode.Exclude,
                Type = typeof(T).Name,
                Paged = false,
                Expression = new OrExpression { Expressions = expressions.ToArray() },
                PropertyOptions = propertyOptions,
                IncludeDeleted = includeDeleted
            };

            var retrieveResults = RetrieveResults(options, info);
            if (retrieveResults != null && retrieveResults.Items != null)
            {
                var entities = new List<T>();
                foreach (var item in retrieveResults.Items)
                {
                    // Every returned item must be a T, or this cast throws.
                    var entity = (T)item;

                    entities.Add(entity);
                }

                return entities;
            }

            return new List<T>();
        }

        #endregion Methods
    }
}
