/*
 * Hosts the strategic-plan creation workspace and keeps its summaries and progress display in step
 * with the view model. The constructor takes the options view from the XAML ContentControl and
 * places two resolved summary views in its placeholders. It hands their view models to the
 * concrete view model and subscribes to assigned-entity changes, view model property changes and
 * territory data tree refresh events. Initialize and BringToFront turn the opening parameter into
 * selection and routing flags on the view model. The refresh events, the Loaded handler and Close
 * share _displayingDataRetrievalProgress and the status service registration to show, end and tear
 * down the progress state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    /// <summary>
    /// Interaction logic for CreateStrategicPlanView.xaml
    /// </summary>
    public partial class CreateStrategicPlanView : BaseView, IWorkspaceView, IViewActivationAware, IRegionView, ICreateStrategicPlanView
    {
        #region Data Members

        private readonly IApplicationStatusService _statusService;
        private readonly IEventAggregator _eventAggregator;
        private PrimaryCriteriaSummaryView _criteriaSummaryView;
        private AssignDaysSummaryView _assignDaysSummaryView;
        /// <summary>
        /// Set while a territory data tree refresh is in progress, between the refreshing and
        /// refreshed events. BaseView_Loaded reads it to select this view in the status service if
        /// the view loads during a refresh.
        /// </summary>
        private bool _displayingDataRetrievalProgress;
        private readonly IUnityContainer _container;

        #endregion

        #region Constructor(s)

        public CreateStrategicPlanView(ICreateStrategicPlanViewModel viewModel, IApplicationStatusService statusService, IEventAggregator eventAggregator)
        {
            InitializeComponent();
            _eventAggregator = eventAggregator;
            _statusService = statusService;
            
            // Registers the view with the status service; Close undoes this with UnregisterView.
            _statusService.RegisterView(this, false);

            _container = ServiceLocator.Current.GetInstance<IUnityContainer>();

            // The options view comes from the XAML-defined ContentControl. Both summary views go
            // into its placeholders, and their view models are handed to the concrete
            // CreateStrategicPlanViewModel, so the passed view model is cast to that type.
            var optionsView = ContentControl.Content as CreateStrategicPlanOptionsView;

            _criteriaSummaryView = _container.Resolve<PrimaryCriteriaSummaryView>();
            _criteriaSummaryView.StretchChildrenHorizontally = true;
            optionsView.RouteScoreboardViewPlaceholder.Content = _criteriaSummaryView;
            (viewModel as CreateStrategicPlanViewModel).PrimaryCriteriaSummaryViewModel = _criteriaSummaryView.ViewModel;

            _assignDaysSummaryView = _container.Resolve<AssignDaysSummaryView>();
            _assignDaysSummaryView.StretchChildrenHorizontally = true;
            optionsView.AssignDaysResultViewPlaceholder.Content = _assignDaysSummaryView;
            (viewModel as CreateStrategicPlanViewModel).AssignDaysSummaryViewModel = _assignDaysSummaryView.ViewModel;

            // ViewModel has to be assigned before the next line, because the getter reads
            // DataContext and would return null until it is set.
            ViewModel = viewModel;

            // Each change to the assigned entities re-evaluates whether the criteria summary can
            // be populated.
            ViewModel.CreateTerritoriesPassesViewModel.AssignedEntities.CollectionChanged += AssignedEntitiesOnCollectionChanged;
            //Initialize
            ViewModel.RestoreSettings();

            ViewModel.PropertyChanged += ViewModel_PropertyChanged;

            // Territory data tree refresh events drive the progress display; Close removes both
            // subscriptions.
            _eventAggregator.GetEvent<RefreshingTerritoryDataTreeEvent>().Subscribe(HandleRefreshingTerritoryDataTreeEvent);
            _eventAggregator.GetEvent<RefreshedTerritoryDataTreeEvent>().Subscribe(HandleRefreshedTerritoryDataTreeEvent);
        }

        #endregion

        #region Properties

        #region ViewModel

        public ICreateStrategicPlanViewModel ViewModel
        {
            get { return DataContext as ICreateStrategicPlanViewModel; }
            set { DataContext = value; }
        }

        #endregion

        #region IsLocked

        /// <summary>
        /// Always null, so this view reports no lock state.
        /// </summary>
        public bool? IsLocked
        {
            get { return null; }
        }

        #endregion

        #region InitiallyFloating

        public bool InitiallyFloating { get; set; }

        #endregion

        #region AllowDuplication

        public void DuplicateView()
        {
        }

        #region AllowDuplication

        public bool AllowDuplication
        {
            get { return false; }
        }

        #endregion

        #endregion

        #region CompareViews

        /// <summary>
        /// Matches when the requested type is this view's own type, a base type or an interface it
        /// implements; for example, ICreateStrategicPlanView matches. The parameter is not
        /// consulted.
        /// </summary>
        public bool CompareViews(Type viewType, object parameter)
        {
            if (viewType.IsAssignableFrom(GetType()))
                return true;

            return false;
        }

        #endregion

        #region OnActivate

        public void OnActivate()
        {
        }

        #endregion

        #region ConfigurationData

        public string ConfigurationData
        {
            get { return null; }
        }

        #endregion

        #region Perspective

        public WorkspaceViewPerspective Perspective { get; set; }

        #endregion

        #region ExcludeFromPerspectives

        public bool ExcludeFromPerspectives { get; set; }

        #endregion

        #endregion

        #region Methods

        #region Initialize

        /// <summary>
        /// Applies the opening parameter to the view model unless a routing run is in progress. A
        /// recurring order list or a serviceable stop list selects those orders, uses all
        /// territories and turns on territory creation. A territory list instead routes all
        /// recurring orders into just those territories. A null parameter routes all orders with
        /// all territories, and a non-null parameter of any other type changes nothing.
        /// </summary>
        public void Initialize(object parameter)
        {
            if (!ViewModel.IsRouting)
            {
                if (parameter != null)
                {
                    if (parameter is List<RecurringOrder>)
                    {
                        ViewModel.SelectedRecurringOrders = parameter as List<RecurringOrder>;
                        ViewModel.UtilizeAllTerritories = true;
                        ViewModel.RouteAllRecurringOrders = false;
                        ViewModel.IsCreatingTerritories = true;
                        return;
                    }

                    if (parameter is List<ServiceableStop>)
                    {
                        var serviceableStops = parameter as List<ServiceableStop>;
                        var dataStore = _container.Resolve<ITerritoryDataStore>();
                        // Each stop is mapped to its node in the territory data store, and the
                        // items of that node's children become the selected recurring orders.
                        ViewModel.SelectedRecurringOrders = serviceableStops.Select(x=> dataStore.FindNodeForItem(x)).SelectMany(x=> x.Children).Select(x => x.Item as RecurringOrder).ToList();
                        ViewModel.UtilizeAllTerritories = true;
                        ViewModel.RouteAllRecurringOrders = false;
                        ViewModel.IsCreatingTerritories = true;
                        return;
                    }

                    if (parameter is List<Territory>)
                    {
                        ViewModel.Territories = parameter as List<Territory>;
                        ViewModel.RouteAllRecurringOrders = true;
                        ViewModel.UtilizeAllTerritories = false;
                        ViewModel.IsCreatingTerritories = false;
                        return;
                    }
                }
                else
                {
                    ViewModel.RouteAllRecurringOrders = true;
                    ViewModel.UtilizeAllTerritories = true;
                }
            }
        }

        #endregion

        #region BringToFront

        public event EventHandler RequestBringToFront;
        /// <summary>
        /// Re-applies the parameter before asking the host to bring the view forward, so a reused
        /// view reflects the new selection.
        /// </summary>
        public void BringToFront(object parameter)
        {
            Initialize(parameter);

            if (RequestBringToFront != null)
                RequestBringToFront(this, new EventArgs());
        }

        #endregion

        #region RestoreLayout

        #region RestoreDefaultLayout

        public Size InitialFloatSize { get; set; }

        public bool AllowRestoreDefaultLayout
        {
            get { return false; }
        }

        public void RestoreDefaultLayout()
        {
            throw new NotSupportedException();
        }

        #endregion

        #endregion

        #region Close

        /// <summary>
        /// After the base close, undoes the constructor's wiring: the status registration, the
        /// property-change handler, the view model itself, then the event aggregator subscriptions.
        /// </summary>
        public override void Close()
        {
            base.Close();

            _statusService.UnregisterView(this);

            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;

            ViewModel.Dispose();

            _eventAggregator.GetEvent<RefreshingTerritoryDataTreeEvent>().Unsubscribe(HandleRefreshingTerritoryDataTreeEvent);
            _eventAggregator.GetEvent<RefreshedTerritoryDataTreeEvent>().Unsubscribe(HandleRefreshedTerritoryDataTreeEvent);
        }

        #endregion

        #region BaseView_Loaded

        private void BaseView_Loaded(object sender, RoutedEventArgs e)
        {
            // The check is deferred by going to a background thread and then marshalling back to
            // the UI thread, so it runs after this handler returns. If a refresh started before
            // the view became visible, the view is selected in the status service at that point.
            ThreadHelper.RunInBackground(() =>
            {
                ThreadHelper.RunOnUI(() =>
                {
                    if (IsVisible && _displayingDataRetrievalProgress)
                        _statusService.SelectView(this);
                });
            }, false);
        }

        private void AssignedEntitiesOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            RefreshCriteriaSummaryView();
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The property name comes from an expression rather than a string literal, so it
            // follows a rename of SelectedRecurringOrders.
            var recuringOrdersProp = ViewModel.GetProperty(vm => vm.SelectedRecurringOrders).Name;

            if (e.PropertyName == recuringOrdersProp)
            {
                RefreshCriteriaSummaryView();
            }
        }

        #endregion

        private void RefreshCriteriaSummaryView()
        {
            var viewModel = DataContext as CreateStrategicPlanViewModel;

            // The summary is populated only when exactly one entity is assigned. With none, or
            // with two or more such as two territories, it is reset.
            if (viewModel.CreateTerritoriesPassesViewModel.AssignedEntities.Count == 1)
            {
                _criteriaSummaryView.ViewModel.Populate(viewModel.SelectedRecurringOrders, viewModel.CreateTerritoriesPassesViewModel.AssignedEntities.FirstOrDefault(), viewModel.CreateTerritoriesIgnoreFlags);
            }
            else
            {
                _criteriaSummaryView.ViewModel.Reset();
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Selects the view only if it is already visible; otherwise BaseView_Loaded can do it
        /// later through the flag set below.
        /// </summary>
        private void HandleRefreshingTerritoryDataTreeEvent(object e)
        {
            if (IsVisible)
                _statusService.SelectView(this);

            _statusService.StartProgressForView(ViewModel, true, 0, 1, false);
            _statusService.ChangeStatusForView(ViewModel, ProjectResources.RetrievingItemsCaption);

            _displayingDataRetrievalProgress = true;
        }

        private void HandleRefreshedTerritoryDataTreeEvent(object e)
        {
            // Ends the progress, blanks the status caption and clears the flag so that a later
            // load does not select the view.
            _statusService.EndProgressForView(ViewModel);
            _statusService.ChangeStatusForView(ViewModel, String.Empty);

            _displayingDataRetrievalProgress = false;
        }

        #endregion
    }
}
