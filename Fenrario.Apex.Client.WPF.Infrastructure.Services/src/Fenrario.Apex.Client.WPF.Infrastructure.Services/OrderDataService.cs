/*
 * Loads and saves orders through a routing service client, converting server orders into client
 * orders in both directions of travel. RetrieveResults adds a Tasks.IsPrimary filter to And
 * queries before delegating to the base class. Saves build OrderSpec objects, except update
 * batches, which go as copies through the generic request. They pick property inclusion modes from
 * the caller or the resolved descriptor list, and call an atomic or default endpoint depending on
 * a batch-save permission. After a save, routes referenced by saved orders' tasks are refreshed
 * through the injected route refresh service, and an unassigned-order-groups event may be
 * published on the UI thread.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
  public class OrderDataService : EntityDataService<Order>
  {
    /// <summary>
    /// Refreshes the routes that saved orders are assigned to; it receives the distinct route
    /// header keys gathered after each successful save path.
    /// </summary>
    private readonly IEntityRefreshDataService<Route> _routeRefreshService;

    public OrderDataService(IEventAggregator eventAggregator, IQueryService queryService, SingleRegionContext regionContext,
      IUnityContainer container, IUserMessageService userMessageService, ICustomLogger logger, IEntityRefreshDataService<Route> routeRefreshService) :
      base(eventAggregator, queryService, regionContext, container, userMessageService, logger)
    {
      _routeRefreshService = routeRefreshService;
    }

    /// <summary>
    /// The primary-task filter is added when info is null (filtering to IsPrimary == true) or when
    /// info asks for it, using info.IsPrimaryTask as the value. For example, info with
    /// SetPrimaryTaskExpression = true and IsPrimaryTask = false adds Tasks.IsPrimary == false.
    /// </summary>
    public override RetrievalResults RetrieveResults(RetrievalOptions options, RetrievalInformation info = null)
    {
      options.Type = typeof(Order).Name;
      if (info == null || info.SetPrimaryTaskExpression)
      {
        var setToPrimaryTask = info == null || info.IsPrimaryTask;
        AddPrimaryTaskExpression(options.Expression, setToPrimaryTask);
      }

      // Only options reach the base class; info is consumed above and is not forwarded.
      var results = base.RetrieveResults(options);

      if (results != null && results.Items != null)
      {
        // Every returned item is cast to Order, converted to its client form and stored back as a
        // DomainEntity array, so callers never see the raw server instances.
        results.Items = results.Items.Cast<Order>().Select(o => o.ConvertToClientOrder()).Cast<DomainEntity>().ToArray();
      }
      
      return results;
    }

    /// <summary>
    /// Goes through the overridden Save, so the update-copy branch and OrderSpec building both
    /// apply here.
    /// </summary>
    public List<Order> SaveOrder(List<Order> items, PropertyOptions savePropertyOptions = null)
    {
      return Save(items, savePropertyOptions);
    }

    /// <summary>
    /// Always sends OrderSpec objects through the split-orders endpoint. The first item's action
    /// labels the log scope and the error title; an empty list leaves it as Unknown.
    /// </summary>
    public List<Order> SaveSplitOrders(List<Order> items, PropertyOptions savePropertyOptions = null)
    {
      var orderSpecs = new List<OrderSpec>();
      // CreateOrderSpec throws NotSupportedException for any order that is neither a SimpleOrder
      // nor a TransferOrder, before any service call is made.
      items.ForEach(o => orderSpecs.Add(CreateOrderSpec(o)));

      var client = Container.Resolve<IRoutingService>();
      var action = ActionType.Unknown;
      if (items.Count > 0)
      {
        action = items[0].Action;
      }

      var options = new SaveOptions();
      // Caller-supplied options win, then the descriptor's SavePropertyOptions paired with an
      // empty OrderPropertyOptions for the return shape, else full instances both ways. If the
      // resolved descriptor is not an OrderPropertyDescriptorList, SaveOptions keeps its defaults.
      var propertyDescriptor = Container.Resolve<EntityPropertyDescriptorList<Order>>() as OrderPropertyDescriptorList;
      if (propertyDescriptor != null)
      {
        if (savePropertyOptions != null)
        {
          options.InclusionMode = PropertyInclusionMode.PropertyOptions;
          options.PropertyOptions = savePropertyOptions;
          options.ReturnInclusionMode = PropertyInclusionMode.ExcludeDefaults;
        }
        else if (propertyDescriptor.SavePropertyOptions != null)
        {
          options.InclusionMode = PropertyInclusionMode.PropertyOptions;
          options.PropertyOptions = propertyDescriptor.SavePropertyOptions;
          options.ReturnPropertyOptions = new OrderPropertyOptions();
          options.ReturnInclusionMode = PropertyInclusionMode.ExcludeDefaults;
        }
        else
        {
          options.InclusionMode = PropertyInclusionMode.FullInstance;
          options.ReturnInclusionMode = PropertyInclusionMode.FullInstance;
        }
      }

      // Saved objects must come back so ProcessSaveResults can fill savedItems from the results.
      options.ReturnSavedItems = true;

      var request = CreateSaveSplitOrdersRequest(options, orderSpecs);
      var savedItems = new List<Order>();

      try
      {
        var logMessage = string.Format("{0} {1} item(s)", action.GetActionLogLabel(), items.Count);
        SaveSplitOrdersResponse response = null;
        using (new ApplicationWaitService())
        {
          using (Logger.CreateInfoScope(logMessage))
          {
            response = client.SaveSplitOrders(request);
          }
        }

        if (response.SaveSplitOrdersResult != null)
        {
          // Successful Order results are swapped for client orders before processing, so
          // savedItems holds client forms.
          foreach (var result in response.SaveSplitOrdersResult.Where(result => result.Error == null && result.Object is Order))
          {
            var order = result.Object as Order;
            if (order != null)
            {
              result.Object = order.ConvertToClientOrder();
            }
          }

          // A failed result gets the caller's own order matched by EntityKey; with duplicate keys
          // the first match is used, and with no match the server's Object stays.
          foreach (var result in response.SaveSplitOrdersResult.Where(result => result.Error != null))
          {
            var item = items.FirstOrDefault(i => i.EntityKey == result.EntityKey);
            if (item != null)
            {
              result.Object = item;
            }
          }

          ProcessSaveResults(response.SaveSplitOrdersResult, items, savedItems, action);
        }

        // Refresh the routes that the saved orders are assigned to
        var routeHeaderKeys = new List<long>();
        // Keys from every task's route headers are gathered; Distinct below collapses repeats,
        // e.g. two orders on route header 7 give [7, 7] and refresh [7].
        foreach (var savedItem in savedItems)
        {
          if (savedItem.Tasks.Any(t => t.RouteHeaders.Any()))
          {
            routeHeaderKeys.AddRange(savedItem.Tasks.SelectMany(t => t.RouteHeaders.Select(rh => rh.EntityKey)));
          }
        }

        if (routeHeaderKeys.Count > 0)
        {
          _routeRefreshService.Refresh(routeHeaderKeys.Distinct().ToList());

          // The unassigned-groups event fires only when at least one route key was found and the
          // session uses a session resource.
          if (RoutingSessionContext.Current.Session.UseSessionResource)
          {
            EventAggregator.GetEvent<RefreshUnassignedOrderGroupsEvent>().PublishOnUI();
          }
        }
      }
      catch (Exception e)
      {
        // A FaultException whose message mentions both "does not exist" and
        // "ServiceLocationEntityKey" gets a dedicated user message and is logged without
        // asserting. Other errors are handled through ServiceTool or rethrown, and a handled error
        // returns whatever savedItems holds.
        var exception = e as FaultException;
        if (exception != null && e.Message.Contains("does not exist") && e.Message.Contains("ServiceLocationEntityKey"))
        {
          Logger.LogError($"FaultException thrown while calling RoutingService.SaveSplitOrders", exception, assert: false);
          UserMessageService.ShowErrorMessage(ProjectResources.SplitOrdersServiceLocationError, ProjectResources.SplitOrdersErrorCaption);
        }
        else if (HandleServerErrors)
        {
          ServiceTool.HandleServerException(e, "RoutingService.SaveSplitOrders", action.GetActionErrorTitle(), Logger);
        }
        else
        {
          throw;
        }
      }

      return savedItems;
    }

    /// <summary>
    /// The first item's action decides the path for the whole batch. Updates are sent as new Order
    /// copies carrying the same Action, with no OrderSpec list.
    /// </summary>
    protected override List<Order> Save(List<Order> items, PropertyOptions savePropertyOptions = null)
    {
      if (items[0].Action == ActionType.Update)
      {
        //Create a list of clients to save, because when this method is called through the OrderDataServiceProvider,
        //changes to the items are not passed to the base class method successfully, which causes save errors because the wrong
        //'Action' property is used. To fix this, we will use a list of copies of the items that we know will maintain correct 'Action' values.
        var clientItems = items.Select(clientOrder => new Order(clientOrder) { Action = clientOrder.Action }).ToList();
        // A null spec list steers DefaultSave or AtomicSave to the generic Save request built from
        // the orders themselves.
        return Save(clientItems, null, savePropertyOptions);
      }

      var orderSpecs = new List<OrderSpec>();
      items.ForEach(o => orderSpecs.Add(CreateOrderSpec(o)));

      return Save(items, orderSpecs, savePropertyOptions);
    }

    /// <summary>
    /// Pairs the current session header and region context with the spec array for the non-atomic
    /// SaveOrders endpoint.
    /// </summary>
    protected SaveOrdersRequest CreateSaveRequest(SaveOptions options, List<OrderSpec> items)
    {
      var sessionHeader = GetSessionHeader();
      var regionContext = RegionContext;
      return new SaveOrdersRequest(sessionHeader, regionContext, items.ToArray(), options);
    }

    protected SaveSplitOrdersRequest CreateSaveSplitOrdersRequest(SaveOptions options, List<OrderSpec> items)
    {
      var sessionHeader = GetSessionHeader();
      var regionContext = RegionContext;
      return new SaveSplitOrdersRequest(sessionHeader, regionContext, items.ToArray(), options);
    }

    /// <summary>
    /// Only an AndExpression is changed; any other expression, including null, leaves the query
    /// untouched.
    /// </summary>
    private void AddPrimaryTaskExpression(SimpleExpressionBase expression, bool isPrimary = true)
    {
      var andExpression = expression as AndExpression;
      if (andExpression != null)
      {
        // The terms are copied to a list and written back as a new array, since the Expressions
        // array cannot grow in place.
        var expressions = andExpression.Expressions.ToList();

        // True when an equal Tasks.IsPrimary term with the same value is already present, in which
        // case nothing is added.
        var expressionDoesNotExists = expressions.OfType<EqualToExpression>()
          .Any(e => e.PropertyName == "Tasks.IsPrimary" && (bool)e.Value == isPrimary);

        if (expressionDoesNotExists)
        {
          return;
        }
        var primaryTaskExpression = new EqualToExpression
        {
          PropertyName = "Tasks.IsPrimary",
          Value = isPrimary
        };
        expressions.Add(primaryTaskExpression);
        andExpression.Expressions = expressions.ToArray();
      }
    }

    /// <summary>
    /// Dispatches on the runtime type to the matching overload below.
    /// </summary>
    private OrderSpec CreateOrderSpec(Order order)
    {
      var simpleOrder = order as SimpleOrder;
      if (simpleOrder != null)
      {
        return CreateOrderSpec(simpleOrder);
      }

      var transferOrder = order as TransferOrder;
      if (transferOrder != null)
      {
        return CreateOrderSpec(transferOrder);
      }

      throw new NotSupportedException();
    }

    /// <summary>
    /// For an Unknown action the spec's OrderInstance carries only the key and version instead of
    /// the full order.
    /// </summary>
    private OrderSpec CreateOrderSpec(SimpleOrder order)
    {
      var orderSpec = new OrderSpec(order);
      if (order.Action == ActionType.Unknown)
      {
        orderSpec.OrderInstance = new DomainInstance()
        {
          EntityKey = order.EntityKey,
          Version = order.Version
        };
      }

      return orderSpec;
    }

    /// <summary>
    /// Mirrors the SimpleOrder overload: with an Unknown action only the key and version go into
    /// OrderInstance.
    /// </summary>
    private OrderSpec CreateOrderSpec(TransferOrder order)
    {
      var orderSpec = new OrderSpec(order);
      if (order.Action == ActionType.Unknown)
      {
        orderSpec.OrderInstance = new DomainInstance()
        {
          EntityKey = order.EntityKey,
          Version = order.Version
        };
      }

      return orderSpec;
    }

    /// <summary>
    /// Shared save path for the overridden Save. Null orderSpecs selects the generic Save request;
    /// otherwise the spec-based endpoints are used. It returns the orders that ProcessSaveResults
    /// reports as saved.
    /// </summary>
    private List<Order> Save(List<Order> items, List<OrderSpec> orderSpecs, PropertyOptions savePropertyOptions = null)
    {
      var client = Container.Resolve<IRoutingService>();
      var action = ActionType.Unknown;
      if (items.Count > 0)
      {
        action = items[0].Action;
      }

      var options = new SaveOptions();
      var propertyDescriptor = Container.Resolve<EntityPropertyDescriptorList<Order>>() as OrderPropertyDescriptorList;
      if (propertyDescriptor != null)
      {
        if (savePropertyOptions != null)
        {
          options.InclusionMode = PropertyInclusionMode.PropertyOptions;
          options.PropertyOptions = savePropertyOptions;
          options.ReturnInclusionMode = PropertyInclusionMode.ExcludeDefaults;
        }
        else if (propertyDescriptor.SavePropertyOptions != null)
        {
          options.InclusionMode = PropertyInclusionMode.PropertyOptions;
          options.PropertyOptions = propertyDescriptor.SavePropertyOptions;
          options.ReturnPropertyOptions = new OrderPropertyOptions();
          options.ReturnInclusionMode = PropertyInclusionMode.ExcludeDefaults;
        }
        else
        {
          options.InclusionMode = PropertyInclusionMode.FullInstance;
          options.ReturnInclusionMode = PropertyInclusionMode.FullInstance;
        }
      }

      options.ReturnSavedItems = true;

      SaveResult[] response = null;
      var savedItems = new List<Order>();

      try
      {
        // Set to true whenever a spec-based endpoint (SaveOrders or SaveOrdersEx) answered,
        // because both helpers return their typed response only in that case.
        bool isAtomicCall = false;
        // The batch-save permission chooses the atomic SaveOrdersEx endpoint over the plain
        // SaveOrders one.
        if (UserPermissions.HasBatchOrderSave)
        {
          var atomicResult = AtomicSave(items, orderSpecs, options, action);
          response = atomicResult.response;
          isAtomicCall = atomicResult.responseClass != null;
        }
        else
        {
          var defaultResult = DefaultSave(items, orderSpecs, options, action);
          response = defaultResult.response;
          isAtomicCall = defaultResult.responseClass != null;
        }

        if (response != null)
        {
          foreach (var result in response.Where(result => result.Error == null && result.Object is Order))
          {
            var order = result.Object as Order;
            if (order != null)
            {
              result.Object = order.ConvertToClientOrder();
            }
          }

          // Failed results are repopulated with the caller's orders only for spec-based responses;
          // generic Save errors keep the Object the server returned.
          if (isAtomicCall)
          {
            foreach (var result in response.Where(result => result.Error != null))
            {
              var item = items.FirstOrDefault(i => i.EntityKey == result.EntityKey);
              if (item != null)
              {
                result.Object = item;
              }
            }
          }
          ProcessSaveResults(response, items, savedItems, action);
        }

        // Refresh the routes that the saved orders are assigned to
        var routeHeaderKeys = new List<long>();
        foreach (var savedItem in savedItems)
        {
          if (savedItem.Tasks.Any(t => t.RouteHeaders.Any()))
          {
            routeHeaderKeys.AddRange(savedItem.Tasks.SelectMany(t => t.RouteHeaders.Select(rh => rh.EntityKey)));
          }
        }

        if (routeHeaderKeys.Count > 0)
        {
          _routeRefreshService.Refresh(routeHeaderKeys.Distinct().ToList());
          if (RoutingSessionContext.Current.Session.UseSessionResource)
          {
            EventAggregator.GetEvent<RefreshUnassignedOrderGroupsEvent>().PublishOnUI();
          }
        }
      }
      catch (Exception e)
      {
        // Unlike SaveSplitOrders, no fault message gets special treatment here.
        if (HandleServerErrors)
        {
          ServiceTool.HandleServerException(e, "RoutingService.Save", action.GetActionErrorTitle(), Logger);
        }
        else
        {
          throw;
        }
      }

      return savedItems;
    }

    /// <summary>
    /// A spec list selects SaveOrders, and null selects the generic Save. The tuple's second
    /// element is non-null only when SaveOrders answered, which the caller reads as a spec-based
    /// call.
    /// </summary>
    private (SaveResult[] response, SaveOrdersResponse responseClass) DefaultSave(List<Order> items, List<OrderSpec> orderSpecs, SaveOptions saveOptions, ActionType action)
    {
      SaveOrdersRequest ordersSaveRequest = null;
      SaveRequest saveRequest = null;
      if (orderSpecs != null)
      {
        ordersSaveRequest = CreateSaveRequest(saveOptions, orderSpecs);
      }
      else
      {
        saveRequest = CreateSaveRequest(saveOptions, items);
      }

      SaveResult[] result = null;
      SaveOrdersResponse orderResponse = null;
      SaveResponse response = null;

      var logMessage = string.Format("{0} {1} item(s)", action.GetActionLogLabel(), items.Count);
      var client = Container.Resolve<IRoutingService>();

      using (new ApplicationWaitService())
      {
        using (Logger.CreateInfoScope(logMessage))
        {
          // The resolved client must also be a WCF IClientChannel, or this cast throws. The
          // operation timeout is raised to two minutes for this call and then set back to the
          // previous value.
          var channel = (IClientChannel)client;
          var originalTimeout = channel.OperationTimeout;
          channel.OperationTimeout = TimeSpan.FromMinutes(2.0);
          if (ordersSaveRequest != null)
          {
            orderResponse = client.SaveOrders(ordersSaveRequest);
          }
          else
          {
            response = client.Save(saveRequest);
          }
          channel.OperationTimeout = originalTimeout;
        }
      }

      if (orderResponse != null)
      {
        result = orderResponse.SaveOrdersResult;
      }
      else if (response != null)
      {
        result = response.SaveResult;
      }

      return (result, orderResponse);
    }

    /// <summary>
    /// Same shape as DefaultSave, but spec lists go to SaveOrdersEx with the atomic flag. The
    /// second tuple element is set only when SaveOrdersEx answered.
    /// </summary>
    private (SaveResult[] response, SaveOrdersExResponse responseClass) AtomicSave(List<Order> items, List<OrderSpec> orderSpecs, SaveOptions saveOptions, ActionType action)
    {
      SaveOrdersExRequest ordersSaveRequest = null;
      SaveRequest saveRequest = null;
      if (orderSpecs != null)
      {
        ordersSaveRequest = CreateSaveOrdersExRequest(saveOptions, orderSpecs);
      }
      else
      {
        saveRequest = CreateSaveRequest(saveOptions, items);
      }

      SaveResult[] result = null;
      SaveOrdersExResponse atomicResponse = null;
      SaveResponse response = null;

      var logMessage = $"{action.GetActionLogLabel()} {items.Count} item(s)";
      var client = Container.Resolve<IRoutingService>();

      using (new ApplicationWaitService())
      {
        using (Logger.CreateInfoScope(logMessage))
        {
          var channel = (IClientChannel)client;
          var originalTimeout = channel.OperationTimeout;
          channel.OperationTimeout = TimeSpan.FromMinutes(2.0);
          if (ordersSaveRequest != null)
          {
            atomicResponse = client.SaveOrdersEx(ordersSaveRequest);
          }
          else
          {
            response = client.Save(saveRequest);
          }
          channel.OperationTimeout = originalTimeout;
        }
      }

      if (atomicResponse != null)
      {
        result = atomicResponse.SaveOrdersExResult;
      }
      else if (response != null)
      {
        result = response.SaveResult;
      }

      return (result, atomicResponse);
    }

    /// <summary>
    /// Wraps the shared SaveOptions in SaveOrderOptions with IsAtomicOperation set to true,
    /// alongside the session header and region context.
    /// </summary>
    protected SaveOrdersExRequest CreateSaveOrdersExRequest(SaveOptions options, List<OrderSpec> items)
    {
      var sessionHeader = GetSessionHeader();
      var regionContext = RegionContext;
      var request = new SaveOrdersExRequest(sessionHeader, regionContext, items.ToArray(), new SaveOrderOptions
      {
        IsAtomicOperation = true,
        SaveOptions = options
      });
      return request;
    }
  }
}
