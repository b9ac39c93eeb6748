/*
 * Lists strategic routes from a territory data store; the load, search and cache overrides all
 * read DataStore.AllRoutes through GetRoutes and do not call the entity data service passed to the
 * base. Assigning DataStore subscribes the list to that store's local DataTreeUpdatedEvent, so
 * each tree update refreshes it. The subscription moves when another store is assigned and is
 * removed on dispose. The new, clone and replace commands are disabled. The sequential route ID
 * command opens an assignment view for the selected routes once they pass the session, phase and
 * status checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Base.DynamicLinq;
using Fenrario.Base.QueryExpressions;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning
{
    public class StrategicRouteListViewModel : EntityListViewModel<Route>, IStrategicPlanningManifestListViewModel
    {
        public StrategicRouteListViewModel(IEntityDataService<Route> entityDataService,
            ServerPersistableDataService serverPersistableDataService, IUnityContainer container,
            IUserMessageService userMessageService, CorePersistableSettings coreSettings,
            ICustomLogger customLogger,
            IEventAggregator eventAggregator)
            : base(
                entityDataService, serverPersistableDataService, eventAggregator, container, coreSettings,
                userMessageService, customLogger)
        {
            _container = container;
            _userMessageService = userMessageService;

            ForceFilter = true;

            // NeverExecute always returns false, so these three commands stay disabled and NoOp is
            // never reached through them.
            NewItemCommand = new DelegateCommand(NoOp, NeverExecute);
            CloneSelectedItemsCommand = new DelegateCommand(NoOp, NeverExecute);
            ReplaceSelectedItemsCommand = new DelegateCommand(NoOp, NeverExecute);

            AssignSequentialRouteIDsCommand =
                new DelegateCommand(AssignSequentialRouteIDsExecute, AssignSequentialRouteIDsCanExecute);

            // Clears any canned configurations and registers the strategic one, under
            // DefaultViewConfigurationKey, as the only one.
            SetActiveViewConfiguration();
        }

        private bool NeverExecute()
        {
            return false;
        }

        private void NoOp()
        {
        }

        #region Fields

        /// <summary>
        /// Assigned only inside UpdateEventSubscription, which keeps the event subscription in step
        /// with this reference.
        /// </summary>
        private ITerritoryDataStore _dataStore;
        private IUnityContainer _container;
        private IUserMessageService _userMessageService;

        #endregion

        #region Public Properties

        public ITerritoryDataStore DataStore
        {
            get { return _dataStore; }
            // The field is not set directly: the old store is unsubscribed, the new one stored and
            // then subscribed. Assigning the same store twice therefore still leaves a single
            // subscription.
            set { UpdateEventSubscription<DataTreeUpdatedEvent>(value); }
        }

        public ICommand AssignSequentialRouteIDsCommand { get; protected set; }

        #endregion

        #region public Functions

        protected override void OnDispose()
        {
            base.OnDispose();
            // Detaches from the current store's event so tree updates no longer refresh a disposed
            // list.
            UnsubscribeAllEvents();
        }

        public void UnsubscribeAllEvents()
        {
            if (_dataStore != null && _dataStore.LocalEventAggregator != null)
            {
                _dataStore.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>()
                    .Unsubscribe(HandleDataTreeUpdatedEvent);
            }
        }

        #endregion

        #region Protected Functions

        /// <summary>
        ///     Retrieves data to be displayed
        /// </summary>
        /// <returns>Data to display</returns>
        protected override DataLoadResult GetData()
        {
            var results = new DataLoadResult {entities = new List<Route>()};
            var routes = GetRoutes(GetQueryExpressions());
            results.entities.AddRange(routes);
            // Count() enumerates the filtered in-memory query a second time to fill the total.
            results.totalItems = routes.Count();
            return results;
        }

        protected override List<Route> GetCache()
        {
            return GetRoutes().ToList();
        }

        protected override DataLoadResult SearchData()
        {
            var results = new DataLoadResult {entities = new List<Route>()};
            var routes = GetRoutes(GetQueryExpressions());
            // IndexOf == 0 makes this a case-insensitive prefix match on identifier or
            // description. With SearchText "rt", "RT-12" matches, but "North" does not because
            // "rt" starts at index 2.
            results.entities.AddRange(routes.Where(
                r =>
                    r.Identifier.IndexOf(SearchText, StringComparison.CurrentCultureIgnoreCase) == 0 ||
                    r.Description.IndexOf(SearchText, StringComparison.CurrentCultureIgnoreCase) == 0));
            return results;
        }

        protected override void SetPagingMode()
        {
            PageMode = PagingMode.Paged;
        }

        protected override Guid DefaultViewConfigurationKey
        {
            get { return RouteType.Strategic.ToGuidKey(); }
        }

        protected override EntityViewConfiguration<Route> BuildCannedViewConfiguration(Guid key, string name = null)
        {
            var config = base.BuildCannedViewConfiguration(key, name);
            config.ContainerMappingName = DefaultViewConfigurationKey.ToString();
            config.Initialize();

            return config;
        }

        #endregion

        #region Private Functions

        private void UpdateEventSubscription<T>(ITerritoryDataStore newDataStore) where T : CompositePresentationEvent<object>, new()
        {
            if (_dataStore != null && _dataStore.LocalEventAggregator != null)
            {
                _dataStore.LocalEventAggregator.GetEvent<T>().Unsubscribe(HandleDataTreeUpdatedEvent);
            }

            _dataStore = newDataStore;

            if (_dataStore != null)
            {
                _dataStore.LocalEventAggregator.GetEvent<T>().Subscribe(HandleDataTreeUpdatedEvent);
            }
        }

        private IQueryable<Route> GetRoutes(SimpleExpressionBase[] expressions = null)
        {
            // DataStore must be assigned before any load, search or cache call, because AllRoutes
            // is read from it directly.
            var routes = DataStore.AllRoutes.AsQueryable();

            if (expressions != null && expressions.Any())
            {
                // The expressions are combined into one AndExpression, so a route is kept only if
                // it satisfies every one. Null or empty input returns the whole collection
                // unfiltered.
                routes = routes.Where(new AndExpression {Expressions = expressions});
            }

            return routes;
        }

        private void HandleDataTreeUpdatedEvent(object o)
        {
            // Any data tree update reloads the list through the base Refresh.
            Refresh(false, false);
        }

        private bool AssignSequentialRouteIDsCanExecute()
        {
            // Requires at least one selected route, and every selected route must pass
            // CanModifyRoute. This is what gives ValidateRoutesCanBeAutoSequenced a non-empty list
            // to index.
            if (SelectedItems != null && SelectedItems.Count > 0)
            {
                return SelectedItems.All(r => r.CanModifyRoute());
            }

            return false;
        }

        private void AssignSequentialRouteIDsExecute()
        {
            if (!ValidateRoutesCanBeAutoSequenced(SelectedItems.ToList()))
            {
                return;
            }

            // The view is resolved from the container, given a copy of the current selection and
            // then shown through RegionTool.
            var view = _container.Resolve<AssignIDsEditView>();
            view.ViewModel.Routes = SelectedItems.ToList();
            RegionTool.AddView(view);
        }

        private bool ValidateRoutesCanBeAutoSequenced(List<Route> routes)
        {
            // The first route's session key is the reference value, and every route must match it.
            var sessionId = routes[0].RoutingSessionEntityKey;

            foreach (var route in routes)
            {
                if (route.RoutingSessionEntityKey != sessionId)
                {
                    _userMessageService.ShowMessage(ProjectResources.SelectedRoutesMustBelongToSameRoutingSession,
                        ProjectResources.SelectedRoutesCouldNotBeAutoSequencedCaption);
                    return false;
                }
                // A route passes only if its phase is PLAN or STRATEGIC_SEQUENCING and its status
                // is UNINITIALIZED. For example, a PLAN route with any other status fails. The
                // loop stops at the first failing route, so at most one message is shown.
                if ((route.Phase != RoutePhase.PLAN && route.Phase != RoutePhase.STRATEGIC_SEQUENCING) ||
                    route.Status != RouteStatus.UNINITIALIZED)
                {
                    _userMessageService.ShowMessage(ProjectResources.SelectedRoutesAreNotPlanActive,
                        ProjectResources.SelectedRoutesCouldNotBeAutoSequencedCaption);
                    return false;
                }
            }

            return true;
        }

        private void SetActiveViewConfiguration()
        {
            ClearActiveCannedViewConfigurations();
            AddCannedViewConfiguration(DefaultViewConfigurationKey, ProjectResources.StrategicTitle);
        }

        #endregion
    }
}
