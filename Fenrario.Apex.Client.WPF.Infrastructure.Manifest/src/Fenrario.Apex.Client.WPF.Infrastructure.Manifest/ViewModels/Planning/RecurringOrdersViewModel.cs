namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning
{
	using System;
	using System.Collections.Generic;
	using System.Collections.Specialized;
	using System.Linq;
	using Common.Core.Models;
	using Core.Events;
	using Controls;
	using Foundation;
	using Foundation.Commands;
	using Foundation.Interfaces;
	using Foundation.ViewModels;
	using Infrastructure.Controls;
	using Infrastructure.Presentation.ViewModels;
	using Interfaces;
	using Events;
	using Fenrario.Base.Spatial;
	using ViewModels;
	using Viewport = Fenrario.Base.Spatial.Viewport;

	/// <summary>
	/// Provides the view model for the territory order view.
	/// </summary>
	public class RecurringOrdersViewModel : BaseViewModel, ISynchronizedSelectionAware
	{
		#region Fields

		private RecurringOrdersViewType _orderViewType;
		private Territory _territory;
		private TerritoryDataStore _dataStore;
		private IRecurringOrderListViewModel _listViewModel;
		private bool _linkMapToList;
		private bool _hideLinkMapToList;
		private bool _selectedItemsUpdateInProgress;

		#endregion //Fields

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="RecurringOrdersViewModel"/> class.
		/// </summary>
		public RecurringOrdersViewModel()
		{
		}

		#endregion //Constructors

        #region Enumerations

        /// <summary>
        /// Enum used to hold recurring orders view type.
        /// </summary>
        public enum RecurringOrdersViewType
        {
            Unassigneds = 0,
            All = 1,
            Unrouted = 2,
            Routed = 3,
            LocationsOriginSummary = 4,
            DepotPlanning = 5,
            Transfer = 6,
        }

        #endregion

        #region Events

        /// <summary>
		/// Called when SelectedItems in the list have changed and synchronization is required.
		/// </summary>
		public event SelectedItemsChangedEventHandler SelectedItemsChanged;

		#endregion //Events

		#region Properties

		/// <summary>
		/// Gets or sets the TerritoryDataStore.
		/// </summary>
		public TerritoryDataStore DataStore
		{
			get { return _dataStore; }
			set
			{
				// The handlers are swapped before the field is assigned so the old store can still
				// be unsubscribed. ListViewModel must already be set because the store is
				// forwarded to it.
				HandleDataStoreChanged(_dataStore, value);
				_dataStore = value;
			}
		}

		/// <summary>
		/// Gets or sets the ListViewModel.
		/// </summary>
		public IRecurringOrderListViewModel ListViewModel
		{
			get { return _listViewModel; }
			set
			{
				// Detaches the handler and close callback from the outgoing list so it no longer
				// raises selection changes here or closes this panel.
				if (_listViewModel != null)
				{
					_listViewModel.SelectedItems.CollectionChanged -= SelectedItems_CollectionChangedHandler;
					_listViewModel.TryCloseView = null;
				}

				_listViewModel = value;

				if (_listViewModel != null)
				{
					_listViewModel.SelectedItems.CollectionChanged += SelectedItems_CollectionChangedHandler;
					_listViewModel.TryCloseView = TryClosePanel;
				}
			}
		}

		/// <summary>
		/// Gets or sets the LinkMapToList.
		/// </summary>
		public bool LinkMapToList
		{
			get { return _linkMapToList; }
			set
			{
				_linkMapToList = value;
				// Re-applies or clears the viewport filter right away; the handler never reads the
				// Viewport argument.
				ViewportChangedEventHandler(new Viewport());
				OnPropertyChanged("LinkMapToList");
			}
		}

		/// <summary>
		/// Gets or sets the HideLinkMapToList.
		/// </summary>
		public bool HideLinkMapToList
		{
			get { return _hideLinkMapToList; }
			set
			{
				_hideLinkMapToList = value;
				OnPropertyChanged("HideLinkMapToList");
			}
		}

		/// <summary>
		/// Gets or sets the LayoutPanel.
		/// </summary>
		public LayoutPanelEx Panel { get; set; }

		/// <summary>
		/// Gets or sets order view type.
		/// </summary>
		public RecurringOrdersViewType ViewType
		{
			get
			{
				return _orderViewType;
			}
			set
			{
				_orderViewType = value;
				// ViewType and Territory are forwarded to ListViewModel, so it must be assigned
				// before either is set.
				ListViewModel.ViewType = value;
			}
		}

		/// <summary>
		/// Gets or sets the territory.
		/// </summary>
		public Territory Territory
		{
			get { return _territory; }
			set
			{
				_territory = value;
				ListViewModel.Territory = value;
			}
		}

		#endregion //Properties

		#region Methods

		#region Protected

		/// <summary>
		/// Performs cleanup at the end of the objects lifetime.
		/// </summary>
		protected override void OnDispose()
		{
			// Going through the setter runs the unsubscribe path, detaching viewport events and
			// the selection manager registration.
			DataStore = null;

			base.OnDispose();
		}

		#endregion //Protected

		#region Private

		#region EventHandlers

		private void HandleDataStoreChanged(DataStore oldValue, DataStore newValue)
		{
			if (oldValue != null)
			{
				oldValue.LocalEventAggregator.GetEvent<ViewportChangedEvent>().Unsubscribe(ViewportChangedEventHandler);
				oldValue.SelectionManager.Unregister(this);
			}

			if (newValue != null)
			{
				newValue.LocalEventAggregator.GetEvent<ViewportChangedEvent>().Subscribe(ViewportChangedEventHandler);
				newValue.SelectionManager.Register(this);
				// Applies the current map viewport at once so the list is filtered without waiting
				// for the next viewport change.
				ViewportChangedEventHandler(newValue.MapViewport);
			}

			ListViewModel.DataStore = newValue as TerritoryDataStore;
		}

		private void SelectedItems_CollectionChangedHandler(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Suppressed while SetSelectedItems applies a selection from the selection manager, so
			// that selection is not echoed back.
			if (!_selectedItemsUpdateInProgress && SelectedItemsChanged != null)
				SelectedItemsChanged(this, new SelectedItemsChangedEventArgs(ListViewModel.SelectedItems));
		}

		private void ViewportChangedEventHandler(Viewport viewport)
		{
			// Only the Unassigneds view is filtered by map viewports. Viewports is read back after
			// Publish, expecting the request's handlers to fill it in.
			if (LinkMapToList && ViewType == RecurringOrdersViewType.Unassigneds)
			{
				var eventPayload = new RequestMapViewportsEventPayload();
				DataStore.LocalEventAggregator.GetEvent<RequestMapViewportsEvent>().Publish(eventPayload);
				ListViewModel.ViewportsToFilter = eventPayload.Viewports;
				ListViewModel.Refresh(false, true);
			}
			else if (ListViewModel.ViewportsToFilter.Any())
			{
				// Otherwise a leftover filter is dropped, refreshing only when one existed.
				ListViewModel.ViewportsToFilter.Clear();
				ListViewModel.Refresh(false, true);
			}
		}

		private bool TryClosePanel()
		{
			// Returns false when no panel is attached, so the list knows the close was not
			// handled.
			if (Panel == null)
				return false;

			Panel.CloseCommand.Execute(Panel);
			return true;
		}

		#endregion //EventHandlers

		#region Helpers

		#region ISynchronizedSelectionAware Members

		/// <summary>
		/// Called by the selection manager to set all items that are selected on this object.
		/// </summary>
		/// <param name="items">The items to set as selected.</param>
		public void SetSelectedItems(IEnumerable<object> items)
		{
			// The flag is reset in finally so an exception cannot leave change notifications
			// suppressed.
			_selectedItemsUpdateInProgress = true;
			try
			{
				// Items of other types in the shared selection are ignored; an empty result leaves
				// the list with nothing selected.
				var orders = items.OfType<RecurringOrder>().ToList();

				ListViewModel.SelectedItems.Clear();
				if (orders.Any())
					ListViewModel.SelectedItems.AddRange(orders, false);
			}
			finally
			{
				_selectedItemsUpdateInProgress = false;
			}
		}

		#endregion //ISynchronizedSelectionAware Members

		#endregion //Helpers

		#endregion //Private

		#endregion //Methods
	}
}
