/*
 * Keeps the unassigned order groups of a route data store in step with a paged entity list. The
 * list view model's entity changes are copied into DataStore.Unassigneds, and selection changes
 * are relayed through SelectedItemsChanged. The store's local event aggregator sends map viewport
 * changes and manifest refreshes back into the list. ListViewModel needs to be assigned before a
 * non-null DataStore, because subscribing immediately pushes the current map viewport into the
 * list's data service.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Base.Spatial;
using Viewport = Fenrario.Base.Spatial.Viewport;
namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
	public class UnassignedsViewModel : BaseViewModel, ISynchronizedSelectionAware
	{
		private RouteDataStore _dataStore;

		private IEntityListViewModel<UnassignedOrderGroup> _listViewModel;

		private bool _linkMapToList;

		/// <summary>
		/// Set only while SetSelectedItems rewrites the list selection, so that rewrite is not
		/// raised again as SelectedItemsChanged.
		/// </summary>
		private bool _selectedItemsUpdateInProgress;

		private bool _showStartDateFilter;

		/// <summary>
		/// Held as object and may be a RelativeDateTime, which RelativeStartDate exposes.
		/// </summary>
		private object _startDate;

		public RouteDataStore DataStore
		{
			get
			{
				return _dataStore;
			}
			set
			{
				HandleDataStoreChanged(_dataStore, value);
				_dataStore = value;
			}
		}

		public IEntityListViewModel<UnassignedOrderGroup> ListViewModel
		{
			get
			{
				return _listViewModel;
			}
			set
			{
				HandleListViewModelChanged(_listViewModel, value);
				_listViewModel = value;
			}
		}

		public bool LinkMapToList
		{
			get
			{
				return _linkMapToList;
			}
			set
			{
				_linkMapToList = value;
				HandleLinkMapToListChanged();
				OnPropertyChanged("LinkMapToList");
			}
		}

		public object StartDate
		{
			get
			{
				return _startDate;
			}
			set
			{
				// Null is ignored, so a start date cannot be cleared through this setter; the
				// inequality compares references, because both sides are object.
				if (value != null && _startDate != value)
				{
					_startDate = value;
					(ListViewModel as UnassignedOrderGroupMasterDetailListViewModel).StartDate = _startDate;
					OnPropertyChanged("StartDate");
					// The list view model gets the new date before the refresh, so the reload uses
					// it.
					ListViewModel.Refresh(false, true);
				}
			}
		}

		public bool ShowStartDateFilter
		{
			get
			{
				return _showStartDateFilter;
			}
			set
			{
				if (_showStartDateFilter != value)
				{
					_showStartDateFilter = value;
					(ListViewModel as UnassignedOrderGroupMasterDetailListViewModel).ApplyStartDateFilter = value;
					OnPropertyChanged("ShowStartDateFilter");
				}
			}
		}

		public RelativeDateTime RelativeStartDate
		{
			get
			{
				return _startDate as RelativeDateTime;
			}
		}

		public event SelectedItemsChangedEventHandler SelectedItemsChanged;

		protected override void OnDispose()
		{
			// Going through the setter unsubscribes both aggregator handlers from the old store.
			DataStore = null;
			base.OnDispose();
		}

		private void HandleDataStoreChanged(DataStore oldValue, DataStore newValue)
		{
			if (oldValue != null)
			{
				oldValue.LocalEventAggregator.GetEvent<ViewportChangedEvent>().Unsubscribe(ViewportChangedEventHandler);
				oldValue.LocalEventAggregator.GetEvent<ManifestRefreshEvent>().Unsubscribe(ManifestRefreshEventHandler);
			}
			if (newValue != null)
			{
				newValue.LocalEventAggregator.GetEvent<ViewportChangedEvent>().Subscribe(ViewportChangedEventHandler);
				newValue.LocalEventAggregator.GetEvent<ManifestRefreshEvent>().Subscribe(ManifestRefreshEventHandler);
				// Applies the store's current viewport right away instead of waiting for the next
				// ViewportChangedEvent.
				ViewportChangedEventHandler(newValue.MapViewport);
			}
		}

		private void HandleListViewModelChanged(IEntityListViewModel<UnassignedOrderGroup> oldValue, IEntityListViewModel<UnassignedOrderGroup> newValue)
		{
			if (oldValue != null)
			{
				oldValue.EntitiesChanged -= EntitiesChangedHandler;
				oldValue.SelectedItems.CollectionChanged -= SelectedItems_CollectionChangedHandler;
			}
			if (newValue != null)
			{
				newValue.EntitiesChanged += EntitiesChangedHandler;
				newValue.SelectedItems.CollectionChanged += SelectedItems_CollectionChangedHandler;
			}
		}

		private void SelectedItems_CollectionChangedHandler(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (!_selectedItemsUpdateInProgress && this.SelectedItemsChanged != null)
			{
				this.SelectedItemsChanged(this, new SelectedItemsChangedEventArgs(ListViewModel.SelectedItems));
			}
		}

		private void HandleLinkMapToListChanged()
		{
			(ListViewModel.EntityDataService as ISpatialDataService).PerformSpatialQuery = LinkMapToList;
			// Switching between spatial and non-spatial queries reloads the list immediately.
			ListViewModel.Refresh(false, true);
		}

		private void EntitiesChangedHandler(object sender, CollectionChangedEventArgs<UnassignedOrderGroup> e)
		{
			if (DataStore == null)
			{
				return;
			}
			// Reset replaces the whole mirror; Added and Changed also publish
			// EntitiesUpdatedEvent, while Deleted only removes entries and publishes nothing.
			if (e.ChangeType == CollectionChangedType.Reset)
			{
				DataStore.Unassigneds.Clear();
				DataStore.Unassigneds.AddRange(e.Items, false);
			}
			else if (e.ChangeType == CollectionChangedType.Added)
			{
				DataStore.Unassigneds.AddRange(e.Items, false);
				DataStore.LocalEventAggregator.GetEvent<EntitiesUpdatedEvent<UnassignedOrderGroup>>().Publish(e.Items);
			}
			else if (e.ChangeType == CollectionChangedType.Deleted)
			{
				DataStore.Unassigneds.RemoveRange(e.Items, false);
			}
			else if (e.ChangeType == CollectionChangedType.Changed)
			{
				DataStore.Unassigneds.ReplaceRange(e.Items, false);
				DataStore.LocalEventAggregator.GetEvent<EntitiesUpdatedEvent<UnassignedOrderGroup>>().Publish(e.Items);
			}
		}

		private void ViewportChangedEventHandler(Viewport viewport)
		{
			(ListViewModel.EntityDataService as ISpatialDataService).SpatialViewport = viewport;
			if (LinkMapToList)
			{
				(ListViewModel as EntityListViewModel<UnassignedOrderGroup>).PageNumber = 0;
				ListViewModel.Refresh(false, false);
			}
		}

		private void ManifestRefreshEventHandler(object o)
		{
			ListViewModel.Refresh(false, false);
		}

		public void SetSelectedItems(IEnumerable<object> items)
		{
			_selectedItemsUpdateInProgress = true;
			try
			{
				// Items that are not UnassignedOrderGroup are dropped. An input with none of them
				// just clears the selection.
				IEnumerable<UnassignedOrderGroup> enumerable = items.OfType<UnassignedOrderGroup>();
				ListViewModel.SelectedItems.Clear();
				if (enumerable.Any())
				{
					// The focused item changes only for a single selection. Selecting two groups
					// leaves the previous FocusedItem in place.
					if (enumerable.Count() == 1)
					{
						ListViewModel.FocusedItem = enumerable.FirstOrDefault();
					}
					ListViewModel.SelectedItems.AddRange(enumerable, false);
				}
			}
			finally
			{
				// Reset in finally so that a failing update does not leave later list selection
				// changes suppressed.
				_selectedItemsUpdateInProgress = false;
			}
		}
	}
}
