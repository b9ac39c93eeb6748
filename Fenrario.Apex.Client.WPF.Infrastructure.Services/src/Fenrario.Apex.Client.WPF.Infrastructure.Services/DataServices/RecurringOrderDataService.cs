/*
 * Loads, enriches and saves recurring orders for the WPF client on top of the generic entity data
 * service. Reads go through RetrieveResults, which adds a primary-task filter when the user lacks
 * save-on-demand permission and converts each result with ConvertToClientOrder, or through
 * RetrievePaged, which keeps fetching pages until a short page arrives.
 * AddServiceLocationsToRecurringOrders fills in each order's service location and that location's
 * account using batched key lookups. Saves either send per-order specs through SaveOrdersEx or,
 * for deletes, send only unassigned clones through the generic save. Save events are published
 * only while IsRunningInBackground is false.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using Fenrario.Base.SystemExtensions;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public class RecurringOrderDataService
        : EntityDataService<RecurringOrder>
    {
        #region - Private data -

        /// <summary>
        /// Page size for RetrievePaged, fixed once per process by the static constructor, and also
        /// the stop test for its loop.
        /// </summary>
        private static readonly int _maxRecurringOrders;

        readonly IEntityDataService<ServiceLocation> _locationDataService;
        readonly IEntityDataService<Account> _accountDataService;
        readonly IEntityRefreshDataService<Route> _routeRefreshService;
        readonly IUserMessageService _userMessageService;

        #endregion

        #region - Constructors -

        /// <summary>
        /// Runs once before first use, so changing the app setting afterwards has no effect until
        /// the process restarts.
        /// </summary>
        static RecurringOrderDataService()
        {
            //Get the maximum number of recurring orders to retrieve at one time. 
            //If the number of records retrieved equals this number, we will continually retrieve - in a paged fashion - until fewer records are found.
            var maxRecurringOrders = 2000;
            var maxTaskConfig = ConfigurationManager.AppSettings["ManifestExplorerMaxRecurringOrders"];
            int maxTaskValue;
            // A missing, empty or non-numeric setting leaves the default of 2000; for example
            // "500" gives pages of 500, while "abc" keeps 2000.
            if (!string.IsNullOrEmpty(maxTaskConfig) && int.TryParse(maxTaskConfig, out maxTaskValue))
            {
                maxRecurringOrders = maxTaskValue;
            }
            _maxRecurringOrders = maxRecurringOrders;
        }

        public RecurringOrderDataService(
            IEventAggregator eventAggregator, IQueryService queryService,
            SingleRegionContext regionContext, IUnityContainer container,
            IUserMessageService userMessageService, ICustomLogger logger,
            IEntityRefreshDataService<Route> routeRefreshService, 
            IEntityDataService<ServiceLocation> locationDataService,
            IEntityDataService<Account> accountDataService)
            : base(eventAggregator, queryService, regionContext, container, userMessageService, logger)
        {
            _routeRefreshService = routeRefreshService;
            _userMessageService = userMessageService;
            _locationDataService = locationDataService;
            _accountDataService = accountDataService;

            // Off by default, so saves publish their events unless a caller switches this on for
            // background work.
            IsRunningInBackground = false;
            // Asks the base service to serve retrievals from the session cache where it can.
            base.RetrieveFromSessionCache = true;
        }

        #endregion

        #region - Public properties -

        /// <summary>
        /// When true, PublishEvent suppresses the base save events; callers set it around work that
        /// must not notify the UI.
        /// </summary>
        public bool IsRunningInBackground { get; set; }

        #endregion

        #region - Public methods -

        /// <summary>
        /// Mutates the caller's options: Type is overwritten and the expression may gain a filter,
        /// so reusing the same options object carries these changes forward.
        /// </summary>
        public override RetrievalResults RetrieveResults(RetrievalOptions options, RetrievalInformation info = null)
        {
            options.Type = typeof (RecurringOrder).Name;            
            // Users without save-on-demand permission only see orders through their primary task,
            // so the filter is added only for them.
            if (!UserPermissions.HasSaveOnDemand)
            {
                AddPrimaryTaskExpression(options.Expression);
            }                
            var results = base.RetrieveResults(options, info);
            if (results != null && results.Items != null)
            {
                // Cast throws if the base returns items that are not RecurringOrder; each item is
                // replaced by its ConvertToClientOrder result, and the order is kept.
                var orders = results.Items.Cast<RecurringOrder>().Select(o=>o.ConvertToClientOrder()).ToList();
                results.Items = orders.Cast<DomainEntity>().ToArray();
            }

            return results;
        }

        /// <summary>
        /// Retrieves RecurringOrders in a paged fashion, totalling a maximum of <see cref="_maxRecurringOrders"/> at a time.
        /// </summary>
        public List<RecurringOrder> RetrievePaged(RetrievalOptions options, RetrievalInformation info = null)
        {
            // Collects pages of _maxRecurringOrders each, sorted by EntityKey, until a page comes
            // back shorter than the page size. For example, with 4500 matching orders and a size
            // of 2000, pages of 2000, 2000 and 500 are read and the loop stops after the third.
            // With exactly 4000, a third, empty page is needed to end the loop.
            var initialStartDateTime = DateTime.Now;
            // Overwrites any paging the caller set, so every call starts at page zero.
            options.Paged = true;
            options.PageIndex = 0;
            options.PageSize = _maxRecurringOrders;

            //There is no explicit index on the RecurringOrder table, but there is a clustered index on RecurringOrderKey.
            //If the RecurringOrders are not retrieved in the order they exist in, queries can take orders of magnitude of time longer. 
            //It is imperative that this order never changes.
            options.Order = new[] {new SortingDetail {Direction=SortingDetail.OrderType.Ascending, Property = "EntityKey"}};

            var allRecurringOrders = new List<RecurringOrder>();
            List<RecurringOrder> retrievedRecurringOrders;
            do
            {
                var startTime = DateTime.Now;
                // Goes through the overridden Retrieve below, not RetrieveResults, so only the
                // base retrieval logic applies to each page.
                retrievedRecurringOrders = Retrieve(options, info);
                var endTime = DateTime.Now;
                allRecurringOrders.AddRange(retrievedRecurringOrders);
                // Advanced before logging, so the logged page number is one-based.
                options.PageIndex += 1;
                Logger.LogInfo(string.Format("Retrieved Page {0} of {1} orders in {2} seconds.", options.PageIndex, retrievedRecurringOrders.Count,
                    (endTime - startTime).TotalSeconds));
            } while (retrievedRecurringOrders.Count == _maxRecurringOrders);
            var finalFinishDateTime = DateTime.Now;
            Logger.LogInfo(string.Format("Total time to retrieve {0} orders: {1}", allRecurringOrders.Count, (finalFinishDateTime - initialStartDateTime).TotalSeconds));
            return allRecurringOrders;
        }

        /// <summary>
        /// Delegates unchanged to the base retrieval.
        /// </summary>
        public override List<RecurringOrder> Retrieve(RetrievalOptions options, RetrievalInformation info = null)
        {
            return base.Retrieve(options, info);
        }

        /// <summary>
        /// Bubbles up to the main Save command too. This call is superfluous but exists for clarity of intention.
        /// </summary>
        public List<RecurringOrder> SaveOrder(List<RecurringOrder> items,
             PropertyOptions savePropertyOptions = null)
        {
            // Routes to the protected Save override, so deletes are still filtered and other
            // actions still go through order specs.
            return Save(items, savePropertyOptions);
        }

        #endregion

        #region - Protected methods -

        /// <summary>
        /// Mutates the orders in the given list and returns that same list. Orders without a
        /// primary task, or whose location is not found, keep their current ServiceLocation.
        /// </summary>
        public List<RecurringOrder> AddServiceLocationsToRecurringOrders(List<RecurringOrder> recurringOrders)
        {
            var ordersWithAPrimaryTask = recurringOrders.Where(o=>o.PrimaryTask != null).ToList();
            if (!ordersWithAPrimaryTask.Any())
            {
                return recurringOrders;
            }
            // Distinct keys avoid duplicate lookups and duplicate locations in the dictionary
            // built later.
            var keysForLocationsToRetrieve = ordersWithAPrimaryTask.Select(o => o.PrimaryTask.LocationEntityKey).Distinct().ToList();
            var serviceLocations = new List<ServiceLocation>();
            //Get location data for orders
            foreach (var keyBatch in keysForLocationsToRetrieve.Batch(1000))
            {
                var locationsRetrieved = _locationDataService.RetrieveEntitiesByKeys(keyBatch.ToList());
                // A null batch result is skipped, so its orders simply get no location.
                if (locationsRetrieved != null)
                {
                    serviceLocations.AddRange(locationsRetrieved);
                }                    
            }
            var locationsWithAAccount = serviceLocations.Where(sl => sl.AccountEntityKey != null).ToList();
            if (locationsWithAAccount.Any())
            {
                // All account keys go in one call, without batching.
                var accountKeys = locationsWithAAccount.Select(sl => sl.AccountEntityKey.Value).Distinct().ToList();
                // ToDictionary throws if the account service returns two accounts with the same
                // EntityKey.
                var retrievedAccounts = _accountDataService.RetrieveEntitiesByKeys(accountKeys).ToDictionary(a => a.EntityKey);
                foreach (var serviceLocation in locationsWithAAccount)
                {
                    // Locations whose account was not returned keep their current Account value.
                    if (retrievedAccounts.ContainsKey(serviceLocation.AccountEntityKey.Value))
                    {
                        serviceLocation.Account = retrievedAccounts[serviceLocation.AccountEntityKey.Value];
                    }
                }
            }
            // Keyed by location EntityKey so each order's primary task can be matched without
            // scanning the list.
            var locationsDictionary = serviceLocations.ToDictionary(l => l.EntityKey);
            //match locations to primary tasks
            foreach (var recurringOrder in ordersWithAPrimaryTask)
            {
                if (locationsDictionary.ContainsKey(recurringOrder.PrimaryTask.LocationEntityKey))
                {
                    recurringOrder.ServiceLocation = locationsDictionary[recurringOrder.PrimaryTask.LocationEntityKey];
                }
            }
            return recurringOrders;
        }

        /// <summary>
        /// The first item's Action decides the path for the whole list, so callers must pass a
        /// non-empty list with one action; an empty list throws on items[0].
        /// </summary>
        protected override List<RecurringOrder> Save(List<RecurringOrder> items,
            PropertyOptions savePropertyOptions = null)
        {
            if (items[0].Action == ActionType.Deleted)
            {                
                // Deletes work on copies, so the caller's orders are not changed by the save.
                // Action is set again explicitly on each copy.
                var itemClones = items.Select(clientOrder =>
                {
                    var deletedClone = new RecurringOrder(clientOrder)
                    {
                        Action = clientOrder.Action
                    };
                    return deletedClone;
                }).ToList();
                // Drops orders that are not Unassigned and tells the user about them; for example,
                // 5 orders with 2 assigned save only 3.
                itemClones = ValidateRecurringOrdersForDelete(itemClones);
                if (itemClones.Count > 0)
                {
                    // A null spec list makes the private Save use the generic save request instead
                    // of SaveOrdersEx.
                    return Save(itemClones, null, savePropertyOptions);
                }
                // Every order was assigned, so nothing is sent and an empty list is returned.
                return itemClones;
            }
            var orderSpecs = new List<RecurringOrderSpec>();
            // Any order that is neither SimpleRecurringOrder nor TransferRecurringOrder makes
            // CreateRecurringOrderSpec throw NotSupportedException before anything is sent.
            items.ForEach(o => orderSpecs.Add(CreateRecurringOrderSpec(o)));
            return Save(items, orderSpecs, savePropertyOptions);
        }

        /// <summary>
        /// Builds the SaveOrdersEx request as one atomic operation, so the server handles the specs
        /// together.
        /// </summary>
        protected SaveOrdersExRequest CreateSaveRequest(SaveOptions options, List<RecurringOrderSpec> items)
        {
            return new SaveOrdersExRequest(
               GetSessionHeader(),
               RegionContext,
               items.ToArray(),
               new SaveOrderOptions
               {
                   IsAtomicOperation = true,
                   SaveOptions = options
               });
        }

        protected override void PublishEvent(ActionType action, List<RecurringOrder> itemsToSave,
           List<RecurringOrder> savedItems)
        {
            // Background saves still run and return results; only the base event publication is
            // skipped.
            if (!IsRunningInBackground)
            {
                base.PublishEvent(action, itemsToSave, savedItems);
            }
        }

        #endregion

        #region - private methods -

        private RetrievalInformation SetRetrievalInformation(RecurringOrder order, RetrievalInformation info)
        {
            // check the retrieval information for org
            var sessionId = Container.Resolve<ITerritoryDataStore>()
                                     .GetAllTerritories().Select(t => t.SessionEntityKey)
                                     .SingleOrDefault();

            if (sessionId == default(long))
            {
                return info;
            }

            if (order.SessionEntityKey == sessionId)
            {
                info = info ??
                       new RetrievalInformation { };
            }

            return info;
        }

        private void AddPrimaryTaskExpression(SimpleExpressionBase expression)
        {
            // Only an AndExpression gets the filter; any other expression, or null, passes through
            // unchanged.
            var andExpression = expression as AndExpression;
            if (andExpression != null)
            {
                var expressions = andExpression.Expressions.ToList();

                //Add primary task filter
                var primaryTaskExpression = new EqualToExpression
                {
                    PropertyName = "Tasks.IsPrimary",
                    Value = true,
                };
                expressions.Add(primaryTaskExpression);
                // Expressions is replaced by a new array that adds the filter at the end, because
                // the existing array cannot grow.
                andExpression.Expressions = expressions.ToArray();
            }
        }

        private RecurringOrderSpec CreateRecurringOrderSpec(RecurringOrder order)
        {
            // Dispatches on the runtime subtype; the casted variable has a static subtype, so the
            // call picks the matching overload below rather than calling this method again.
            var simpleOrder = order as SimpleRecurringOrder;
            if (simpleOrder != null)
            {
                return CreateRecurringOrderSpec(simpleOrder);
            }
            
            var xferOrder = order as TransferRecurringOrder;
            if (xferOrder != null)
            {
                return CreateRecurringOrderSpec(xferOrder);
            }
            throw new NotSupportedException();
        }

        private RecurringOrderSpec CreateRecurringOrderSpec(SimpleRecurringOrder order)
        {
           var orderSpec = new RecurringOrderSpec(order);
             
           // Only new orders carry an OrderInstance with the client's key and version; other
           // actions rely on what the RecurringOrderSpec constructor copies.
           if (order.Action == ActionType.Added)
           {
               orderSpec.OrderInstance = new DomainInstance
                   {
                       EntityKey = order.EntityKey,
                       Version = order.Version,
                   };
           }

           return orderSpec;
        }

        private RecurringOrderSpec CreateRecurringOrderSpec(TransferRecurringOrder order)
        {
            var orderSpec = new RecurringOrderSpec(order);

            if (order.Action == ActionType.Added)
            {
                orderSpec.OrderInstance = new DomainInstance
                {
                    EntityKey = order.EntityKey,
                    Version = order.Version,
                };
            }

            return orderSpec;
        }

        private OrderSpec CreateRecurringOrderSpec(TransferOrder order)
        {
            var orderSpec = new OrderSpec(order);

            if (order.Action == ActionType.Added)
            {
                orderSpec.OrderInstance = new DomainInstance
                {
                    EntityKey = order.EntityKey,
                    Version = order.Version,
                };
            }

            return orderSpec;
        }

        /// <summary>
        /// Does the actual save. With specs it calls SaveOrdersEx; otherwise it calls the generic
        /// routing Save. It always asks for saved items back and returns the ones
        /// ProcessSaveResults accepts.
        /// </summary>
        private List<RecurringOrder> Save(List<RecurringOrder> items,
             List<RecurringOrderSpec> orderSpecs, PropertyOptions savePropertyOptions = null)
        {
            var service = Container.Resolve<IRoutingService>();

            // Added is only the fallback for an empty list; otherwise the first item's action
            // labels the log and error messages.
            var actionType = ActionType.Added;
            if (items.Count > 0)
            {
                actionType = items[0].Action;
            }

            var saveOptions = new SaveOptions();

            // figure out the save strategy
            var entityDescriptorList =
                Container.Resolve<EntityPropertyDescriptorList<RecurringOrder>>();
            // If the resolved descriptor list is not the recurring-order subtype, saveOptions
            // keeps its defaults apart from ReturnSavedItems.
            var descriptors = entityDescriptorList as RecurringOrderPropertyDescriptorList;
            if (descriptors != null)
            {
                // RecurringOrder converted to Order & Save Descriptors valid
                if (savePropertyOptions != null)
                {
                    saveOptions.InclusionMode = PropertyInclusionMode.Exclusive;
                    saveOptions.PropertyOptions = savePropertyOptions;
                    saveOptions.ReturnInclusionMode = PropertyInclusionMode.Inclusive;
                }
                else if (descriptors.SavePropertyOptions != null)
                {
                    saveOptions.InclusionMode = PropertyInclusionMode.Exclusive;
                    saveOptions.PropertyOptions = descriptors.SavePropertyOptions;
                    saveOptions.ReturnPropertyOptions = new RecurringOrderPropertyOptions();
                    saveOptions.ReturnInclusionMode = PropertyInclusionMode.Inclusive;
                }
                else
                {
                    saveOptions.InclusionMode = PropertyInclusionMode.Automatic;
                    saveOptions.ReturnInclusionMode = PropertyInclusionMode.Automatic;
                }
            }

            // always have return
            saveOptions.ReturnSavedItems = true;

            // create the save request
            SaveOrdersExRequest orderExRequest = null;
            SaveRequest request = null;
            if (orderSpecs != null)
            {
                orderExRequest = CreateSaveRequest(saveOptions, orderSpecs);
            }
            else
            {
                request = CreateSaveRequest(saveOptions, items);
            }

            // save the items
            var itemsSaved = new List<RecurringOrder>();           
            try
            {
                var message = string.Format("{0} {1} item(s)", actionType.GetActionLogLabel(), items.Count);

                // the save over the service
                SaveOrdersExResponse orderResponse = null;
                SaveResponse response = null;
                // Both scopes are disposed once the call returns or throws, so the wait indicator
                // and the log scope end before results are processed.
                using (new ApplicationWaitService())
                using (Logger.CreateInfoScope(message))
                {
                    if (orderExRequest != null)
                    {
                        orderResponse = service.SaveOrdersEx(orderExRequest);
                    }
                    else
                    {
                        response = service.Save(request);
                    }
                }

                SaveResult[] results = null;
                if (orderResponse != null)
                {
                    results = orderResponse.SaveOrdersExResult;
                }
                else if (response != null)
                {
                    results = response.SaveResult;
                }

                // process the response
                if (results != null)
                {
                    // Successful recurring orders are replaced by their converted form before
                    // ProcessSaveResults sees them.
                    foreach (var result in results.Where(result => result.Error == null && result.Object is RecurringOrder))
                    {
                        // recreate the recurring order to get the balancing derived
                        var clientOrder = result.Object as RecurringOrder;
                        if (clientOrder != null) result.Object = clientOrder.ConvertToClientOrder();
                    }

                    // set any result objects that failed to save with the item that was in error 
                    // for validation of Derived Values
                    if (orderExRequest != null)
                    {
                        // For SaveOrdersEx failures, the client item with the same EntityKey is
                        // put on the result so its values can be shown for validation; failures
                        // with no matching key keep their server object.
                        foreach (var result in results.Where(result => result.Error != null))
                        {
                            var item = items.FirstOrDefault(i => i.EntityKey == result.EntityKey);
                            if (item != null) result.Object = item;
                        }
                    }

                    // Fills itemsSaved from the results; a null result array leaves it empty.
                    ProcessSaveResults(results, items, itemsSaved, actionType);

                }
            }
            catch (Exception e)
            {
                // Proxy or client or server errors should return a failed result to the client
                if (HandleServerErrors)
                {
                    // When errors are handled here, the exception is reported and the method
                    // returns whatever itemsSaved holds, which is empty if the failure came before
                    // processing.
                    ServiceTool.HandleServerException(e, "RoutingService.Save", actionType.GetActionErrorTitle(), Logger);
                }
                else
                {
                    // Without server-error handling, the original exception reaches the caller
                    // with its stack intact.
                    throw;
                }

            }
            return itemsSaved;
        }

        /// <summary>
        /// Return a list of recurringOrders that can be deleted
        /// </summary>
        /// <param name="recurringOrders"> orders used to check </param>
        /// <returns>a list</returns>
        private List<RecurringOrder> ValidateRecurringOrdersForDelete(List<RecurringOrder> recurringOrders)
        {
            //Get assigned
            var assigned = recurringOrders.Where(ro => ro.State != OrderState.Unassigned).ToList();
            // The message shows the assigned count, the total count and at most three orders,
            // joined by line breaks, using each order's ToString.
            if (assigned.Count > 0)
            {                
                string manifestNames = string.Join("\r\n", assigned.Take(3));
                string content = string.Format(ProjectResources.DeleteRecurringOrderErrorMessageAssignedToTerritory,
                    assigned.Count, recurringOrders.Count, manifestNames);
                // Shown on every delete that includes assigned orders, even when some unassigned
                // ones are still saved.
                _userMessageService.ShowErrorMessage(content, ProjectResources.DeleteRecurringOrderError);                
            }

            //Get unassigned
            return recurringOrders.Where(ro => ro.State == OrderState.Unassigned).ToList();
        }

        #endregion
    }
}
