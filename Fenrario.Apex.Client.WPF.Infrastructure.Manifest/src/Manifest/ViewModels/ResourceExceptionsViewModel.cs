/*
 * Shows a paged list of resource exceptions, filtered to one route or, when no route is set and
 * DefaultToAllExceptions is on, to every route in the data store. Assigning ListViewModel
 * configures the list and hooks its selection changes. Assigning DataStore subscribes to data-tree
 * updates that call Refresh, and registers with the store's selection manager. Selection is
 * synchronized both ways: list changes go out through SelectedItemsChanged, and incoming
 * selections arrive through SetSelectedItems. ListViewModel must be assigned before Populate,
 * Refresh or the UnacknowledgedOnly setter run, because each of them dereferences it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Base.DynamicLinq;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
  public class ResourceExceptionsViewModel : BaseViewModel, ISynchronizedSelectionAware
  {
    #region Fields

    private RouteDataStore _dataStore;
    private Route _route;
    /// <summary>
    /// When true and Route is null, Refresh filters on every route in DataStore.AllRoutes. When
    /// false and Route is null, the route filter list stays empty.
    /// </summary>
    private bool _defaultToAllExceptions;
    private bool _unacknowledgedOnly;
    private IEntityListViewModel<ResourceException> _listViewModel;
    /// <summary>
    /// True only while SetSelectedItems rewrites the list selection, so the CollectionChanged
    /// events it causes are not sent back out as SelectedItemsChanged.
    /// </summary>
    private bool _selectedItemsUpdateInProgress;
    #endregion Fields

    #region Constructors

    public ResourceExceptionsViewModel()
    {
      TitleInfo.Title = ProjectResources.RouteExceptionsTitle;
      ClearRouteCommand = new DelegateCommandEx(ClearRouteExecute, ClearRouteCanExecute, true);
    }
    #endregion Constructors

    #region Methods
    public void Populate(Route route)
    {
      Route = route;
      Refresh();
    }

    /// <summary>
    /// Rebuilds the data service's route filter on every call, then reloads starting from the first
    /// page. EntityDataService must be a ResourceExceptionDataService, because the result of the
    /// as-cast is used without a null check.
    /// </summary>
    public void Refresh()
    {
      var dataService = ListViewModel.EntityDataService as ResourceExceptionDataService;
      
      dataService.FilterByRoute = true;

      // Clearing first stops routes added by an earlier call from piling up in the filter.
      dataService.Routes.Clear();

      if (Route != null)
      {
        // If this is a filtered view, only send the current route for filtering
        dataService.Routes.Add(Route);
      }
      else if (Route == null && DefaultToAllExceptions)
      {
        // If we're using a dynamic view and we don't have a route anymore, make sure we get the full list
        dataService.Routes.AddRange(DataStore.AllRoutes);
      }

      dataService.FetchUnacknowledgedOnly = UnacknowledgedOnly;
      // The reload starts again at page 0 because the filter behind the paging may have changed.
      ListViewModel.CurrentPage = 0;
      ListViewModel.Refresh(false, false);
    }
    #endregion Methods

    #region Properties

    public RouteDataStore DataStore
    {
      get => _dataStore;
      set
      {
        // The old store is unhooked before the field is replaced, so its events stop calling
        // Refresh on this instance.
        HandleDataStoreChanged(_dataStore, value);

        _dataStore = value;
        OnPropertyChanged(nameof(DataStore));
      }
    }

    public bool DefaultToAllExceptions
    {
      get => _defaultToAllExceptions;
      set
      {
        _defaultToAllExceptions = value;
        OnPropertyChanged(nameof(DefaultToAllExceptions));
      }
    }

    public bool UnacknowledgedOnly
    {
      get => _unacknowledgedOnly;
      set
      {
        _unacknowledgedOnly = value;
        OnPropertyChanged(nameof(UnacknowledgedOnly));
        // Any change to this filter reloads the list straight away.
        Refresh();
      }
    }

    public Route Route
    {
      get { return _route; }
      set
      {
        _route = value;
        
        OnPropertyChanged(nameof(Route));
        // RouteString is derived from the route, so its binding must be notified as well.
        OnPropertyChanged(nameof(RouteString));
      }
    }

    public string RouteString => _route?.ToShortString();

    public IEntityListViewModel<ResourceException> ListViewModel
    {
      get => _listViewModel;
      set
      { 
        _listViewModel = value;
        HandleListViewModelChanged();
      }
    }

    public ICommand ClearRouteCommand { get; set; }

    #endregion Properties

    #region Overridden Methods

    protected override void OnDispose()
    {
      // Going through the property setter with null unsubscribes from the data-tree event and
      // unregisters from the selection manager.
      DataStore = null;
      base.OnDispose();
    }

    #endregion Overridden Methods

    #region Event Handlers

    private void SelectedItems_CollectionChangedHandler(object sender, NotifyCollectionChangedEventArgs e)
    {
      if (!_selectedItemsUpdateInProgress && SelectedItemsChanged != null)
      {
        // Serch within the child ViewModel for changes which would sync with the Vehicles data tree
        SelectedItemsChanged(this, new SelectedItemsChangedEventArgs(ListViewModel.SelectedItems));
      }
    }

    /// <summary>
    /// Enabled only while a route filter is set. Clearing the route then reloads either all routes
    /// or an empty filter, depending on DefaultToAllExceptions.
    /// </summary>
    private bool ClearRouteCanExecute()
    {
      return Route != null;
    }

    private void ClearRouteExecute()
    {
      Route = null;
      Refresh();
    }

    /// <summary>
    /// Forces route filtering, hides the action buttons, export and view selector, and hooks the
    /// selection, all before Initialize is called.
    /// </summary>
    private void HandleListViewModelChanged()
    {
      // Establish class level defaults to initialize specifics for this view
      var dataService = ListViewModel.EntityDataService as ResourceExceptionDataService;
      
      dataService.FilterByRoute = true;

      ListViewModel.ShowEntityActionButtons = false;
      ListViewModel.AllowExport = false;
      ListViewModel.ShowViewConfigurationSelector = false;

      ListViewModel.SelectedItems.CollectionChanged += SelectedItems_CollectionChangedHandler;

      ListViewModel.Initialize();
    }

    private void HandleDataStoreChanged(DataStore oldValue, DataStore newValue)
    {
      if(oldValue != null)
      {
        oldValue.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>()
          .Unsubscribe(DataTreeUpdatedEventHandler);

        oldValue.SelectionManager.Unregister(this);
      }

      if (newValue != null)
      {
        newValue.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>()
          .Subscribe(DataTreeUpdatedEventHandler);

        newValue.SelectionManager.Register(this);
      }
    }

    private void DataTreeUpdatedEventHandler(object o)
    {
      Refresh();
    }
    #endregion Event Handlers

    #region ISynchronizedSelectionAware Implementation

    /// <summary>
    /// Replaces the list selection with only the ResourceException items in the input; other item
    /// types are ignored. If the input holds none, the selection stays cleared. The finally block
    /// resets the flag even if the update throws.
    /// </summary>
    public void SetSelectedItems(IEnumerable<object> items)
    {
      // Flag that we are updating our selected items
      _selectedItemsUpdateInProgress = true;

      try
      {
        var exceptions = items.OfType<ResourceException>();

        ListViewModel.SelectedItems.Clear();

        if (exceptions.Any())
        {
          ListViewModel.SelectedItems.AddRange(exceptions, false);
        }
      }
      finally
      {
        _selectedItemsUpdateInProgress = false;
      }
    }

    public event SelectedItemsChangedEventHandler SelectedItemsChanged;

    #endregion ISynchronizedSelectionAware Implementation
  }
}
