/*
 * Links the canceled-stop filter to its data store. A query request from the filter sets the
 * store's retrieval expressions and refreshes its tree. The store's tree-updated event then clears
 * the filter's executing flag, and it reports when a query returned no routes. Refresh is refused
 * until a query has supplied retrieval expressions.
 */
using System.Collections.Generic;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class CanceledStopAnalyzerViewModel : BaseManifestViewModel
    {
        private readonly IUserMessageService _messageService;
        private CanceledStopAnalyzerFilterViewModel _filterViewModel;
        /// <summary>
        /// Used as the LayoutIdentifier for this view.
        /// </summary>
        private const string CANCELED_STOP_IDENTIFIER = @"CanceledStopAnalyzer";

        public CanceledStopAnalyzerViewModel(CanceledStopAnalyzerDataStore dataStore, ICustomLogger logger,
            IUserMessageService messageService, IManifestViewCache manifestViewCache,
            CanceledStopAnalyzerFilterViewModel filterViewModel, IUnityContainer container)
            : base(messageService, manifestViewCache, dataStore, logger, container)
        {
            _messageService = messageService;
            FilterViewModel = filterViewModel;
            LayoutIdentifier = CANCELED_STOP_IDENTIFIER;
            FilterViewModel.ExecuteQueryRequested += FilterViewModel_ExecuteQueryRequested;
            DataStore.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Subscribe(DataTreeUpdatedEventHandler);
        }

        protected override bool IsRefreshAllowed()
        {
            // A non-empty or empty list both pass, because only null retrieval expressions,
            // meaning no query has run yet, block the refresh.
            return base.IsRefreshAllowed() && DataStore.RetrievalExpressions != null;
        }
        

        public CanceledStopAnalyzerDataStore DataStore
        {
            // The as-cast yields null when the base data store is not a
            // CanceledStopAnalyzerDataStore.
            get { return base.DataStore as CanceledStopAnalyzerDataStore; }
            set { base.DataStore = value; }
        }

        public CanceledStopAnalyzerFilterViewModel FilterViewModel
        {
            get { return _filterViewModel; }
            set
            {
                if (_filterViewModel != value)
                {
                    _filterViewModel = value;
                    OnPropertyChanged("FilterViewModel");
                }
            }
        }

        private void UpdateDataStore(List<SimpleExpressionBase> expressions)
        {
            // Null expressions are ignored: the executing flag is not set and no refresh starts.
            if (expressions != null)
            {
                // Set before the refresh so that DataTreeUpdatedEventHandler can tell the update
                // came from a query.
                FilterViewModel.IsQueryExecuting = true;
                DataStore.RetrievalExpressions = expressions;
                DataStore.RefreshTree();
            }
        }

        private void DataTreeUpdatedEventHandler(object o)
        {
            // The no-routes message appears only for query-driven updates, and a null or an empty
            // route list both trigger it.
            if (FilterViewModel.IsQueryExecuting)
            {
                if (DataStore.Routes == null || DataStore.Routes.Count == 0)
                {
                    _messageService.ShowMessage(RouteQueryManifestView.RoutesNotFoundTitle,
                        RouteQueryManifestView.NoItemsFoundCaption);
                }
            }

            // Cleared after every tree update, whether or not a query was running.
            FilterViewModel.IsQueryExecuting = false;
        }

        private void FilterViewModel_ExecuteQueryRequested(FilterViewModel<CanceledStopRoute>.ExecuteQueryArgs e)
        {
            UpdateDataStore(e.Expressions);
        }
    }
}
