/*
 * Hosts the route grid inside a timeline layout. At construction it restores the grid layout,
 * display time zone, range-selector visibility and collapsed route-state groups from persisted
 * settings, and Close writes them back. Mouse handlers on the timeline layers select the route,
 * stop or resource exception that was clicked. Right-clicks build a context menu from that entity
 * type's actions service plus any items that explorer subscribers add through a published event.
 * Double-clicking a grid row looks up the row's data tree node and hands it to NodeOpened. The
 * view model's begin and end route update events bracket grid updates and carry the range
 * selector's selection mode across each reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Base.SystemExtensions;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
	/// <summary>
	/// Interaction logic for RouteTimelineView.xaml
	/// </summary>
	public partial class RouteTimelineView : RouteTimelineListView
	{
		#region Private Fields
		private readonly IUnityContainer _container;
		private readonly ICustomLogger _logger;
		/// <summary>
		/// Sub-object of the container's ManifestPersistableSettings. RestoreSettings reads it and
		/// SaveSettings writes into it. It stays null in design mode.
		/// </summary>
		private readonly RouteTimelineViewSettings _settings;
		/// <summary>
		/// Stays false until the first route update ends; that first end applies the persisted
		/// selection mode rather than the captured one.
		/// </summary>
		private bool _rangeSelectorInitialized;
		/// <summary>
		/// The selection mode captured when a route update begins, reapplied when it ends.
		/// </summary>
		private TimeRangeSelectionMode _timeRangeSelectionModeToRestore;
		#endregion

		#region Constructors
		/// <summary>
		/// Initializes a new instance of the RouteTimelineView class.
		/// </summary>
		public RouteTimelineView(RouteTimelineViewModel viewModel, RouteTimelineGridControl gridControl)
			: base(viewModel, gridControl)
		{
			// In the designer only the XAML is built. The fields stay null and no handlers are
			// wired, which is why RestoreSettings checks for a null _settings.
			if (DesignerProperties.GetIsInDesignMode(this))
			{
				InitializeComponent();
				return;
			}
			_container = ServiceLocator.Current.GetInstance<IUnityContainer>();
			this._logger = _container.Resolve<ICustomLogger>();
			// The logger is named after the runtime type, so a derived view logs under its own
			// name.
			this._logger.SetLoggerName(GetType());
			var settings = _container.Resolve<ManifestPersistableSettings>();
			_settings = settings.RouteTimelineViewSettings;
			InitializeComponent();
			ViewModel.TitleInfo.Title = ProjectResources.RouteTimelineTitle;

			// RouteGridControlPlaceholder exists only after InitializeComponent. The grid passed
			// to the base constructor is placed inside it here.
			RouteGridControlPlaceholder.Content = EntityGridControl;

			// Runs after the grid is placed and before the row templates and grouping options
			// below are applied.
			RestoreSettings();

			// FindResource throws if the key is missing, and the as cast yields null if the
			// resource is not a DataTemplate.
			EntityGridControl.TableView.HeaderTemplate = FindResource("TableViewHeaderTemplate") as DataTemplate;
			EntityGridControl.TableView.DataRowTemplate = FindResource("TableViewDataRowTemplate") as DataTemplate;

			EntityGridControl.EntityContextMenuOpening += HandleEntityGridControlContextMenuOpening;
			EntityGridControl.MouseDoubleClick += HandleEntityGridControlDoubleClick;

			EntityGridControl.ShowAutoFilterRow = false;
			EntityGridControl.AutoExpandAllGroups = true;
			EntityGridControl.ExpandAllGroups();

			// These events bracket each route reload. The handlers pause the grid and keep the
			// range selector's mode across the reload.
			RouteTimelineViewModel.BeginRouteUpdate += OnViewModelBeginRouteUpdate;
			RouteTimelineViewModel.EndRouteUpdate += OnViewModelEndRouteUpdate;
		}

		#endregion

		#region Public Properties
		/// <summary>
		/// Action to occur when a tree node is opened from the timeline
		/// </summary>
		public Action<IDataTreeNode> NodeOpened { get; set; }
		#endregion

		#region Public Methods
		public override void Close()
		{
			// Settings are saved after base.Close, so they capture the grid layout and range
			// selector state as they stand at that point.
			base.Close();
			//Save changes to view settings
			SaveSettings();
		}

		#endregion

		#region Event Handlers
		/// <summary>
		/// The three right-click handlers share one generic routine, keyed on the entity type
		/// expected under the pointer.
		/// </summary>
		private void HandleRouteLayerPreviewMouseRightButtonUp( object sender, MouseButtonEventArgs e)
		{
			this.HandleLayerPreviewMouseRightButtonUp<Route>( e);
		}

		private void HandleStopsLayerPreviewMouseRightButtonUp( object sender, MouseButtonEventArgs e)
		{
			this.HandleLayerPreviewMouseRightButtonUp<Stop>( e);
		}

		private void HandleExceptionsLayerPreviewMouseRightButtonUp( object sender, MouseButtonEventArgs e)
		{
			this.HandleLayerPreviewMouseRightButtonUp<ResourceException>( e);
		}

		private void HandleLayerPreviewMouseRightButtonUp<T>( MouseButtonEventArgs e)
			where T : DomainEntity
		{
			// Get the domain entity source that corresponds to the right button click
			var selected = TimelineEventsLayer.EventSourceFromElement<T>( e.OriginalSource as FrameworkElement);
			// The selection is replaced before the null check, with the list {selected} passed
			// even when nothing was hit.
			RouteTimelineViewModel.DataStore.SelectionManager.SelectItems( new List<T> { selected});

			// Target was not on route layer or event on layer
			if( selected == null)
				return;

			// The menu items start with those from IEntityActionsService<T> for the clicked
			// entity.
			var contextMenuItems = new List<IContextMenuItem>();

			var menu = _container.Resolve<IContextMenuView>();
			var actions = _container.Resolve<IEntityActionsService<T>>();
			var selectedEntities = new List<T> { selected};

			// Add context menu items from injected services
			contextMenuItems.AddRange( actions.GetContextMenuItems( selectedEntities));

			// Notify explorer of the integrating entity
			var payload = new ContextMenuOpeningPayload( selectedEntities, contextMenuItems);
			// The payload carries this same list, so subscribers to the event can append their own
			// items before the menu is shown.
			RouteTimelineViewModel.DataStore.LocalEventAggregator.GetEvent<ExplorerEntityContextMenuOpeningEvent>().Publish( payload);

			// No menu appears when neither the actions service nor any subscriber supplied an
			// item.
			if( contextMenuItems.Count > 0)
			{
				menu.ViewModel.ContextMenuItems = contextMenuItems;
				menu.Show();
			}
		}

		/// <summary>
		/// Left-click handlers only change the selection; no menu is built.
		/// </summary>
		private void HandleRoutesLayerPreviewMouseLeftButtonDown( object sender, MouseButtonEventArgs e)
		{
			// Get the left-clicked route from the event source
			Route selected = TimelineEventsLayer.EventSourceFromElement<Route>( e.OriginalSource as FrameworkElement);
			// Select the left-clicked route
			RouteTimelineViewModel.DataStore.SelectionManager.SelectItems( new List<Route> { selected});
		}

		private void HandleStopsLayerPreviewMouseLeftButtonDown( object sender, MouseButtonEventArgs e)
		{
			// Get the left-clicked stop from the event source
			Stop selected = TimelineEventsLayer.EventSourceFromElement<Stop>( e.OriginalSource as FrameworkElement);
			// Select the left-clicked stop
			RouteTimelineViewModel.DataStore.SelectionManager.SelectItems( new List<Stop> { selected});
		}

		private void HandleExceptionsLayerPreviewMouseLeftButtonDown( object sender, MouseButtonEventArgs e)
		{
			// Get the left-clicked exception from the event source
			ResourceException selected = TimelineEventsLayer.EventSourceFromElement<ResourceException>( e.OriginalSource as FrameworkElement);
			// Select the left-clicked exception
			RouteTimelineViewModel.DataStore.SelectionManager.SelectItems( new List<ResourceException> { selected});
		}

		/// <summary>
		/// Forwards the grid's own context-menu payload to the same explorer event the timeline
		/// layers publish on, so both menus can receive the same extra items.
		/// </summary>
		private void HandleEntityGridControlContextMenuOpening( ContextMenuOpeningPayload payload)
		{
			// Notify explorer of the integrating entity
			RouteTimelineViewModel.DataStore.LocalEventAggregator.GetEvent<ExplorerEntityContextMenuOpeningEvent>().Publish( payload);
		}

		private void HandleEntityGridControlDoubleClick( object sender, MouseButtonEventArgs eventArgs)
		{
			// If a row was double clicked then open the row
			EntityGridControl<Route> gridControl = EntityGridControl;
			// A click outside a data row, such as on a header or empty space, yields a handle that
			// fails IsValidRowHandle, so nothing opens.
			int clickedRow = gridControl.View.GetRowHandleByMouseEventArgs( eventArgs);

			if( gridControl.TableView.Grid.IsValidRowHandle( clickedRow))
			{
				gridControl.SelectItem( clickedRow);
				//Get the node by passing the current row's route into FindNodeForItem
				IDataTreeNode modelNode = RouteTimelineViewModel.DataStore.
					FindNodeForItem( gridControl.GetRow( clickedRow) as Route);
				// With no NodeOpened subscriber the row is still selected, but nothing opens.
				if( NodeOpened != null)
					NodeOpened( modelNode);
			}
			// The event is marked handled whether or not a row was hit.
			eventArgs.Handled = true;
		}
		#endregion

		#region Private Methods
		private void SaveSettings()
		{
			_settings.RouteTimelineGridLayout = EntityGridControl.GetLayoutXML();
			_settings.DisplayTimeZone = RouteTimelineViewModel.DisplayTimeZone;
			_settings.ShowTimeRangeSelector = RouteTimelineViewModel.ShowTimeRangeSelector;
			// Clearing before AddRange makes the stored list match the current collapsed groups
			// exactly, with no entries left over from an earlier save.
			_settings.CollapsedRouteStateGroups.Clear();
			_settings.CollapsedRouteStateGroups.AddRange( RouteTimelineGridControl.CollapsedRouteStateGroups.Select( rsw => rsw.RouteState));
			// Only CenteredOnCurrentTime is recorded. Any other mode saves false and comes back as
			// LastScrollRange; a saved true restores CenteredOnCurrentTime on the first
			// OnViewModelEndRouteUpdate.
			_settings.IsSelectionModeCenteredOnCurrentTime = TimelineRangeSelector.SelectionMode == TimeRangeSelectionMode.CenteredOnCurrentTime;
		}

		private void RestoreSettings()
		{
			// Null in design mode, where the constructor skips loading settings.
			if( _settings == null)
				return;

			// A null or empty layout string leaves the grid's XAML layout as it is.
			if( !string.IsNullOrEmpty( _settings.RouteTimelineGridLayout))
				EntityGridControl.RestoreLayoutFromXML( _settings.RouteTimelineGridLayout, true);

			this.RouteTimelineViewModel.DisplayTimeZone = _settings.DisplayTimeZone;

			this.RouteTimelineViewModel.ShowTimeRangeSelector = _settings.ShowTimeRangeSelector;

			this.RouteTimelineGridControl.CollapsedRouteStateGroups.Clear();
			// Mirrors SaveSettings: the stored route states are wrapped again through
			// RouteStateWrapper.FromRouteState.
			this.RouteTimelineGridControl.CollapsedRouteStateGroups.AddRange( _settings.CollapsedRouteStateGroups.Select( RouteStateWrapper.FromRouteState));
		}

		private RouteTimelineViewModel RouteTimelineViewModel
		{
			// The as casts in these two properties return null when ViewModel or EntityGridControl
			// is not the timeline type.
			get { return ViewModel as RouteTimelineViewModel; }
		}

		private RouteTimelineGridControl RouteTimelineGridControl
		{
			get { return EntityGridControl as RouteTimelineGridControl; }
		}
		#endregion

		#region Route Update Handling
		private void OnViewModelBeginRouteUpdate()
		{
			this.RouteTimelineGridControl.BeginRouteUpdate();
			// The mode is captured at the start of the update so that OnViewModelEndRouteUpdate
			// can put it back, whatever it is set to during the reload.
			_timeRangeSelectionModeToRestore = this.TimelineRangeSelector.SelectionMode;
		}

		private void OnViewModelEndRouteUpdate()
		{
			// The first update end applies the persisted mode instead of the one captured when
			// that update began.
			if( !_rangeSelectorInitialized)
			{
				_rangeSelectorInitialized = true;
				// Set the initial time range selection mode to what it was last time.
				TimelineRangeSelector.SelectionMode = _settings.IsSelectionModeCenteredOnCurrentTime
					? TimeRangeSelectionMode.CenteredOnCurrentTime
					: TimeRangeSelectionMode.LastScrollRange;
			}
			else
			{
				// Reset the time range selection mode to the mode we started out with before the update
				TimelineRangeSelector.SelectionMode = _timeRangeSelectionModeToRestore;
			}

			// Update the current dynamic time range selection
			TimelineRangeSelector.UpdateDynamicTimeRangeSelection();

			// The grid's EndRouteUpdate runs last, after the range selector has been reset and
			// refreshed, and closes the BeginRouteUpdate opened at the start of the update.
			this.RouteTimelineGridControl.EndRouteUpdate();
		}
		#endregion
	}
}
