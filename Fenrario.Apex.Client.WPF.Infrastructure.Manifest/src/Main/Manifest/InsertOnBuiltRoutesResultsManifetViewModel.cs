using System;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    /// <summary>
    /// Shows the routes touched by an insert result, and can flag the inserted stops and switch
    /// built routes to active.
    /// </summary>
    public class InsertOnBuiltRoutesResultsManifetViewModel : RouteManifestViewModel
    {
        #region Fields.

        private readonly IRouteManipulationService _routeManipulationService;
        private InsertOnBuiltRouteResult _insertOnBuiltRouteResult;
        private readonly IUserMessageService _userMessageService;
        private IUnityContainer _container;

        private const string INSERT_ON_BUILT_IDENTIFIER = "Insert on Built Routes Results";

        #endregion // Fields.

        #region Constructors.

        public InsertOnBuiltRoutesResultsManifetViewModel(
            IManifestViewCache manifestViewCache,
            RouteDataStore dataStore,
            IEventAggregator eventAggregator,
            RouteManipulationService routeManipulationService,
            UserMessageService userMessageService,
            IUnityContainer container,
            ICustomLogger logger) :
            base(userMessageService, manifestViewCache, eventAggregator, dataStore, container, logger)
        {
            _container =container;
            _routeManipulationService = routeManipulationService;
            _userMessageService = userMessageService;
            // Set before InitializeEnterpriseLayout is called, as the dispatch view model also
            // does.
            LayoutIdentifier = INSERT_ON_BUILT_IDENTIFIER;

            InitializeEnterpriseLayout();
        }

        #endregion // Constructors.

        #region Exposed Methods.

        /// <summary>
        /// The result is kept so MarkStopsAsInserted can later match stops against its
        /// UpdatedStopEntityKeys.
        /// </summary>
        public void Populate(InsertOnBuiltRouteResult result)
        {
            _insertOnBuiltRouteResult = result;
            InitializeDataStore(result.UpdatedRoutes);
            // RefreshTree runs after the retrieval expressions are replaced, so the tree shows the
            // new route set.
            DataStore.RefreshTree();
        }

        /// <summary>
        /// This overload stores no result, so MarkStopsAsInserted has no new keys to flag for it.
        /// </summary>
        public void Populate(InsertOnNewRouteResult result)
        {
            InitializeDataStore(result.CreatedRoutes);
            DataStore.RefreshTree();            
        }

        /// <summary>
        /// Marks the added stops with new icons.
        /// </summary>
        public void MarkStopsAsInserted()
        {
            // Without a built-route result there are no keys to match, so nothing is flagged.
            if (_insertOnBuiltRouteResult != null)
            {
                foreach(Route route in DataStore.AllRoutes)
                {
                    if (route.Stops != null && route.Stops.Any())
                    {
                        foreach(Stop stop in route.Stops.Where(stop => _insertOnBuiltRouteResult.UpdatedStopEntityKeys.Contains(stop.EntityKey)))
                        {
                            // Flags are only set, never cleared; the routes must already be loaded
                            // through Populate for any to match.
                            stop.InsertedOnPreviouslyBuiltRoute = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Changes the updated routes that are currently built to active.
        /// </summary>
        public void MoveActiveRoutesToBuilt()
        {
            BuildRoutes();
        }
        #endregion // Exposed Methods.

        #region Private Methods

        /// <summary>
        /// Initialize the data store with the list of updated routes.
        /// </summary>
        private void InitializeDataStore(IEnumerable<Route> routes)
        {
            // The store retrieves every route whose EntityKey equals one of the given routes, as a
            // single OR of equality terms; three routes give an OR of three EntityKey tests.
            List<SimpleExpressionBase> retrievalExpressions = new List<SimpleExpressionBase>()
            {
                    new OrExpression
                    {
                        Expressions = routes.Select(route => new EqualToExpression
                        {
                            PropertyName = "EntityKey",
                            Value = route.EntityKey
                            
                        }).Cast<SimpleExpressionBase>().ToArray()
                    }
            };

            DataStore.RetrievalExpressions = retrievalExpressions;
        }

        /// <summary>
        /// First checks to see if all routes are active. If not asks the user if they 
        /// want to be activated. The calls to manage the status change is wrapped into a 
        /// background thread process.
        /// </summary>
        private void BuildRoutes()
        {
            // Check to see if they are all ready active.
            if (DataStore.AllRoutes.All(r => r.Status == RouteStatus.Active))
                return;

            // An empty route list also counts as all active, so no question is asked. Answering No
            // leaves every status as it is. After Yes only Built routes are switched, and other
            // statuses are left alone.
            if (_userMessageService.AskQuestion(ProjectResources.BuildActiveRoutesConfirmationMessage,
                ProjectResources.BuildActiveRoutesConfirmationTitle, 
                MessageBoxButton.YesNo) == MessageBoxResult.No)
                return;

            // filter just the routes that need to be changed.
            List<Route> routesToChange = DataStore.AllRoutes.Where(r => r.Status == RouteStatus.Built).ToList();

            // sends the routes to the service so status change can be requested.
            ChangeRouteStatus(routesToChange, RouteStatus.Active);
        }

        /// <summary>
        /// Sends a list of routes to the route manipulation service so 
        /// the route can be changed to the sent status.
        /// </summary>
        private void ChangeRouteStatus(List<Route> routesToChange, RouteStatus status)
        {
            // The status change for the whole list is handed to ThreadHelper.RunOnUIAndWait as one
            // delegate.
            ThreadHelper.RunOnUIAndWait(() =>
            {
                _routeManipulationService.ChangeStatus(routesToChange, status, true);
            });
        } 
        #endregion // Private Methods
    }
}
