using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using DevExpress.Utils;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Base.SystemExtensions;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Bars;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Foundation.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
	public class EntityListView<T> :
		ConfigurableListView<T>,
		IEntityListView<T>
		where T : DomainEntity
	{
		#region Variables

		private IEntityListViewExporter<T> _exporter;
		IApplicationStatusService _statusService;
		IEventAggregator _eventAggregator;
		private bool _enableAlternateRowStyle;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		public EntityListView(
			IEntityListViewModel<T> viewModel,
			EntityGridControl<T> gridControl,
			IApplicationStatusService statusService,
			IUnityContainer container,
			IEntityListViewExporter<T> exporter
			)
			: base(gridControl, viewModel)
		{
			_statusService = statusService;

			// Progress is tracked for this view only when the view model asks for it. OnActivate
			// applies the same check.
			if (viewModel.ShowProgress)
				statusService.RegisterView(this, true);

			UpdateRowSelection += new EventHandler(EntityListView_UpdateRowSelection);

			_eventAggregator = container.Resolve<IEventAggregator>();

			_eventAggregator.GetEvent<EntitiesUpdatedEvent<T>>().Subscribe(HandleUpdatedEntities);
			_eventAggregator.GetEvent<EntitiesDeletedEvent<T>>().Subscribe(HandleDeletedEntities);
			_eventAggregator.GetEvent<EntitiesCreatedEvent<T>>().Subscribe(HandleCreatedEntities);
			_eventAggregator.GetEvent<ImportCompletedEvent<T>>().Subscribe(HandleImportedEntities);

			_exporter = exporter;
			// The exporter keeps a back reference to this view and uses it for its commands.
			_exporter.ListView = this;
			this.Container = container;

			// Create the content for the view (includes the Entity Grid Control)
			EntityListContentView view =
				new EntityListContentView
				{
					DataContext = viewModel,
					ParentView = this
				};

			view.SearchEntities += HandleSearchEntities;

			// The parameter is set before the command so that the command's first query already
			// receives this view.
			view.ExportAllItemsBarButton.CommandParameter = this;
			view.ExportAllItemsBarButton.Command = _exporter.ExportAllCommand;

			// bind the EntityGridControl double click gesture so that this entity can be opened
			EntityGridControl.MouseDoubleClick += gridControl_MouseDoubleClick;

			EntityGridControl.StartSorting += EntityGridControl_StartSorting;

			// bind the context menu opening for this grid control so that you can
			// add and modify context menu items
			EntityGridControl.EntityContextMenuOpening += EntityGridControl_ContextMenuOpening;

			EntityGridControl.ShowBorder = false;

			ViewModel.EntitiesChanged += ViewModel_EntitiesChanged;

			view.SetGridContent(gridControl);
			this.Content = view;
			AutoSelectFirstItem = true;
			EnableAlternateRowStyle = true;
		}

		#endregion

		#region Properties

		public bool EnableAlternateRowStyle
		{
			get
			{
				return _enableAlternateRowStyle;
			}
			set
			{
				// The style is applied only on a false-to-true transition. The field starts false,
				// so the constructor's assignment of true applies it. If the resource is not
				// found, the row style stays unchanged.
				if (_enableAlternateRowStyle != value)
				{
					_enableAlternateRowStyle = value;
					if (_enableAlternateRowStyle)
					{
						Application application = Application.Current;
						if (application != null)
						{
							var style = application.TryFindResource("OddEvenRowStyle") as Style;
							if (style != null)
							{
								EntityGridControl.TableView.RowStyle = style;
							}
						}
					}
				}
			}
		}

		#region ShowActionsBar

		public bool ShowActionsBar
		{
			get { return (bool)GetValue(ShowActionsBarProperty); }
			set { SetValue(ShowActionsBarProperty, value); }
		}

		public static readonly DependencyProperty ShowActionsBarProperty =
			DependencyProperty.Register("ShowActionsBar", typeof(bool), typeof(EntityListView<T>), new UIPropertyMetadata(true, ShowActionsBarProperty_Changed));

		#endregion

		#region ViewModel

		public IEntityListViewModel<T> ViewModel
		{
			get { return this.DataContext as IEntityListViewModel<T>; }
			set
			{
				// Detaches from the old view model before DataContext is replaced so that it stops
				// calling into this view.
				if (ViewModel != null)
					ViewModel.EntitiesChanged -= ViewModel_EntitiesChanged;

				this.DataContext = value;

				if (ViewModel != null)
					ViewModel.EntitiesChanged += ViewModel_EntitiesChanged;
			}
		}

		#endregion

		#region HideToolBar

		protected bool HideToolBar
		{
			// This is the inverse of ActionsBar.Visible. ShowActionsBar writes the same flag.
			get { return !(this.Content as EntityListContentView).ActionsBar.Visible; }
			set { (this.Content as EntityListContentView).ActionsBar.Visible = !value; }
		}

		#endregion

		#region SearchHistoryIdentifier

		public string SearchHistoryIdentifier
		{
			// One key per entity type. For example, a T named Customer gives
			// "CustomerSearchHistory", so every list of the same T shares one history.
			get { return $"{typeof(T).Name}SearchHistory"; }
		}

		#endregion

		#region EnableContextMenu

		public bool EnableContextMenu
		{
			get { return (bool)GetValue(EnableContextMenuProperty); }
			set { SetValue(EnableContextMenuProperty, value); }
		}

		public static readonly DependencyProperty EnableContextMenuProperty =
			DependencyProperty.Register("EnableContextMenu", typeof(bool), typeof(EntityListView<T>), new UIPropertyMetadata(true, EnableContextMenuProperty_Changed));

		#endregion

		protected IUnityContainer Container { get; private set; }

		#endregion

		#region Methods

		/// <summary>
		/// Refreshes the specified item in the list
		/// </summary>
		/// <param name="item"></param>
		public void Refresh(T item)
		{
			EntityGridControl.RefreshRow(EntityRowHandle(item));
		}

		/// <summary>
		/// Returns the current row handle in the grid control that has the specified item
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public int EntityRowHandle(T item)
		{
			// The view model's list index differs from the grid's row handle once the grid sorts
			// or groups, so the grid translates it.
			var index = ViewModel.EntitiesIndex(item);
			return EntityGridControl.GetRowHandleByListIndex(index);
		}

		/// <summary>
		/// Closes this view and performs cleanup
		/// </summary>
		public override void Close()
		{
			// Base cleanup runs first. Every subscription made in the constructor is then undone
			// here.
			base.Close();

			// A fresh EventHandler still removes the original one, because delegates compare by
			// target and method.
			UpdateRowSelection -= new EventHandler(EntityListView_UpdateRowSelection);

			(this.Content as EntityListContentView).SearchEntities -= HandleSearchEntities;

			// unbind the EntityGridControl double click gesture
			EntityGridControl.MouseDoubleClick -= gridControl_MouseDoubleClick;

			EntityGridControl.StartSorting -= EntityGridControl_StartSorting;

			// unbind the context menu opening for this grid control
			EntityGridControl.EntityContextMenuOpening -= EntityGridControl_ContextMenuOpening;

			_eventAggregator.GetEvent<EntitiesUpdatedEvent<T>>().Unsubscribe(HandleUpdatedEntities);
			_eventAggregator.GetEvent<EntitiesDeletedEvent<T>>().Unsubscribe(HandleDeletedEntities);
			_eventAggregator.GetEvent<EntitiesCreatedEvent<T>>().Unsubscribe(HandleCreatedEntities);
			_eventAggregator.GetEvent<ImportCompletedEvent<T>>().Unsubscribe(HandleImportedEntities);

			if (ViewModel != null)
				ViewModel.EntitiesChanged -= ViewModel_EntitiesChanged;

			// Unregisters unconditionally, although registration in the constructor happens only
			// when ShowProgress is set.
			_statusService.UnregisterView(this);
		}

		#endregion

		#region Virtual Methods

		/// <summary>
		/// Returns the export context sub menu options that can be added
		/// to the grid control's context menu options
		/// </summary>
		/// <returns></returns>
		private IContextMenuItem GetExportContextMenuItem()
		{
			List<IContextMenuItem> subItems = new List<IContextMenuItem>();

			ContextMenuItem exportAll = new ContextMenuItem("ExportAllItems", ProjectResources.ExportItemsCaption, ProjectResources.ExportItemsTooltip, _exporter.ExportAllCommand);
			ContextMenuItem exportSelected = new ContextMenuItem("ExportSelectedItems", ProjectResources.ExportSelectedItemsCaption, ProjectResources.ExportSelectedItemsTooltip, _exporter.ExportSelectedItemsCommand);

			subItems.Add(exportAll);
			subItems.Add(exportSelected);

			return new ContextMenuItem("Export", ProjectResources.ExportCaption, subItems)
			{
				StartsNewGroup = true
			};
		}

		/// <summary>
		/// Updates the current set of filtered entities with the set of updated entities
		/// </summary>
		/// <param name="entities"></param>
		private void HandleUpdatedEntities(List<T> entities)
		{
			// Grid and view model changes are queued on the application dispatcher, so they run on
			// the UI thread after this handler has already returned.
			Application.Current.Dispatcher.BeginInvoke(new Action(() =>
			{
				// Update the view model entries (which might remove or add entries based
				// upon new updated data)
				EntityGridControl.BeginDataUpdate();
				ViewModel.UpdateEntities(entities);
				EntityGridControl.EndDataUpdate();

				// Now that we've updated the view sources, we should replace the current selection with the new selection
				EntityGridControl.SelectionChanged -= SelectionChanged;

				// SelectionChanged is detached while selected items are swapped so that each
				// replacement does not raise it. It is raised at most once below, and only if
				// something was replaced.
				bool selectionChanged = false;

				entities.ForEach(item =>
				{
					var indexOf = EntityGridControl.SelectedItems.IndexOf(item);
					if (indexOf >= 0)
					{
						selectionChanged = true;
						// IndexOf matches by Equals. The updated instance therefore takes the slot
						// of the stale one only when equality identifies the same entity across
						// instances.
						EntityGridControl.SelectedItems[indexOf] = item;
					}
				});

				if (selectionChanged)
					SelectionChanged(this, null);

				EntityGridControl.SelectionChanged += SelectionChanged;
			}));
		}

		/// <summary>
		/// Updates the current returned set of entities to not include the specified deleted entities
		/// </summary>
		/// <param name="entities"></param>
		private void HandleDeletedEntities(List<T> entities)
		{
			// This keeps focus at the same row position and clamps it to the last row. For
			// example, with row 5 focused and 4 rows left, focus moves to 3. With no rows left,
			// focus is not touched. Unlike updates, this is not marshalled to the dispatcher.
			int originalIndex = EntityGridControl.TableView.FocusedRowHandle;
			ViewModel.DeleteEntities(entities);
			if (EntityGridControl.VisibleRowCount > 0)
			{
				if (originalIndex < EntityGridControl.VisibleRowCount)
					EntityGridControl.TableView.FocusedRowHandle = originalIndex;
				else
					EntityGridControl.TableView.FocusedRowHandle = EntityGridControl.VisibleRowCount - 1;
			}
		}

		/// <summary>
		/// Adds the specified created entities to the current set of entities
		/// </summary>
		private void HandleCreatedEntities(List<T> entities)
		{
			ViewModel.CreateEntities(entities);
		}

		/// <summary>
		/// Handles an entity being imported
		/// </summary>
		/// <param name="o"></param>
		private void HandleImportedEntities(object o)
		{
			ViewModel.RefreshItemsCommand.Execute(null);
		}

		private void VerifySelectFirstRow()
		{
			// Acts only when nothing is selected. In multi-select mode row 0 is selected and
			// FocusedItem is synced if that took effect. Otherwise only the focused row handle is
			// set.
			if (ViewModel.SelectedItems.Count == 0)
			{
				if (EntityGridControl.MultiSelect)
				{
					EntityGridControl.SelectItem(0);
					if (EntityGridControl.SelectedItems.Count > 0)
					{
						ViewModel.FocusedItem = (T)EntityGridControl.SelectedItem;
					}
				}
				else
				{
					EntityGridControl.View.FocusedRowHandle = 0;
				}
			}
		}

		#endregion

		#region Dependency Property Event Handlers

		private static void ShowActionsBarProperty_Changed(
			DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			EntityListView<T> obj = (EntityListView<T>)d;
			var view = obj.Content as EntityListContentView;
			view.ActionsBar.Visible = (bool)e.NewValue;
		}

		private static void EnableContextMenuProperty_Changed(
			DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			EntityListView<T> obj = (EntityListView<T>)d;
			obj.EntityGridControl.EnableEntityContextMenu = (bool)e.NewValue;
		}
		#endregion

		#region Event Handlers

		/// <summary>
		/// Updates the set of entities while maintaining the current selection
		/// </summary>
		protected override void SetItemsSource()
		{
			// StartSorting is detached while the items source is replaced so that the reset does
			// not push sort info into the view model. It is reattached after the auto row filter
			// is applied.
			EntityGridControl.StartSorting -= EntityGridControl_StartSorting;

			base.SetItemsSource();
			EntityGridControl.ApplyAutoRowFilterProperties(AutoRowFilterUpdateType.Immediate);
			EntityGridControl.StartSorting += EntityGridControl_StartSorting;

			if (AutoSelectFirstItem)
			{
				// Runs at Loaded priority, after the new source has been applied to the grid,
				// rather than synchronously.
				ThreadHelper.RunOnUI(System.Windows.Threading.DispatcherPriority.Loaded, (Action)VerifySelectFirstRow);
			}
		}

		/// <summary>
		/// Enables sorting to keep entity grid control selection in sync with selected items in the view model
		/// </summary>
		protected void EntityGridControl_StartSorting(object sender, RoutedEventArgs e)
		{
			// The view model reorders its working collection itself.
			ViewModel.ApplySortDetailsToWorkingView(EntityGridControl.SortInfo);

			// Since sorting appropriately modifies the underlying collection, no sorting needs
			//	to be applied by the control at this time - so tell it to be done.
			e.Handled = true;
		}

		/// <summary>
		/// Handles a context menu being opening either by a mouse click or by focused row handle
		/// changing
		/// </summary>
		/// <param name="args"></param>
		protected virtual void EntityGridControl_ContextMenuOpening(ContextMenuOpeningPayload args)
		{
			// can't do anything if not there
			if (args.Items == null)
				return;

			// if exporting is enabled, add the export menu items
			if (ViewModel.AllowExport)
				args.MenuItems.Add(GetExportContextMenuItem());
		}

		/// <summary>
		/// Handles double clicking on a grid (opens the currently selected items)
		/// </summary>
		protected virtual void gridControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			var gridControl = e.Source as EntityGridControl<T>;

			// determine the row that was double clicked on - if it is a valid row, select and open it
			int rowHandle = gridControl.TableView.GetRowHandleByMouseEventArgs(e);
			if (gridControl.IsValidRowHandle(rowHandle))
			{
				gridControl.SelectItem(rowHandle);
				// The open command runs only if it allows execution after the row is selected.
				if (ViewModel.OpenSelectedItemCommand.CanExecute(null))
					ViewModel.OpenSelectedItemCommand.Execute(null);
			}

			// The double click is marked handled even when no valid row was hit.
			e.Handled = true;
		}

		/// <summary>
		/// Verifies the selected item is still valid after a collection change
		/// </summary>
		protected virtual void ViewModel_EntitiesChanged(object src, CollectionChangedEventArgs<T> args)
		{
			// Only a Reset re-checks the first-row auto selection. Adds and removes leave the
			// selection alone.
			if (args.ChangeType == CollectionChangedType.Reset && AutoSelectFirstItem)
			{
				VerifySelectFirstRow();
			}
		}

		protected override void OnActiveViewConfigurationChanged(object sender, EventArgs e)
		{
			// Same detach and reattach as in SetItemsSource, so switching configuration does not
			// trigger a view model sort.
			EntityGridControl.StartSorting -= EntityGridControl_StartSorting;

			base.OnActiveViewConfigurationChanged(sender, e);

			EntityGridControl.StartSorting += EntityGridControl_StartSorting;
		}

		#endregion

		/// <summary>
		/// Selects the desired grid rows based upon the view model's selected items
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void EntityListView_UpdateRowSelection(object sender, EventArgs e)
		{
			foreach (T item in ViewModel.SelectedItems)
			{
				var index = ViewModel.EntitiesIndex(item);
				var rowHandle = EntityGridControl.GetRowHandleByListIndex(index);
				EntityGridControl.SelectItem(rowHandle);
			}
		}

		private void HandleSearchEntities(String searchText)
		{
			// If any columns have an AutoFilterValue set on the GridColumn, then the column's filter
			// needs to be cleared - everything should be handled by the pseudo filtering inside of viewModel.
			EntityGridControl.Columns.ForEach(col =>
			{
				// Grid auto filters are cleared so that they don't combine with the view model's
				// own search filtering.
				if (col.AutoFilterValue != null)
					EntityGridControl.ClearColumnFilter(col);
			});

			// Search runs after the clearing above, against the unfiltered grid.
			ViewModel.SearchEntities(searchText);
		}

		#region IEntityListView<T>

		public void AddToolbarItems(List<BarItem> barItems)
		{
			var content = this.Content as EntityListContentView;
			// Items are inserted at positions 0..n-1, so they precede existing links in their
			// given order. For example, existing [A] plus [X, Y] gives [X, Y, A].
			for (int i = 0; i < barItems.Count; i++)
			{
				content.BarManager.Items.Add(barItems[i]);
				content.ActionBar.ItemLinks.Insert(i, barItems[i]);
			}
		}

		public void AddToolbarItemToIndex(BarItem barItem, int index)
		{
			var content = this.Content as EntityListContentView;
			// The item must be registered with the BarManager as well as linked into the bar.
			content.BarManager.Items.Add(barItem);
			content.ActionBar.ItemLinks.Insert(index, barItem);
		}

		public BarItemLinkCollection GetBarItemLinks()
		{
			return (this.Content as EntityListContentView).ActionBar.ItemLinks;
		}

		#endregion

		#region IRegionView

		#region InitiallyFloating

		public bool InitiallyFloating { get; set; }

		#endregion

		#endregion

		#region IDuplicatableView

		public void DuplicateView()
		{
			// Resolves a fresh view from the container and opens it with the same active
			// configuration key.
			RegionTool.AddView(
				Container.Resolve<IEntityListView<T>>() as IWorkspaceView,
				ViewModel.ActiveViewConfiguration.Key);
		}

		public bool AllowDuplication { get { return true; } }

		public bool CompareViews(Type viewType, object parameter)
		{
			if (viewType.IsAssignableFrom(this.GetType()))
			{
				// Matches when the type fits and either no last-used key is set or it equals the
				// active key.
				if (ViewModel.LastUsedViewConfigurationKey != null)
					return ViewModel.ActiveViewConfiguration.Key == ViewModel.LastUsedViewConfigurationKey.Value;
				return true;
			}

			return false;
		}

		#endregion


		#region IViewActivationAware

		/// <summary>
		/// Invoked by the framework when the view is activated.
		/// </summary>
		public void OnActivate()
		{
			if (ViewModel.ShowProgress)
				_statusService.SelectView(this);

			ViewModel.OnActivate();
		}

		#region ConfigurationData

		public string ConfigurationData
		{
			get
			{
				// The active configuration key, as a string, identifies this view's configuration.
				return ViewModel.ActiveViewConfiguration.Key.ToString();
			}
		}
		#endregion

		#region RequestBringToFront
		public event EventHandler RequestBringToFront;

		public void BringToFront(object parameter)
		{
			if (RequestBringToFront != null)
				RequestBringToFront(this, new EventArgs());
		}

		#endregion

		#endregion

		#region IWorkspaceView

		#region InitialFloatSize

		public Size InitialFloatSize { get; set; }

		#endregion

		#region AllowRestoreDefaultLayout

		public bool AllowRestoreDefaultLayout
		{
			// Layout restore is not offered, and RestoreDefaultLayout does nothing.
			get { return false; }
		}

		public void RestoreDefaultLayout()
		{
		}

		#endregion

		#region ExcludeFromPerspectives

		public bool ExcludeFromPerspectives { get; set; }

		public bool? IsLocked
		{
			get { return null; }
		}

		#endregion

		#endregion
	}
}
