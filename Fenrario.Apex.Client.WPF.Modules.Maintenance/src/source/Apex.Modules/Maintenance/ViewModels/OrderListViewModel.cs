/*
 * Shows orders in a list that loads them in one of two ways: page by page from the server with
 * each page cached by number, or, in session-only mode or with batch-retrieval permission, all at
 * once in 2000-row server pages that become a master list searched in memory. SetPagingMode picks
 * the mode, Retrieve and RetrievePaged fetch, and GetData and SearchData feed the grid. Subscribed
 * events clear the page cache, reset the query hint and refresh, or set NeedsRefresh when the view
 * is hidden. Every view configuration is given a session-date filter when it has no date criteria.
 */
#region Using Directives

using DevExpress.Mvvm;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Persistence;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Mapping;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Planning.Events;
using Fenrario.Base.Persistence;
using Fenrario.Base.SystemExtensions;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading.Tasks;
using System.Windows;
using Task = System.Threading.Tasks.Task;

#endregion

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    public class OrderListViewModel : EntityListViewModel<Order>
    {
        #region Constants

        // ReSharper disable once InconsistentNaming
        private readonly List<string> _dateFieldNames = new List<string>() {_beginDateFieldName, _createdTimeFieldName, _sessionDateFieldName};

        #endregion


        #region Constructors

        /// <summary>
        /// The order of steps matters: the persisted toggle state is restored before the default
        /// time filter and the query hint are set up, and the event subscriptions are made last,
        /// just before the display flags are computed.
        /// </summary>
        public OrderListViewModel(IEntityDataService<Order> entityDataService, ServerPersistableDataService serverPersistableDataService, MaintenancePersistableSettings maintenanceSettings, 
            IUnityContainer container, IUserMessageService userMessageService, CorePersistableSettings coreSettings, ICustomLogger customLogger, 
            IEventAggregator eventAggregator)
            : base(entityDataService, serverPersistableDataService, eventAggregator, container, coreSettings, userMessageService, customLogger)
        {
            IsShowForSessionOnlyEnabled = true;

            _settings = maintenanceSettings.OrderListViewSettings;
            // The toggle starts from the value saved in settings, and OnDispose writes the current
            // value back, so the choice carries over between sessions of this view.
            InitializeIsShowForSessionOnlyToggled(_settings.ShowOrdersForSessionOnly);
            _eventAggregator = eventAggregator;

            // Starts empty so that a client-side search run before the first GetData finds zero
            // orders instead of failing on a null list.
            _baseEntities = new List<Order>();

            // Each persisted configuration gets AllowFilterSetup, loses its empty top-level groups
            // and, if it has no date criteria, gains SessionDate >= beginning of last month.
            ApplyDefaultTimeFilterToViewConfigurations(PersistedViewConfigurations.Items);

            _getQueryExecutionHints = GetQueryExecutionHints();

            // Deleted sessions, routes and unassigned order groups, updated unassigned order
            // groups and explicit refresh requests all go through HandleOrdersChangedEvents. Each
            // Subscribe here has a matching Unsubscribe in OnDispose, so adding a subscription
            // means adding its removal there too.
            eventAggregator.GetEvent<EntitiesDeletedEvent<DailyRoutingSession>>().Subscribe(HandleOrdersChangedEvents);
            eventAggregator.GetEvent<EntitiesDeletedEvent<Route>>().Subscribe(HandleOrdersChangedEvents);
            eventAggregator.GetEvent<EntitiesDeletedEvent<UnassignedOrderGroup>>().Subscribe(HandleOrdersChangedEvents);
            eventAggregator.GetEvent<RefreshOrdersEvent>().Subscribe(HandleOrdersChangedEvents);
            eventAggregator.GetEvent<EntitiesUpdatedEvent<UnassignedOrderGroup>>().Subscribe(HandleOrdersChangedEvents);
            // A change of routing session context is handled on its own path, because it also
            // resets the working view configuration.
            eventAggregator.GetEvent<RoutingSessionContextChangedEvent>().Subscribe(HandleRoutingSessionContextChangedEvent);
            eventAggregator.GetEvent<GeneralOptionsChangedEvent>().Subscribe(HandleOptionsChanged);

            // Computed once here and again on every GeneralOptionsChangedEvent, so the in-memory
            // search follows the current display settings.
            SetColumnDisplayOptions();
        }

        protected void HandleOptionsChanged(object o)
        {
            SetColumnDisplayOptions();
        }

        /// <summary>
        /// Location and order class identifiers are included in the search only when their display
        /// type is IdentifierOnly or IdentifierAndDescription. Any other type leaves them out. The
        /// two flags are passed to each Order.SearchText call in SearchData.
        /// </summary>
        private void SetColumnDisplayOptions()
        {
            var locationType = RelatedEntityDisplaySetting.DisplaySettingFor(typeof(Location));
            if ((locationType.DisplayType == RelatedEntityDisplayType.IdentifierOnly) || (locationType.DisplayType == RelatedEntityDisplayType.IdentifierAndDescription))
            {
                _showLocationIds = true;
            }
            else
            {
                _showLocationIds = false;
            }

            var orderClassType = RelatedEntityDisplaySetting.DisplaySettingFor(typeof(OrderClass));
            if ((orderClassType.DisplayType == RelatedEntityDisplayType.IdentifierOnly) || (orderClassType.DisplayType == RelatedEntityDisplayType.IdentifierAndDescription))
            {
                _showOrderClassIds = true;
            }
            else
            {
                _showOrderClassIds = false;
            }
        }

        /// <summary>
        /// The await is on a task that has already completed, so the method runs synchronously to
        /// the end. It logs, sets the hint flag to true, and returns false only if logging throws.
        /// </summary>
        private async Task<bool> GetQueryExecutionHints()
        {
            await Task.FromResult(true);

            const string logHeader = "Order Query Hints - ";
            try
            {
                CustomLogger.LogInfo($"{logHeader}checking for order query hints...");
                _setPrimaryTaskExpressionHint = true;
            }
            catch (Exception exception)
            {
                CustomLogger.LogError(exception.Message, exception);
                return false;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// The mode is None when all items fit in one page, when session-only is toggled, or when
        /// the user may batch-retrieve. The last two are the same conditions under which Retrieve
        /// fetches every order at once. Example: with PageSize 100 and neither option set,
        /// ItemCount 150 gives Paged and ItemCount 80 gives None.
        /// </summary>
        protected override void SetPagingMode()
        {

            PagingMode oldMode = PageMode;

            if (ItemCount <= PageSize || IsShowForSessionOnlyToggled || UserPermissions.HasOrderBatchRetrieval)
            {
                PageMode = PagingMode.None;
            }
            else
            {
                PageMode = PagingMode.Paged;
            }

            // The page-changed notification is raised only when the mode actually changes, not on
            // every call.
            if (oldMode != PageMode)
            {
                FirePageChanged();
            }
        }

        /// <summary>
        /// _isDisposed is set first so that a Retrieve loop running on another thread stops at its
        /// next page check. The toggle is saved before base disposal.
        /// </summary>
        protected override void OnDispose()
        {
            _isDisposed = true;
            _settings.ShowOrdersForSessionOnly = IsShowForSessionOnlyToggled;
            base.OnDispose();

            _eventAggregator.GetEvent<EntitiesDeletedEvent<DailyRoutingSession>>().Unsubscribe(HandleOrdersChangedEvents);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<Route>>().Unsubscribe(HandleOrdersChangedEvents);
            _eventAggregator.GetEvent<EntitiesDeletedEvent<UnassignedOrderGroup>>().Unsubscribe(HandleOrdersChangedEvents);
            _eventAggregator.GetEvent<RefreshOrdersEvent>().Unsubscribe(HandleOrdersChangedEvents);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<UnassignedOrderGroup>>().Unsubscribe(HandleOrdersChangedEvents);
            _eventAggregator.GetEvent<RoutingSessionContextChangedEvent>().Unsubscribe(HandleRoutingSessionContextChangedEvent);
            _eventAggregator.GetEvent<GeneralOptionsChangedEvent>().Unsubscribe(HandleOptionsChanged);
        }

        /// <summary>
        /// Client-side search only works in None mode, where _baseEntities holds every loaded
        /// order. In paged mode the search goes back to the server.
        /// </summary>
        protected override DataLoadResult SearchData()
        {

            if (PageMode == PagingMode.None)
            {
                Stopwatch stopwatch = Stopwatch.StartNew();

                // Filter
                string searchText = SearchText.ToLower();
                // In the search text, "|" character represent adjacent but separate cells in the grid, which will never naturally occur when searching
                searchText = searchText.Replace("|", "");
                // Null orders are skipped. An empty search text matches every order, because
                // Contains("") is true. Example: typing "AB|12" searches for "ab12".
                var sourceEntities = _baseEntities.Where(o => o != null && o.SearchText(_showLocationIds, _showOrderClassIds, CustomLogger).Contains(searchText)).ToList();

                stopwatch.Stop();
                CustomLogger.LogInfo($"Client-side search completed in {stopwatch.ElapsedMilliseconds}ms");

                // totalItems is the number of orders that matched, not the size of the master
                // list.
                return new DataLoadResult { totalItems = sourceEntities.Count, entities = sourceEntities };
            }

            // In paged mode the server results are turned into client orders one by one, and a
            // null entity list is passed through unchanged.
            var results = base.SearchData();
            if (results.entities != null)
            {
                results.entities = results.entities.Select(o => o.ConvertToClientOrder()).ToList();
            }
            return results;
        }

        /// <summary>
        /// The loaded entities become the master list used by client-side search and patched by
        /// Update.
        /// </summary>
        protected override DataLoadResult GetData()
        {
            var results = base.GetData();
            _baseEntities = results.entities;
            return results;
        }

        /// <summary>
        /// Clears the page cache first so a refresh fetches pages from the server again instead of
        /// returning cached ones.
        /// </summary>
        protected override void RefreshItemsExecute(object updateCacheParam)
        {
            _pageResults.Clear();
            base.RefreshItemsExecute(updateCacheParam);
        }

        /// <summary>
        /// A new filter changes what each page contains, so the cached pages and the hint are
        /// dropped before filtering.
        /// </summary>
        protected override void FilterEntities(EntityViewConfiguration<Order> viewConfiguration)
        {
            ResetHints();
            _pageResults.Clear();
            base.FilterEntities(viewConfiguration);
        }

        /// <summary>
        /// Sorting does nothing while ResetListData runs. Otherwise the cache is cleared, because
        /// page contents depend on sort order.
        /// </summary>
        protected override void SortEntities(EntityViewConfiguration<Order> viewConfiguration)
        {
            if (_resettingListData) return;

            _pageResults.Clear();
            base.SortEntities(viewConfiguration);
        }

        /// <summary>
        /// A new data-service context makes the cached pages stale, so they are cleared along with
        /// the hint.
        /// </summary>
        protected override void HandleEntityDataServiceContextChanged()
        {
            ResetHints();
            _pageResults.Clear();
            base.HandleEntityDataServiceContextChanged();
        }

        /// <summary>
        /// The paging mode is worked out again from the new toggle state before the cache is
        /// cleared and base handling runs.
        /// </summary>
        protected override void OnShowAllOrForSessionOnlyToggled()
        {
            ResetHints();
            SetPagingMode();
            _pageResults.Clear();
            base.OnShowAllOrForSessionOnlyToggled();
        }

        /// <summary>
        /// Only the first top-level EqualTo on UnassignedOrderGroupEntityKey is dropped. One nested
        /// inside And or Or groups stays, so the order query is not limited to a single unassigned
        /// order group at the top level.
        /// </summary>
        protected override SimpleExpressionBase[] GetQueryExpressions()
        {
            var expressions = base.GetQueryExpressions();
            
            // remove assigned unassigned predicate
            var assignedExpression = expressions.OfType<EqualToExpression>().FirstOrDefault(e => e.PropertyName == "UnassignedOrderGroupEntityKey");
            if (assignedExpression != null)
            {
                var expressionsList = expressions.ToList();
                expressionsList.Remove(assignedExpression);
                expressions = expressionsList.ToArray();
            }

            return expressions;
        }

        /// <summary>
        /// returns the start date expression for orders and routing session
        /// </summary>
        /// <param name="expressions"></param>
        /// <returns></returns>
        private GreaterThanOrEqualToExpression GetStartDateExpression(SimpleExpressionBase[] expressions)
        {
            // Looks only in top-level And groups and returns the first >= comparison on
            // SessionDate from the first group that has one. Returns null when there is none.
            var dateExpression = expressions.OfType<AndExpression>().FirstOrDefault(e => e.Expressions != null &&
                                                                                         e.Expressions.OfType<GreaterThanOrEqualToExpression>().Any(gte => gte.PropertyName == _sessionDateFieldName));

            return dateExpression?.Expressions.OfType<GreaterThanOrEqualToExpression>().FirstOrDefault(gte => gte.PropertyName == _sessionDateFieldName);
        }

        /// <summary>
        /// Strips every SessionDate, SessionDescription and Session.Mode comparison from top-level
        /// And groups. The groups are changed in place, so the caller's AndExpression objects are
        /// altered too. Example: [And[SessionDate&gt;=X, Status=1], And[SessionDate&gt;=X]] becomes
        /// [And[Status=1]].
        /// </summary>
        private SimpleExpressionBase[] RemoveStartDateExpression(SimpleExpressionBase[] expressions)
        {
            var andExpression = expressions.OfType<AndExpression>().Where(e => e.Expressions != null && e.Expressions.OfType<ComparisonExpressionBase>().Any(ce => _sessionFieldNames.Contains(ce.PropertyName)));
            // When no group mentions a session field, the input array is returned as it is.
            if (andExpression == null || !andExpression.Any())
                return expressions;

            var expressionsList = expressions.ToList();
            foreach (var expression in andExpression)
            {
                // Removals are made on a copy, so the enumeration over expression.Expressions is
                // not changed while it runs.
                var ex = expression.Expressions.ToList();
                foreach (var sessionDateRfetExpression in expression.Expressions.OfType<ComparisonExpressionBase>().Where(ce => _sessionFieldNames.Contains(ce.PropertyName)))
                {
                    ex.Remove(sessionDateRfetExpression);
                }

                // A group left with no comparisons is removed entirely rather than kept as an
                // empty And.
                if (!ex.Any())
                    expressionsList.Remove(expression);
                else
                    expression.Expressions = ex.ToArray();
            }
            return expressionsList.ToArray();
        }

        /// <summary>
        /// The hint is set before either path runs. Standard paging applies unless session-only is
        /// toggled or the user may batch-retrieve. Only in those cases is every matching order
        /// pulled down page by page.
        /// </summary>
        protected override DataLoadResult Retrieve()
        {
            _setPrimaryTaskExpressionHint = true;

            if (!IsShowForSessionOnlyToggled && !UserPermissions.HasOrderBatchRetrieval)
            {
                // Use standard paging unless all the orders are to be retrieved
                return RetrievePaged();
            }

            // With no active view configuration there are no columns or identifier to work with,
            // so the base retrieval is used.
            if (ActiveViewConfiguration == null) return base.Retrieve();

            var loadResult = new DataLoadResult
            {
                totalItems = 0,
                entities = null
            };

            // The collection holds at most two tokens. When two are already present, this call
            // returns an empty result at once.
            if (_retrievalBlockingCollection.Count > 1)
            {
                // only allow two calls at a time, so skip this
                return loadResult;
            }

            // Properties to Include
            var propertyDescriptorList = Container.Resolve<EntityPropertyDescriptorList<Order>>();
            // Default inclusion applies when the descriptor list has no retrieval options.
            // Otherwise the explicit options below decide which properties are fetched.
            var propertyInclusionMode = propertyDescriptorList.RetrieveListPropertyOptions == null
                ? PropertyInclusionMode.Default
                : PropertyInclusionMode.Options;

            // Enable the required properties.
            var propertyOptions = propertyDescriptorList.RetrieveListPropertyOptions as OrderPropertyOptions;
            // All properties are switched off first, then the fields needed for presentation and
            // the visible columns are switched back on, so only needed data comes over the wire.
            if (propertyOptions != null)
            {
                // Disable all properties.
                propertyOptions.DisableAllProperties();

                //Enable required options for presentation purpose.
                SetRequiredPropertyOptions(propertyOptions);

                // Enable the columns to display.
                propertyOptions.EnableProperties(ActiveViewConfiguration.ColumnsToDisplayPropertyNames);
            }

            // override the default paging criteria for Orders.
            int orderRetrievalPageSize = 2000;
            // Totals are not requested and no sort order is sent. The loop below moves PageIndex
            // on from 0 until a page comes back short.
            var retrievalOptions = new RetrievalOptions
            {
                PageIndex = 0,
                PageSize = orderRetrievalPageSize,
                Paged = true,
                ReturnTotalItems = false,
                ReturnTotalPages = false,
                Expression = new AndExpression { Expressions = GetQueryExpressions().ConvertToServerExpressionList().ToArray() },
                IncludeDeleted = IsShowDeletedToggled,
                Type = "Order",
                PropertyInclusionMode = propertyInclusionMode,
                PropertyOptions = propertyOptions,
                Order = null // override the default sorting criteria for Orders.
            };

            // The region override applies to every page request in the loop and is cleared after
            // the loop completes.
            EntityDataService.RegionContextOverride = RegionContextOverride;

            RetrievalResults results = null;

            loadResult.entities = new List<Order>();

            // Store the original QueryService OperationTimeout
            TimeSpan originalOperationTimeout = ((IClientChannel)Container.Resolve<Fenrario.Apex.Client.WPF.Infrastructure.Services.IQueryService>()).OperationTimeout;
            // Override the QueryService Operation Timeout
            // OperationTimeout of 2 minutes
            ((IClientChannel)Container.Resolve<Fenrario.Apex.Client.WPF.Infrastructure.Services.IQueryService>()).OperationTimeout = TimeSpan.FromMinutes(2);

            // Captured so the loop can notice that the user switched view configuration while
            // pages were still loading.
            string activeViewConfigurationIdentifier = ActiveViewConfiguration.Identifier;

            var timer = Stopwatch.StartNew();
            try
            {
                // Adds this call's token, and the finally block takes one back out. Each pass of
                // the loop returns the orders gathered so far when the user is logged out, the
                // view is disposed, or a second token is present.
                _retrievalBlockingCollection.Add(new object());

                do
                {
                    if (!ApplicationPropertiesTool.IsUserLoggedIn
                        || _retrievalBlockingCollection.Count > 1
                        || _isDisposed)
                    {
                        return loadResult;
                    }

                    RetrievalInformation retrievalInformation = null;
                    // A null RetrievalInformation is passed unless the hint flag is false, in
                    // which case the server is told not to set the primary task expression.
                    if (!_setPrimaryTaskExpressionHint)
                    {
                        retrievalInformation = new RetrievalInformation() { SetPrimaryTaskExpression = false };
                    }

                    DateTime start = DateTime.Now;
                    results = DataRetrievalFunction(retrievalOptions, retrievalInformation);
                    DateTime finish = DateTime.Now;

                    // After a switch of view configuration, the loop stops and returns what it has
                    // gathered, without the de-duplication further down.
                    if (activeViewConfigurationIdentifier != ActiveViewConfiguration.Identifier)
                    {
                        return loadResult;
                    }

                    if (results != null)
                    {
                        // Each item is cast to Order, so the retrieval function must return order
                        // entities for this type.
                        foreach (var entity in results.Items)
                        {
                            loadResult.entities.Add((Order)entity);
                        }
                    }

                    // PageIndex is advanced before logging, so the log shows 1-based page numbers.
                    // The loop goes on while a page comes back full. Example: 4500 orders arrive
                    // as 2000, 2000 and 500, and the short page ends the loop. With exactly 4000
                    // orders, a third request returning 0 items ends it.
                    retrievalOptions.PageIndex = retrievalOptions.PageIndex + 1;

                    if (results != null)
                        CustomLogger.LogInfo($"Retrieved Page {retrievalOptions.PageIndex} of {results.Items.Count()} orders in {(finish - start).TotalSeconds} seconds.");

                } while (results != null && results.Items.Count() == retrievalOptions.PageSize);
            }
            finally
            {
                // Waits at most 100 ms to take a token back out of the collection.
                _retrievalBlockingCollection.TryTake(out _, 100);
            }

            // Distinct removes orders that appear on more than one page, using Order equality.
            loadResult.entities = loadResult.entities.Distinct().ToList();

            timer.Stop();
            CustomLogger.LogInfo($"{timer.Elapsed.TotalSeconds} seconds to retrieve orders.");

            // Restore the QueryService OperationTimeout
            ((IClientChannel)Container.Resolve<Fenrario.Apex.Client.WPF.Infrastructure.Services.IQueryService>()).OperationTimeout = originalOperationTimeout;
            // Disable the RegionContextOverride
            EntityDataService.RegionContextOverride = null;

            return loadResult;
        }

        /// <summary>
        /// Performs request for data based on user's paging request
        /// Keeps track of what page of data it already has and returns the next page if the user requests more data
        /// </summary>
        /// <returns></returns>
       
        private DataLoadResult RetrievePaged()
        {
            // if page of data has been downloaded, return back that data
            if (_pageResults.TryGetValue(PageNumber, out var results))
            {
                // A page already fetched since the last cache clear is returned without a server
                // call.
                CustomLogger.LogInfo($"Returning cached orders for page: {PageNumber}.");
                return results;
            }

            var timer = Stopwatch.StartNew();
            results = base.Retrieve();
            timer.Stop();

            // The page is stored whether or not another thread has filled the same key in the
            // meantime, and the newest result wins.
            if (_pageResults.ContainsKey(PageNumber))
            {
                _pageResults[PageNumber] = results;
            }
            else
            {
                _pageResults.TryAdd(PageNumber, results);
            }

            CustomLogger.LogInfo($"{timer.Elapsed.TotalSeconds} seconds to retrieve orders.");

            return results;
        }

        /// <summary>
        /// After the base work, the background job is marked cancelled while a full retrieval still
        /// holds a token.
        /// </summary>
        protected override void bgRetriever_DoWork(object sender, DoWorkEventArgs args)
        {
            base.bgRetriever_DoWork(sender, args);

            if (_retrievalBlockingCollection.Count > 0)
            {
                args.Cancel = true;
                return;
            }
            args.Cancel = false;
        }

        #region Protected/Private Methods
        //If the view configuration is the default, clear its expressions before reapplying the default session date filter
        protected override void UpdateRestoredViewConfigurationPriorToSaving(EntityViewConfiguration<Order> entityViewConfiguration)
        {
            // Example: a default configuration holding [And[Status=1]] is cleared and then ends up
            // as [And[SessionDate >= beginning of last month]].
            if (entityViewConfiguration.IsDefault)
            {
                entityViewConfiguration.Expressions.Clear();
            }
            ApplyDefaultTimeFilterToViewConfigurations(new List<EntityViewConfiguration<Order>> { entityViewConfiguration });
        }

        /// <summary>
        /// The flag turns SortEntities into a no-op during the base reset. The finally block clears
        /// it even when the reset throws, and the exception is written to the console and rethrown.
        /// </summary>
        protected override void ResetListData()
        {
            try
            {
                _resettingListData = true;
                base.ResetListData();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
            finally
            {
                _resettingListData = false;
            }
        }

        /// <summary>
        /// The master list entry is found with IndexOf, so it depends on Order equality. The base
        /// result is returned whether or not the item was found.
        /// </summary>
        protected override bool Update(Order item)
        {
            var wasSuccessful = base.Update(item);

            // Also update our master list
            var index = _baseEntities?.IndexOf(item) ?? -1;
            if (_baseEntities != null && index >= 0 && index < _baseEntities.Count)
            {
                _baseEntities[index] = item;
            }

            return wasSuccessful;
        }

        /// <summary>
        /// An empty list returns without raising any event. Only orders whose update succeeded go
        /// into the Changed notification.
        /// </summary>
        public override void UpdateEntities(List<Order> orders)
        {
            if (orders.Count == 0) return;

            var entitiesUpdated = new List<Order>();

            foreach (var order in orders)
            {
                if (Update(order))
                {
                    entitiesUpdated.Add(order);
                }
            }

            if (entitiesUpdated.Any())
            {
                FireEntitiesChanged(new CollectionChangedEventArgs<Order>(CollectionChangedType.Changed, entitiesUpdated));
            }

            // Check whether the session is still valid.
            if (RoutingSessionContext.Current != null)
            {
                // If there are any modified orders that are not part of the current
                // session then refresh the list.
                if (entitiesUpdated.Any(o => o.SessionEntityKey != RoutingSessionContext.Current.Session?.EntityKey))
                { 
                    // Example: with current session key S1, updated orders whose keys are S1 and
                    // S2 cause a refresh, because S2 is not in the session. With no current
                    // session there is never a refresh here.
                    Refresh(false, false);
                }
            }
        }
        #endregion

        /// <summary>
        /// Replaced on each GetData and patched entry by entry by Update. SearchData reads it in
        /// None mode.
        /// </summary>
        private List<Order> _baseEntities { get; set; }

        /// <summary>
        /// A hidden view only records that a refresh is pending, and OnActivate carries it out
        /// later. A visible view drops cached pages and the hint, then refreshes without updating
        /// the cache.
        /// </summary>
        private void HandleOrdersChangedEvents(object o)
        {
            if (!IsVisible)
            {
                NeedsRefresh = true;
                return;
            }
            _pageResults.Clear();
            ResetHints();
            Refresh(false);
        }

        /// <summary>
        /// The working configuration is reset to a copy of the active configuration's expressions.
        /// A refresh with cache update and wait cursor follows only in session-only mode.
        /// </summary>
        private void HandleRoutingSessionContextChangedEvent(object o)
        {
            _pageResults.Clear();
            ResetHints();

            WorkingViewConfiguration.Expressions.Clear();
            WorkingViewConfiguration.Expressions.AddRange(ActiveViewConfiguration.Expressions);

            if (IsShowForSessionOnlyToggled)
            {
                Refresh(true, true);
            }
        }

        /// <summary>
        /// These fields are switched on regardless of the visible columns, after all properties
        /// have been disabled and before the columns are enabled in Retrieve.
        /// </summary>
        private void SetRequiredPropertyOptions(OrderPropertyOptions propertyOptions)
        {
            propertyOptions.Type = true;
            propertyOptions.Tasks = true;
            propertyOptions.PrimaryTaskEntityKey = true;
            propertyOptions.SessionDate = true;
            propertyOptions.SessionIsDeleted = true;
            propertyOptions.ServiceLocationCustomProperties = true;
            propertyOptions.IsDeleted = true;
            propertyOptions.CustomRelatedEntities = true;
            propertyOptions.TasksOptions.IsPrimary = true;
            propertyOptions.TasksOptions.LocationEntityKey = true;
            propertyOptions.TasksOptions.LocationAddress = true;
            propertyOptions.TasksOptions.LocationDescription = true;
            propertyOptions.TasksOptions.RouteHeaders = true;
        }

        /// <summary>
        /// Checks if the view configuration contains a date expression
        /// </summary>
        /// <param name="viewConfig"></param>
        /// <returns></returns>
        private bool HasSessionDateExpression(EntityViewConfiguration<Order> viewConfig)
        {
            // Only top-level And groups are checked, for >=, <= or == comparisons on SessionDate,
            // BeginDate or CreatedTime. Or groups and nested groups are not checked. Example: a
            // lone CreatedTime <= X counts as a date filter, so no session-date filter is added.
            return viewConfig.Expressions.OfType<AndExpression>().Any(e => e.Expressions != null && 
                                                                            (e.Expressions.OfType<GreaterThanOrEqualToExpression>().Any(gte => _dateFieldNames.Contains(gte.PropertyName)) ||
                                                                            e.Expressions.OfType<LessThanOrEqualToExpression>().Any(gte => _dateFieldNames.Contains(gte.PropertyName)) ||
                                                                            e.Expressions.OfType<EqualToExpression>().Any(gte => _dateFieldNames.Contains(gte.PropertyName))));
        }

        /// <summary>
        /// Adds a session date expression to the passed in view configuration
        /// </summary>
        /// <param name="viewConfig"></param>
        private void AddSessionDateExpression(EntityViewConfiguration<Order> viewConfig)
        {
            // The added filter is relative, so it moves with the current date: beginning of last
            // month, not a fixed day.
            var sessionDateExpression = new GreaterThanOrEqualToExpression
            {
                PropertyName = _sessionDateFieldName,
                Value = RelativeDateTime.BeginningLastMonth
            };

            // The comparison is appended to the existing group when the configuration has exactly
            // one And group and exactly one SimpleExpressionBase entry. Otherwise a new And group
            // is added. Example: [And[A,B]] becomes [And[A,B,SessionDate>=…]], while [And[A],
            // Or[B]] gets a third group.
            if (viewConfig.Expressions.OfType<AndExpression>().Count() == 1 && viewConfig.Expressions.OfType<SimpleExpressionBase>().Count() == 1)
            {
                var parentExpression = viewConfig.Expressions.OfType<AndExpression>().First();
                // A group whose Expressions is null is treated as empty, so the date comparison
                // becomes its only member.
                var orderedExpressions = parentExpression.Expressions == null ? new List<SimpleExpressionBase>() : parentExpression.Expressions.ToList();
                orderedExpressions.Add(sessionDateExpression);
                parentExpression.Expressions = orderedExpressions.ToArray();
            }
            else
            {
                viewConfig.Expressions.Add(new AndExpression() { Expressions = new SimpleExpressionBase[] { sessionDateExpression } });
            }
        }

        /// <summary>
        /// Removes empty carved out parent expressions so that the start date expression doesn't get nested after removing it
        /// </summary>
        /// <param name="viewConfig"></param>
        private void RemoveEmptyTopLevelExpressions(EntityViewConfiguration<Order> viewConfig)
        {
            // Each loop removes one empty or null top-level And group and checks again until none
            // is left. Or groups are then handled the same way. Nested groups are left untouched.
            while (viewConfig.Expressions.OfType<AndExpression>().Where(ex => ex.Expressions == null || (!ex.Expressions.Any())).Any())
            {
                var emptyAndExpression = viewConfig.Expressions.OfType<AndExpression>().FirstOrDefault(ex => ex.Expressions == null || !ex.Expressions.Any());
                viewConfig.Expressions.Remove(emptyAndExpression);
            }

            while (viewConfig.Expressions.OfType<OrExpression>().Where(ex => ex.Expressions == null || (!ex.Expressions.Any())).Any())
            {
                var emptyOrExpression = viewConfig.Expressions.OfType<OrExpression>().FirstOrDefault(ex => ex.Expressions == null || !ex.Expressions.Any());
                viewConfig.Expressions.Remove(emptyOrExpression);
            }
        }

        // ReSharper disable once InconsistentNaming
        private void ApplyDefaultTimeFilterToViewConfigurations(List<EntityViewConfiguration<Order>> viewConfigurations)
        {
            // Empty groups are removed before the date check, so a configuration like [And[],
            // And[Status=1]] shrinks to one group and gets the date comparison appended to it,
            // rather than a new group added next to an empty one.
            viewConfigurations.ForEach(vc =>
            {
                vc.AllowFilterSetup = true;
                RemoveEmptyTopLevelExpressions(vc);

                if (!HasSessionDateExpression(vc))
                    AddSessionDateExpression(vc);
            });
        }

        /// <summary>
        /// Called wherever the query's inputs change, such as filter, context, toggle or order
        /// events, always together with clearing _pageResults.
        /// </summary>
        private void ResetHints()
        {
            _setPrimaryTaskExpressionHint = true;
            _getQueryExecutionHints = GetQueryExecutionHints();
        }

        /// <summary>
        /// Comparisons on these properties are the ones RemoveStartDateExpression strips from And
        /// groups.
        /// </summary>
        private static List<string> _sessionFieldNames = new List<string>() { _sessionDateFieldName, "SessionDescription", "Session.Mode" };
        #region Fields


        // ReSharper disable once NotAccessedField.Local
        private Task<bool> _getQueryExecutionHints;
        /// <summary>
        /// stores the current page number and results 
        /// </summary>
        private readonly ConcurrentDictionary<int, DataLoadResult> _pageResults = new ConcurrentDictionary<int, DataLoadResult>();
        // We're going to guard against someone trying to run two Order retrievals at once.
        private readonly BlockingCollection<object> _retrievalBlockingCollection = new BlockingCollection<object>(2);
        /// <summary>
        /// Retrieve sets it back to true before each retrieval.
        /// </summary>
        private bool _setPrimaryTaskExpressionHint = true;
        /// <summary>
        /// True only while ResetListData runs, so sorting is skipped during a reset.
        /// </summary>
        private bool _resettingListData;
        /// <summary>
        /// Set from the Location display setting in SetColumnDisplayOptions and passed to
        /// Order.SearchText.
        /// </summary>
        private bool _showLocationIds;
        private bool _showOrderClassIds;

        #region Inject Properties
        /// <summary>
        /// Kept so OnDispose can unsubscribe from the same aggregator that the constructor
        /// subscribed to.
        /// </summary>
        private IEventAggregator _eventAggregator;
        #endregion

        #region Local Properties

        /// <summary>
        /// Persisted settings whose ShowOrdersForSessionOnly is read at construction and written
        /// back on dispose.
        /// </summary>
        private OrderListViewSettings _settings;
        /// <summary>
        /// Checked by the Retrieve loop, so a disposed view stops requesting further pages.
        /// </summary>
        private bool _isDisposed;

        #endregion
        #endregion
        // ReSharper disable InconsistentNaming


        #region Constants

        private const string _sessionDateFieldName = "SessionDate";
        private const string _beginDateFieldName = "BeginDate";
        private const string _createdTimeFieldName = "CreatedTime";

        #endregion
        /// <summary>
        /// Set by order events that arrive while the view is hidden, and cleared by every Refresh.
        /// </summary>
        public bool NeedsRefresh { get; set; }

        /// <summary>
        /// The flag is cleared before the base refresh, so a refresh from any path also covers a
        /// pending one.
        /// </summary>
        public override void Refresh(bool updateCache, bool useWaitCursor = true)
        {
            NeedsRefresh = false;
            base.Refresh(updateCache, useWaitCursor);
        }

        /// <summary>
        /// Activation refreshes only when an order event arrived while the view was hidden, and
        /// never updates the cache.
        /// </summary>
        public override void OnActivate()
        {
            if (NeedsRefresh)
            {
                Refresh(false);
            }
        }
    }
}
