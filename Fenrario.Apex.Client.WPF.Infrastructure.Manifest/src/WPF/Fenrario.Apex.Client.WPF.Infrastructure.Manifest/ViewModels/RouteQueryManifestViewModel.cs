/*
 * Runs route queries for a manifest. The filter view model collects the criteria and raises
 * ExecuteQueryRequested; the resulting expressions are placed on the data store, and a
 * ManifestRefreshEvent asks for a reload. When the store later publishes DataTreeUpdatedEvent, the
 * filter's IsQueryExecuting flag tells whether the update answers a query, and if so an empty
 * result brings up a not-found message. The flag is cleared after every data tree update, and the
 * data tree subscription is removed on dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class RouteQueryManifestViewModel : RouteManifestViewModel
    {
        #region Member variables

        private RouteQueryFilterViewModel _filterViewModel;
        private IUserMessageService _messageService;
        private IUnityContainer _container;

        /// <summary>
        /// Assigned to LayoutIdentifier in the constructor, before the enterprise layout is
        /// initialized.
        /// </summary>
        private const string ROUTE_QUERY_IDENTIFIER = "Route Query";

        #endregion

        #region Properties

        /// <summary>
        /// Gets/sets the Child ViewModel.
        /// </summary>
        public RouteQueryFilterViewModel FilterViewModel
        {
            get { return _filterViewModel; }
            set
            {
                // Change notification is raised only when a different instance is assigned.
                if (_filterViewModel != value)
                {
                    _filterViewModel = value;
                    OnPropertyChanged("FilterViewModel");
                }
            }
        }

        #endregion

        #region CTOR

        public RouteQueryManifestViewModel(IManifestViewCache manifestViewCache, IEventAggregator eventAggregator, RouteQueryDataStore dataStore, IUnityContainer container, ICustomLogger logger,
            IUserMessageService messageService, RouteQueryFilterViewModel filterViewModel)
            : base(messageService, manifestViewCache, eventAggregator, dataStore, container, logger)
        {
            _container = container;
            _messageService = messageService;

            // Create the the View Models
            this.FilterViewModel = filterViewModel;

            // Query requests from the filter are passed on to UpdateDataStore.
            this.FilterViewModel.ExecuteQueryRequested += FilterViewModel_ExecuteQueryRequested;

            // Subscribe event
            this.DataStore.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Subscribe(DataTreeUpdatedEventHandler);

            LayoutIdentifier = ROUTE_QUERY_IDENTIFIER;

            InitializeEnterpriseLayout();
        }

        #endregion

        #region Protected Methods

        protected override void OnDispose()
        {
            // Removes the subscription made in the constructor before the base class disposes.
            this.DataStore.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Unsubscribe(DataTreeUpdatedEventHandler);

            base.OnDispose();
        }

        #endregion

        #region Private Methods
        private void UpdateDataStore(List<SimpleExpressionBase> expressions)
        {
            // Null expressions leave the store and the executing flag untouched, so no refresh is
            // published.
            if (expressions != null)
            {
                // Set before the refresh is published, so the DataTreeUpdatedEvent that follows is
                // treated as the result of this query.
                this.FilterViewModel.IsQueryExecuting = true;

                this.DataStore.RetrievalExpressions = expressions;

                this.DataStore.LocalEventAggregator.GetEvent<ManifestRefreshEvent>().Publish(null);
            }
        }

        /// <summary>
        /// Gets called after data tree has changed.
        /// </summary>
        /// <param name="o"></param>
        private void DataTreeUpdatedEventHandler(object o)
        {
            // if there is a query
            if (this.FilterViewModel.IsQueryExecuting)
            {
                // no results?
                if (this.DataStore.AllRouteSets == null || this.DataStore.AllRouteSets.Count() == 0)
                {
                    // Shown when the query left the route set collection null or empty.
                    _messageService.ShowMessage(RouteQueryManifestView.RoutesNotFoundTitle, RouteQueryManifestView.NoItemsFoundCaption);
                }
            }
            
            // Cleared on every update, whether or not a query was running, so a later update that
            // did not come from a query shows no message.
            this.FilterViewModel.IsQueryExecuting = false;
        }

        private void FilterViewModel_ExecuteQueryRequested(FilterViewModel<QueryRoute>.ExecuteQueryArgs e)
        {
            this.UpdateDataStore(e.Expressions);
        }
        #endregion
    }
}
