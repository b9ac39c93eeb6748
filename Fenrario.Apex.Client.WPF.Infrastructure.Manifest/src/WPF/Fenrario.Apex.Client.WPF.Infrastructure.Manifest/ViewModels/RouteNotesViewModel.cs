using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    /// <summary>
    /// View model that supports the route notes component of a manifest.
    /// </summary>
    public class RouteNotesViewModel : BaseViewModel, ISynchronizedSelectionAware
    {

        #region Member Variables

        private RouteDataStore _dataStore;

        private Route _route;

        private bool _defaultToAllNotes;

        private bool _unacknowledgedOnly;

        private IEntityListViewModel<RouteNote> _listViewModel;

        // flag to prevent events from firing when updating our selected items collection from outside the view model
        private bool _selectedItemsUpdateInProgress = false;

        #endregion


        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        public RouteNotesViewModel()
        {
            // set title
            this.TitleInfo.Title = ProjectResources.RouteNotesTitle;

            // commands
            this.ClearRouteCommand = new DelegateCommandEx(this.ClearRouteExecute, this.ClearRouteCanExecute);
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// The data store for this viewmodel.
        /// </summary>
        public RouteDataStore DataStore
        {
            get
            {
                return _dataStore;
            }
            set
            {
                // Runs before the field is overwritten so the old store is still at hand to
                // unsubscribe and unregister from; the new store is hooked up in the same call.
                this.HandleDataStoreChanged(_dataStore, value);
                _dataStore = value;
                this.OnPropertyChanged("DataStore");
            }
        }

        /// <summary>
        /// Whether the default has no route specified is unacknowledged notes or all notes for routes in a given region.
        /// </summary>
        public bool DefaultToAllNotes
        {
            get
            {
                return _defaultToAllNotes;
            }
            set
            {
                _defaultToAllNotes = value;
                this.OnPropertyChanged("DefaultToAllNotes");
            }
        }

        /// <summary>
        /// Whether or not to filter out acknowledged notes.
        /// </summary>
        public bool UnacknowledgedOnly
        {
            get
            {
                return _unacknowledgedOnly;
            }
            set
            {
                _unacknowledgedOnly = value;
                this.OnPropertyChanged("UnacknowledgedOnly");
                // Setting this refreshes immediately, so ListViewModel must already be set.
                // DefaultToAllNotes does not refresh; it takes effect on the next Refresh.
                this.Refresh();
            }
        }

        /// <summary>
        /// The route whose notes we want to view.
        /// </summary>
        public Route Route
        {
            get
            {
                return _route;
            }
            set
            {
                _route = value;
                this.OnPropertyChanged("Route");
                // RouteString is derived from Route, so it needs its own change notice.
                this.OnPropertyChanged("RouteString");
            }
        }

        /// <summary>
        /// Display string for the current route.
        /// </summary>
        public string RouteString
        {
            get
            {
                // Null when no route is set.
                return (_route == null) ? null : _route.ToShortString();
            }
        }

        /// <summary>
        /// The view model for the note list.
        /// </summary>
        public IEntityListViewModel<RouteNote> ListViewModel
        {
            get
            {
                return _listViewModel;
            }
            set
            {
                _listViewModel = value;
                this.HandleListViewModelChanged();
            }
        }

        /// <summary>Command to clear the route filter on the view model.</summary>
        public ICommand ClearRouteCommand
        {
            get;
            set;
        }

        /// <summary>
        /// Assigns the route to this notes list and loads all notes related to it into the internal lists.
        /// </summary>
        /// <param name="route"></param>
        public void Populate(Route route)
        {
            // A null route is ignored and keeps the current one; ClearRouteCommand is the way to
            // clear it.
            if (route != null)
            {
                this.Route = route;
                this.Refresh();
            }
        }

        /// <summary>
        /// Refreshes the list view model based on current paging parameters.
        /// </summary>
        public void Refresh()
        {
            // Requires ListViewModel to be set and its EntityDataService to be a
            // RouteNoteDataService.
            RouteNoteDataService routeNoteDataService = this.ListViewModel.EntityDataService as RouteNoteDataService;

            // set filter params for the list view
            routeNoteDataService.FilterByRoute = true;
            // The route filter is rebuilt from scratch each time, so only the current Route or
            // DefaultToAllNotes setting applies. With no route and DefaultToAllNotes false, the
            // list stays empty.
            routeNoteDataService.Routes.Clear();

            if (this.Route != null)
            {
                // set filter to selected route
                routeNoteDataService.Routes.Add(this.Route);
            }
            else if (this.Route == null && this.DefaultToAllNotes)
            {
                // pull notes for all routes stored in this view model
                routeNoteDataService.Routes.AddRange(this.DataStore.AllRoutes);
            }

            routeNoteDataService.FetchUnacknowledgedOnly = this.UnacknowledgedOnly;
            // The filter may have changed, so paging restarts at the first page; the old page
            // index might lie past the end of the new results.
            this.ListViewModel.CurrentPage = 0;
            this.ListViewModel.Refresh(false, false);
        }

        #region ISynchronizedSelectionAware Implementation

        /// <summary>
        /// Registers delegate to handle synchronized selection changes for any item list component on a manifest.
        /// </summary>
        public event SelectedItemsChangedEventHandler SelectedItemsChanged;

        /// <summary>
        /// Sets the current list of selected items.
        /// </summary>
        /// <param name="items"></param>
        public void SetSelectedItems(IEnumerable<object> items)
        {
            // While set, SelectedItems_CollectionChangedHandler does not raise
            // SelectedItemsChanged, so a selection pushed in from another component is not echoed
            // back out. The finally block clears it even if an update throws.
            this._selectedItemsUpdateInProgress = true;

            try
            {

                // first add any items *not* already in collection
                foreach (object item in items)
                {
                    RouteNote note = item as RouteNote;

                    // Items that are not RouteNote are ignored, and notes already selected are not
                    // added twice. FocusedItem ends up on the last note newly added.
                    if (note != null && !this.ListViewModel.SelectedItems.Contains(note))
                    {
                        this.ListViewModel.SelectedItems.Add(note);
                        this.ListViewModel.FocusedItem = note;
                    }
                }

                // then remove any items now present which weren't in new collection
                List<RouteNote> itemsToRemove = new List<RouteNote>();

                // Notes to drop are collected first and removed afterwards, because removing from
                // SelectedItems while enumerating it would break the loop. The incoming items are
                // searched once per selected note.
                foreach (RouteNote note in this.ListViewModel.SelectedItems)
                    if (!items.Contains(note))
                        itemsToRemove.Add(note);

                this.ListViewModel.SelectedItems.RemoveRange(itemsToRemove);

            }
            finally
            {
                this._selectedItemsUpdateInProgress = false;
            }
        }

        #endregion

        #endregion


        #region Private Methods

        /// <summary>
        /// Handler for the selected items of the list view model being changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectedItems_CollectionChangedHandler(object sender, NotifyCollectionChangedEventArgs e)
        {
            // if the change originated from the view (i.e. a local change by the user)
            // fire the selected items changed event so that other components
            // can synchronize their data
            if (!this._selectedItemsUpdateInProgress && this.SelectedItemsChanged != null)
                this.SelectedItemsChanged(this, new SelectedItemsChangedEventArgs(this.ListViewModel.SelectedItems));
        }

        /// <summary>
        /// Determine if command should be enabled.
        /// </summary>
        /// <returns></returns>
        private bool ClearRouteCanExecute()
        {
            // The command is enabled only while a route filter is set.
            return this.Route != null;
        }

        /// <summary>
        /// Perform command.
        /// </summary>
        private void ClearRouteExecute()
        {
            // With Route cleared, Refresh falls back to all routes in the data store when
            // DefaultToAllNotes is set, and to none otherwise.
            this.Route = null;
            this.Refresh();
        }

        /// <summary>
        /// Do any needed configuration and initialization when the list viewmodel is set/changed.
        /// </summary>
        private void HandleListViewModelChanged()
        {
            RouteNoteDataService routeNoteDataService = this.ListViewModel.EntityDataService as RouteNoteDataService;

            routeNoteDataService.FilterByRoute = true;
            this.ListViewModel.ShowEntityActionButtons = false;
            this.ListViewModel.AllowExport = false;
            this.ListViewModel.AllowEditOfRelatedItems = false;
            this.ListViewModel.ShowViewConfigurationSelector = false;

            // listen for changes to the selected items so that selection
            // changes can be synchronized with other components
            this.ListViewModel.SelectedItems.CollectionChanged += new NotifyCollectionChangedEventHandler(this.SelectedItems_CollectionChangedHandler);

            // Called last so the filter flag and display options are already in place when the
            // list initializes.
            this.ListViewModel.Initialize();
        }

        /// <summary>
        /// Handle changed of data store
        /// </summary>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        private void HandleDataStoreChanged(DataStore oldValue, DataStore newValue)
        {
            if (oldValue != null)
            {
                oldValue.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Unsubscribe(DataTreeUpdatedEventHandler);
                oldValue.SelectionManager.Unregister(this);
            }
            if (newValue != null)
            {
                // A data tree update triggers a Refresh even if the routes are unchanged.
                // Registering with the SelectionManager ties this view model into selection sync
                // through SetSelectedItems and SelectedItemsChanged.
                newValue.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Subscribe(DataTreeUpdatedEventHandler);
                newValue.SelectionManager.Register(this);
            }
        }

        /// <summary>
        /// An event handler method which will refresh the route notes upon a re-retrieval even if 
        /// the underlying routes have not been changed
        /// </summary>
        /// <param name="o">The object parameter is not used in this case</param>
        private void DataTreeUpdatedEventHandler(object o)
        {
            Refresh();
        }

        #endregion
    }
}
