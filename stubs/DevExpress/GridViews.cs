// Stands in for DevExpress (DevExpress.Xpf.Grid): the views of the grid and the tree list. A view shows its control's
// rows and columns in a WPF DataGrid and raises the view's and the control's events from it.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;

namespace DevExpress.Xpf.Grid
{
	/// <summary>The view of a data control: it shows the rows and owns focus, editing and the grid's menu.</summary>
	public class DataViewBase : Control
	{
		public static readonly RoutedEvent BeforeLayoutRefreshEvent = EventManager.RegisterRoutedEvent("BeforeLayoutRefresh", RoutingStrategy.Direct, typeof(CancelRoutedEventHandler), typeof(DataViewBase));
		public static readonly RoutedEvent ShowGridMenuEvent = EventManager.RegisterRoutedEvent("ShowGridMenu", RoutingStrategy.Direct, typeof(GridMenuEventHandler), typeof(DataViewBase));
		public static readonly RoutedEvent CellValueChangedEvent = EventManager.RegisterRoutedEvent("CellValueChanged", RoutingStrategy.Direct, typeof(CellValueChangedEventHandler), typeof(DataViewBase));
		public static readonly RoutedEvent CellValueChangingEvent = EventManager.RegisterRoutedEvent("CellValueChanging", RoutingStrategy.Direct, typeof(CellValueChangedEventHandler), typeof(DataViewBase));
		public static readonly RoutedEvent ShowingEditorEvent = EventManager.RegisterRoutedEvent("ShowingEditor", RoutingStrategy.Direct, typeof(ShowingEditorEventHandler), typeof(DataViewBase));
		public static readonly RoutedEvent ShownEditorEvent = EventManager.RegisterRoutedEvent("ShownEditor", RoutingStrategy.Direct, typeof(EditorEventHandler), typeof(DataViewBase));
		public static readonly RoutedEvent HiddenEditorEvent = EventManager.RegisterRoutedEvent("HiddenEditor", RoutingStrategy.Direct, typeof(EditorEventHandler), typeof(DataViewBase));
		public static readonly RoutedEvent RowDoubleClickEvent = EventManager.RegisterRoutedEvent("RowDoubleClick", RoutingStrategy.Direct, typeof(RowDoubleClickEventHandler), typeof(DataViewBase));
		public static readonly DependencyProperty FocusedRowProperty = DependencyProperty.Register("FocusedRow", typeof(object), typeof(DataViewBase), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnFocusedRowChanged));
		public static readonly DependencyProperty FocusedRowHandleProperty = DependencyProperty.Register("FocusedRowHandle", typeof(int), typeof(DataViewBase), new FrameworkPropertyMetadata(DataControlBase.InvalidRowHandle, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnFocusedRowHandleChanged));
		public static readonly DependencyProperty AllowEditingProperty = Dp.Register<DataViewBase, bool>("AllowEditing", true);
		public static readonly DependencyProperty AllowSortingProperty = Dp.Register<DataViewBase, bool>("AllowSorting", true);
		/// <summary>
		/// AllowColumnFiltering is stored but bound to nothing, so headers get no filter buttons,
		/// unlike DevExpress.
		/// </summary>
		public static readonly DependencyProperty AllowColumnFilteringProperty = Dp.Register<DataViewBase, bool>("AllowColumnFiltering", true);
		public static readonly DependencyProperty AllowColumnMovingProperty = Dp.Register<DataViewBase, bool>("AllowColumnMoving", true);
		public static readonly DependencyProperty AllowResizingProperty = Dp.Register<DataViewBase, bool>("AllowResizing", true);
		/// <summary>
		/// NavigationStyle defaults to Row here, whereas DevExpress defaults it to Cell; no code in
		/// this stub reads the value.
		/// </summary>
		public static readonly DependencyProperty NavigationStyleProperty = Dp.Register<DataViewBase, GridViewNavigationStyle>("NavigationStyle", GridViewNavigationStyle.Row);
		public static readonly DependencyProperty ShowColumnHeadersProperty = Dp.Register<DataViewBase, bool>("ShowColumnHeaders", true);
		public static readonly DependencyProperty ShowTotalSummaryProperty = Dp.Register<DataViewBase, bool>("ShowTotalSummary");
		public static readonly DependencyProperty HeaderTemplateProperty = Dp.Register<DataViewBase, DataTemplate>("HeaderTemplate");

		private readonly DataGrid _dataGrid = new DataGrid { AutoGenerateColumns = false, CanUserAddRows = false, CanUserDeleteRows = false };
		private DataControlBase _dataControl;

		public DataViewBase()
		{
			_dataGrid.SelectionChanged += OnDataGridSelectionChanged;
			_dataGrid.MouseDoubleClick += OnDataGridDoubleClick;
			_dataGrid.BeginningEdit += OnBeginningEdit;
			_dataGrid.CellEditEnding += OnCellEditEnding;
			_dataGrid.Sorting += OnSorting;
			_dataGrid.ContextMenuOpening += OnContextMenuOpening;
			_dataGrid.SetBinding(DataGrid.IsReadOnlyProperty, new Binding("AllowEditing") { Source = this, Converter = new InverseConverter() });
			_dataGrid.SetBinding(DataGrid.CanUserSortColumnsProperty, new Binding("AllowSorting") { Source = this });
			_dataGrid.SetBinding(DataGrid.CanUserReorderColumnsProperty, new Binding("AllowColumnMoving") { Source = this });
			_dataGrid.SetBinding(DataGrid.CanUserResizeColumnsProperty, new Binding("AllowResizing") { Source = this });
			FrameworkElementFactory presenter = new FrameworkElementFactory(typeof(ContentPresenter));
			presenter.SetValue(ContentPresenter.ContentProperty, _dataGrid);
			Template = new ControlTemplate(typeof(DataViewBase)) { VisualTree = presenter };
		}

		public event CancelRoutedEventHandler BeforeLayoutRefresh { add { AddHandler(BeforeLayoutRefreshEvent, value); } remove { RemoveHandler(BeforeLayoutRefreshEvent, value); } }

		public event GridMenuEventHandler ShowGridMenu { add { AddHandler(ShowGridMenuEvent, value); } remove { RemoveHandler(ShowGridMenuEvent, value); } }

		public event CellValueChangedEventHandler CellValueChanged { add { AddHandler(CellValueChangedEvent, value); } remove { RemoveHandler(CellValueChangedEvent, value); } }

		public event CellValueChangedEventHandler CellValueChanging { add { AddHandler(CellValueChangingEvent, value); } remove { RemoveHandler(CellValueChangingEvent, value); } }

		public event ShowingEditorEventHandler ShowingEditor { add { AddHandler(ShowingEditorEvent, value); } remove { RemoveHandler(ShowingEditorEvent, value); } }

		public event EditorEventHandler ShownEditor { add { AddHandler(ShownEditorEvent, value); } remove { RemoveHandler(ShownEditorEvent, value); } }

		public event EditorEventHandler HiddenEditor { add { AddHandler(HiddenEditorEvent, value); } remove { RemoveHandler(HiddenEditorEvent, value); } }

		public event RowDoubleClickEventHandler RowDoubleClick { add { AddHandler(RowDoubleClickEvent, value); } remove { RemoveHandler(RowDoubleClickEvent, value); } }

		public object FocusedRow { get { return GetValue(FocusedRowProperty); } set { SetValue(FocusedRowProperty, value); } }

		public int FocusedRowHandle { get { return (int)GetValue(FocusedRowHandleProperty); } set { SetValue(FocusedRowHandleProperty, value); } }

		public bool AllowEditing { get { return (bool)GetValue(AllowEditingProperty); } set { SetValue(AllowEditingProperty, value); } }

		public bool AllowSorting { get { return (bool)GetValue(AllowSortingProperty); } set { SetValue(AllowSortingProperty, value); } }

		public bool AllowColumnFiltering { get { return (bool)GetValue(AllowColumnFilteringProperty); } set { SetValue(AllowColumnFilteringProperty, value); } }

		public bool AllowColumnMoving { get { return (bool)GetValue(AllowColumnMovingProperty); } set { SetValue(AllowColumnMovingProperty, value); } }

		public bool AllowResizing { get { return (bool)GetValue(AllowResizingProperty); } set { SetValue(AllowResizingProperty, value); } }

		public GridViewNavigationStyle NavigationStyle { get { return (GridViewNavigationStyle)GetValue(NavigationStyleProperty); } set { SetValue(NavigationStyleProperty, value); } }

		public bool ShowColumnHeaders { get { return (bool)GetValue(ShowColumnHeadersProperty); } set { SetValue(ShowColumnHeadersProperty, value); } }

		public bool ShowTotalSummary { get { return (bool)GetValue(ShowTotalSummaryProperty); } set { SetValue(ShowTotalSummaryProperty, value); } }

		public DataTemplate HeaderTemplate { get { return (DataTemplate)GetValue(HeaderTemplateProperty); } set { SetValue(HeaderTemplateProperty, value); } }

		/// <summary>
		/// AllowBestFit and the plain properties that follow it, through PrintSelectedRowsOnly, are
		/// only stored: no code here reads them, so setting one changes nothing, whereas DevExpress
		/// changes the view or its printing by them.
		/// </summary>
		public bool AllowBestFit { get; set; }

		public bool AllowFilterEditor { get; set; }

		public bool AllowDateTimeGroupIntervalMenu { get; set; }

		public bool AllowMoveColumnToDropArea { get; set; }

		public bool AllowFixedColumnMenu { get; set; }

		public bool AllowPerPixelScrolling { get; set; }

		public bool AllowScrollHeaders { get; set; }

		public bool AllowHorizontalScrollingVirtualization { get; set; }

		public bool IsColumnChooserVisible { get; set; }

		public bool IsDeferredScrolling { get; set; }

		public bool IsGroupPanelMenuEnabled { get; set; }

		public bool IsRowCellMenuEnabled { get; set; }

		public bool IsTotalSummaryMenuEnabled { get; set; }

		public bool ShowFocusedRectangle { get; set; }

		public bool PrintAutoWidth { get; set; }

		public Style PrintColumnHeaderStyle { get; set; }

		public Style PrintTotalSummaryStyle { get; set; }

		public Style PrintFixedTotalSummaryStyle { get; set; }

		public UseLightweightTemplates UseLightweightTemplates { get; set; }

		public ShowSearchPanelMode ShowSearchPanelMode { get; set; }

		public ShowFilterPanelMode ShowFilterPanelMode { get; set; }

		public int BestFitMaxRowCount { get; set; }

		public int ScrollStep { get; set; }

		public bool PrintSelectedRowsOnly { get; set; }

		public List<object> ColumnMenuCustomizations { get; } = new List<object>();

		/// <summary>
		/// IsEditing is inferred from a valid current cell plus a TextBox holding keyboard focus,
		/// because ActiveEditor is never set in this stub; DevExpress reports its own active
		/// editor.
		/// </summary>
		public bool IsEditing { get { return ActiveEditor != null || _dataGrid.CurrentCell.IsValid && IsKeyboardFocusWithin && Keyboard.FocusedElement is TextBox; } }

		public DataControlPopupMenu GridMenu { get; private set; }

		public DataControlBase DataControl
		{
			get { return _dataControl; }
			internal set
			{
				_dataControl = value;
				_dataGrid.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("Items") { Source = value });
				OnColumnsChanged();
			}
		}

		public GridControl Grid { get { return _dataControl as GridControl; } }

		/// <summary>
		/// ActiveEditor's private setter is never called here, so it stays null, whereas DevExpress
		/// holds the open cell editor while a cell is edited.
		/// </summary>
		public BaseEdit ActiveEditor { get; private set; }

		/// <summary>
		/// AutoFilterRowData is a fixed empty RowData, not tied to any filter row or its values.
		/// </summary>
		public RowData AutoFilterRowData { get; private set; } = new RowData();

		public FrameworkElement ScrollContentPresenter { get { return _dataGrid; } }

		public ReadOnlyObservableCollection<GridColumn> VisibleColumns { get { return (ReadOnlyObservableCollection<GridColumn>)GetValue(GridViewBase.VisibleColumnsProperty); } }

		internal DataGrid DataGrid { get { return _dataGrid; } }

		public void MoveFirstRow()
		{
			FocusedRowHandle = RowCount > 0 ? 0 : DataControlBase.InvalidRowHandle;
		}

		public void MoveLastRow()
		{
			FocusedRowHandle = RowCount > 0 ? RowCount - 1 : DataControlBase.InvalidRowHandle;
		}

		public void MoveNextRow()
		{
			if (FocusedRowHandle + 1 < RowCount)
				FocusedRowHandle = FocusedRowHandle < 0 ? 0 : FocusedRowHandle + 1;
		}

		public void MovePrevRow()
		{
			if (FocusedRowHandle > 0)
				FocusedRowHandle--;
		}

		/// <summary>
		/// The visible index is stored as the row handle unchanged; DevExpress maps visible indices
		/// to row handles, which differ once rows are grouped.
		/// </summary>
		public void MoveFocusedRow(int visibleIndex)
		{
			FocusedRowHandle = visibleIndex;
		}

		/// <summary>
		/// MoveNextCell and MovePrevCell move WPF keyboard focus to the next or previous focusable
		/// element, which need not be a cell, unlike DevExpress, which moves the focused cell.
		/// </summary>
		public void MoveNextCell()
		{
			_dataGrid.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
		}

		public void MovePrevCell()
		{
			_dataGrid.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
		}

		/// <summary>
		/// PostEditor commits the whole row's pending edit in the DataGrid, not only the active
		/// editor's value as DevExpress does.
		/// </summary>
		public void PostEditor()
		{
			_dataGrid.CommitEdit(DataGridEditingUnit.Row, true);
		}

		/// <summary>
		/// BestFitColumns leaves sizing to the DataGrid's Auto width and ignores AllowBestFit and
		/// BestFitMaxRowCount.
		/// </summary>
		public void BestFitColumns()
		{
			foreach (DataGridColumn column in _dataGrid.Columns)
				column.Width = DataGridLength.Auto;
		}

		public bool IsRowSelected(int rowHandle)
		{
			object row = _dataControl == null ? null : _dataControl.GetRow(rowHandle);
			return row != null && _dataControl.SelectedItems.Contains(row);
		}

		public int GetRowHandleByMouseEventArgs(MouseEventArgs e)
		{
			return GetRowHandleByTreeElement(e.OriginalSource as DependencyObject);
		}

		public int GetRowHandleByTreeElement(DependencyObject element)
		{
			DataGridRow row = FindParent<DataGridRow>(element);
			return row == null || _dataControl == null ? DataControlBase.InvalidRowHandle : _dataControl.GetRowHandleByItem(row.Item);
		}

		public FrameworkElement GetRowElementByTreeElement(DependencyObject element)
		{
			return FindParent<DataGridRow>(element);
		}

		public FrameworkElement GetRowElementByRowHandle(int rowHandle)
		{
			object row = _dataControl == null ? null : _dataControl.GetRow(rowHandle);
			return row == null ? null : _dataGrid.ItemContainerGenerator.ContainerFromItem(row) as FrameworkElement;
		}

		internal int RowCount { get { return _dataControl == null ? 0 : _dataControl.Items.Count; } }

		/// <summary>Rebuilds the DataGrid columns from the control's visible columns, in their visible order.</summary>
		internal virtual void OnColumnsChanged()
		{
			if (_dataControl == null)
				return;
			CancelRoutedEventArgs refresh = new CancelRoutedEventArgs(BeforeLayoutRefreshEvent);
			RaiseEvent(refresh);
			if (refresh.Cancel)
				return;
			List<GridColumn> visible = _dataControl.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex).ToList();
			SetValue(GridViewBase.VisibleColumnsPropertyKey, new ReadOnlyObservableCollection<GridColumn>(new ObservableCollection<GridColumn>(visible)));
			_dataGrid.Columns.Clear();
			foreach (GridColumn column in visible)
			{
				DataGridColumn gridColumn;
				if (column.CellTemplate != null || column.CellTemplateSelector != null)
					gridColumn = new DataGridTemplateColumn { CellTemplate = column.CellTemplate, CellTemplateSelector = column.CellTemplateSelector };
				else
					gridColumn = new DataGridTextColumn { Binding = column.Binding ?? (column.FieldName != null ? new Binding(column.FieldName) : new Binding()) };
				gridColumn.Header = column.Header ?? column.FieldName;
				gridColumn.HeaderTemplate = column.HeaderTemplate;
				gridColumn.IsReadOnly = column.ReadOnly;
				gridColumn.Width = column.Width.Value;
				gridColumn.SortMemberPath = column.FieldName;
				_dataGrid.Columns.Add(gridColumn);
			}
		}

		private GridColumn ColumnOf(DataGridColumn gridColumn)
		{
			int index = gridColumn == null ? -1 : _dataGrid.Columns.IndexOf(gridColumn);
			return index >= 0 && VisibleColumns != null && index < VisibleColumns.Count ? VisibleColumns[index] : null;
		}

		private void OnDataGridSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (_dataControl == null || e.OriginalSource != _dataGrid)
				return;
			foreach (object row in e.RemovedItems)
				_dataControl.SelectedItems.Remove(row);
			foreach (object row in e.AddedItems)
				_dataControl.SelectedItems.Add(row);
			_dataControl.CurrentItem = _dataGrid.SelectedItem;
			_dataControl.SelectedItem = _dataGrid.SelectedItem;
			FocusedRowHandle = _dataControl.GetRowHandleByItem(_dataGrid.SelectedItem);
			_dataControl.RaiseSelectionChanged(e.AddedItems.Count > 0 ? CollectionChangeAction.Add : CollectionChangeAction.Remove, FocusedRowHandle);
		}

		private void OnDataGridDoubleClick(object sender, MouseButtonEventArgs e)
		{
			int rowHandle = GetRowHandleByMouseEventArgs(e);
			if (rowHandle != DataControlBase.InvalidRowHandle)
				RaiseEvent(new RowDoubleClickEventArgs(RowDoubleClickEvent, rowHandle));
		}

		private void OnBeginningEdit(object sender, DataGridBeginningEditEventArgs e)
		{
			int rowHandle = _dataControl == null ? DataControlBase.InvalidRowHandle : _dataControl.GetRowHandleByItem(e.Row.Item);
			ShowingEditorEventArgs showing = new ShowingEditorEventArgs(ShowingEditorEvent, rowHandle, ColumnOf(e.Column));
			RaiseEvent(showing);
			e.Cancel = showing.Cancel;
			// ShownEditor is raised before the DataGrid creates its editing element and carries a
			// null editor, whereas DevExpress passes the editor it has shown.
			if (!e.Cancel)
				RaiseEvent(new EditorEventArgs(ShownEditorEvent, rowHandle, showing.Column, null));
		}

		private void OnCellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
		{
			GridColumn column = ColumnOf(e.Column);
			int rowHandle = _dataControl == null ? DataControlBase.InvalidRowHandle : _dataControl.GetRowHandleByItem(e.Row.Item);
			TextBox box = e.EditingElement as TextBox;
			object value = box != null ? box.Text : null;
			if (e.EditAction == DataGridEditAction.Commit)
			{
				// CellValueChanging is raised once, on commit, with the TextBox text as its value
				// (null for template columns), whereas DevExpress raises it while the editor's
				// value changes and passes the new value in its data type; CellValueChanged
				// follows later through the dispatcher.
				RaiseEvent(new CellValueChangedEventArgs(CellValueChangingEvent, e.Row.Item, rowHandle, column, value, null));
				Dispatcher.BeginInvoke(new Action(() => RaiseEvent(new CellValueChangedEventArgs(CellValueChangedEvent, e.Row.Item, rowHandle, column, value, null))));
			}
			RaiseEvent(new EditorEventArgs(HiddenEditorEvent, rowHandle, column, null));
		}

		private void OnSorting(object sender, DataGridSortingEventArgs e)
		{
			GridControl grid = Grid;
			GridColumn column = ColumnOf(e.Column);
			if (grid == null || column == null)
				return;
			e.Handled = true;
			// Each header click replaces the whole sort with this one column, going to descending
			// if it was ascending and to ascending otherwise; DevExpress also keeps several sort
			// columns when Shift is held.
			ListSortDirection direction = e.Column.SortDirection == ListSortDirection.Ascending ? ListSortDirection.Descending : ListSortDirection.Ascending;
			e.Column.SortDirection = direction;
			grid.SortInfo.Clear();
			grid.SortInfo.Add(new GridSortInfo(column.FieldName, direction));
			grid.ApplySorting();
		}

		private void OnContextMenuOpening(object sender, ContextMenuEventArgs e)
		{
			System.Windows.Controls.Primitives.DataGridColumnHeader header = FindParent<System.Windows.Controls.Primitives.DataGridColumnHeader>(e.OriginalSource as DependencyObject);
			GridMenuEventArgs menu = new GridMenuEventArgs(header != null ? GridMenuType.Column : GridMenuType.RowCell, header != null ? ColumnOf(header.Column) : null);
			menu.RoutedEvent = ShowGridMenuEvent;
			// A new, empty menu is made on each opening and is shown only if a ShowGridMenu
			// handler adds items, whereas DevExpress fills its grid menus with its own default
			// items first.
			GridMenu = new DataControlPopupMenu();
			menu.MenuInfo.Menu = GridMenu;
			RaiseEvent(menu);
			if (GridMenu.ItemLinks.Count > 0)
			{
				e.Handled = true;
				GridMenu.ShowPopup(_dataGrid);
			}
		}

		private static T FindParent<T>(DependencyObject element) where T : DependencyObject
		{
			for (DependencyObject current = element; current != null; current = current is Visual ? VisualTreeHelper.GetParent(current) : LogicalTreeHelper.GetParent(current))
			{
				T found = current as T;
				if (found != null)
					return found;
			}
			return null;
		}

		private static void OnFocusedRowHandleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			DataViewBase view = (DataViewBase)d;
			if (view._dataControl == null)
				return;
			object row = view._dataControl.GetRow((int)e.NewValue);
			view.FocusedRow = row;
			view._dataControl.CurrentItem = row;
			view._dataGrid.SelectedItem = row;
		}

		private static void OnFocusedRowChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			DataViewBase view = (DataViewBase)d;
			if (view._dataControl != null)
				view.FocusedRowHandle = view._dataControl.GetRowHandleByItem(e.NewValue);
		}

		private sealed class InverseConverter : IValueConverter
		{
			public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
			{
				return !(bool)value;
			}

			public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
			{
				return !(bool)value;
			}
		}
	}

	public class GridViewBase : DataViewBase
	{
		internal static readonly DependencyPropertyKey VisibleColumnsPropertyKey = DependencyProperty.RegisterReadOnly("VisibleColumns", typeof(ReadOnlyObservableCollection<GridColumn>), typeof(DataViewBase), new PropertyMetadata(null));
		public static readonly DependencyProperty VisibleColumnsProperty = VisibleColumnsPropertyKey.DependencyProperty;
		public static readonly DependencyProperty ShowGroupPanelProperty = Dp.Register<GridViewBase, bool>("ShowGroupPanel", true);
		public static readonly DependencyProperty AllowGroupingProperty = Dp.Register<GridViewBase, bool>("AllowGrouping", true);

		public bool ShowGroupPanel { get { return (bool)GetValue(ShowGroupPanelProperty); } set { SetValue(ShowGroupPanelProperty, value); } }

		public bool AllowGrouping { get { return (bool)GetValue(AllowGroupingProperty); } set { SetValue(AllowGroupingProperty, value); } }

		public bool ShowGroupedColumns { get; set; }

		public IList<GridColumn> GroupedColumns
		{
			get
			{
				GridControl grid = Grid;
				if (grid == null)
					return new List<GridColumn>();
				return grid.SortInfo.Take(grid.GroupCount).Select(s => grid.Columns.FirstOrDefault(c => c.FieldName == s.FieldName)).Where(c => c != null).ToList();
			}
		}
	}

	public class TableView : GridViewBase
	{
		public static readonly DependencyProperty AutoWidthProperty = Dp.Register<TableView, bool>("AutoWidth");
		public static readonly DependencyProperty ShowAutoFilterRowProperty = Dp.Register<TableView, bool>("ShowAutoFilterRow");
		public static readonly DependencyProperty ShowIndicatorProperty = Dp.Register<TableView, bool>("ShowIndicator", true);
		public static readonly DependencyProperty ShowHorizontalLinesProperty = Dp.Register<TableView, bool>("ShowHorizontalLines", true);
		public static readonly DependencyProperty ShowVerticalLinesProperty = Dp.Register<TableView, bool>("ShowVerticalLines", true);
		public static readonly DependencyProperty RowStyleProperty = Dp.Register<TableView, Style>("RowStyle");
		public static readonly DependencyProperty DataRowTemplateProperty = Dp.Register<TableView, DataTemplate>("DataRowTemplate");
		public static readonly DependencyProperty DataRowTemplateSelectorProperty = Dp.Register<TableView, DataTemplateSelector>("DataRowTemplateSelector");

		public TableView()
		{
			DataGrid.SetBinding(DataGrid.RowHeaderWidthProperty, new Binding("ShowIndicator") { Source = this, Converter = new IndicatorWidthConverter() });
			DataGrid.SetBinding(DataGrid.RowStyleProperty, new Binding("RowStyle") { Source = this });
		}

		public bool AutoWidth { get { return (bool)GetValue(AutoWidthProperty); } set { SetValue(AutoWidthProperty, value); } }

		public bool ShowAutoFilterRow { get { return (bool)GetValue(ShowAutoFilterRowProperty); } set { SetValue(ShowAutoFilterRowProperty, value); } }

		public bool ShowIndicator { get { return (bool)GetValue(ShowIndicatorProperty); } set { SetValue(ShowIndicatorProperty, value); } }

		public bool ShowHorizontalLines { get { return (bool)GetValue(ShowHorizontalLinesProperty); } set { SetValue(ShowHorizontalLinesProperty, value); } }

		public bool ShowVerticalLines { get { return (bool)GetValue(ShowVerticalLinesProperty); } set { SetValue(ShowVerticalLinesProperty, value); } }

		public Style RowStyle { get { return (Style)GetValue(RowStyleProperty); } set { SetValue(RowStyleProperty, value); } }

		public DataTemplate DataRowTemplate { get { return (DataTemplate)GetValue(DataRowTemplateProperty); } set { SetValue(DataRowTemplateProperty, value); } }

		public DataTemplateSelector DataRowTemplateSelector { get { return (DataTemplateSelector)GetValue(DataRowTemplateSelectorProperty); } set { SetValue(DataRowTemplateSelectorProperty, value); } }

		public double FixedLineWidth { get; set; }

		public double LeftGroupAreaIndent { get; set; } = 20;

		private sealed class IndicatorWidthConverter : IValueConverter
		{
			public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
			{
				return (bool)value ? 16d : 0d;
			}

			public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
			{
				return Binding.DoNothing;
			}
		}
	}

	/// <summary>
	/// CardView only stores CardLayout and AllowCardResizing; its rows appear in the same DataGrid
	/// table as the other views, not as cards.
	/// </summary>
	public class CardView : GridViewBase
	{
		public CardLayout CardLayout { get; set; }

		public bool AllowCardResizing { get; set; }
	}

	/// <summary>A node of the tree list: one row and the nodes below it.</summary>
	public class TreeListNode
	{
		public TreeListNode(object content)
		{
			Content = content;
			Nodes = new List<TreeListNode>();
		}

		public object Content { get; private set; }

		public List<TreeListNode> Nodes { get; }

		public bool IsExpanded { get; set; }

		public bool HasChildren { get { return Nodes.Count > 0; } }

		public void ExpandAll()
		{
			IsExpanded = true;
			foreach (TreeListNode node in Nodes)
				node.ExpandAll();
		}

		public void CollapseAll()
		{
			IsExpanded = false;
			foreach (TreeListNode node in Nodes)
				node.CollapseAll();
		}
	}

	/// <summary>
	/// The DataGrid shows the control's Items as a flat list; the Nodes tree built here is never
	/// displayed, so expanding or collapsing a node changes nothing on screen, unlike the
	/// DevExpress tree list.
	/// </summary>
	public class TreeListView : DataViewBase
	{
		public static readonly DependencyProperty ChildNodesPathProperty = Dp.Register<TreeListView, string>("ChildNodesPath");
		/// <summary>
		/// TreeDerivationMode is a string here, whereas DevExpress declares it with its own
		/// enumeration type.
		/// </summary>
		public static readonly DependencyProperty TreeDerivationModeProperty = Dp.Register<TreeListView, string>("TreeDerivationMode");
		public static readonly DependencyProperty KeyFieldNameProperty = Dp.Register<TreeListView, string>("KeyFieldName");
		public static readonly DependencyProperty ParentFieldNameProperty = Dp.Register<TreeListView, string>("ParentFieldName");

		public TreeListView()
		{
			Nodes = new List<TreeListNode>();
		}

		public List<TreeListNode> Nodes { get; }

		public string ChildNodesPath { get { return (string)GetValue(ChildNodesPathProperty); } set { SetValue(ChildNodesPathProperty, value); } }

		/// <summary>The field of a row that holds its key; with ParentFieldName the rows form a tree by their parents' keys.</summary>
		public string KeyFieldName { get { return (string)GetValue(KeyFieldNameProperty); } set { SetValue(KeyFieldNameProperty, value); } }

		/// <summary>The field of a row that holds its parent's key; a row whose parent key is no row's key is a root.</summary>
		public string ParentFieldName { get { return (string)GetValue(ParentFieldNameProperty); } set { SetValue(ParentFieldNameProperty, value); } }

		public void ExpandAllNodes()
		{
			foreach (TreeListNode node in Nodes)
				node.ExpandAll();
		}

		internal void BuildNodes()
		{
			Nodes.Clear();
			if (DataControl == null || DataControl.ItemsSource == null)
				return;
			if (!string.IsNullOrEmpty(KeyFieldName) && !string.IsNullOrEmpty(ParentFieldName))
			{
				List<object> rows = DataControl.ItemsSource.Cast<object>().ToList();
				List<object> keys = rows.Select(r => GetField(r, KeyFieldName)).ToList();
				foreach (object row in rows.Where(r => !keys.Contains(GetField(r, ParentFieldName))))
					Nodes.Add(BuildNode(row, rows));
				return;
			}
			foreach (object item in DataControl.ItemsSource)
				Nodes.Add(BuildNode(item));
		}

		private TreeListNode BuildNode(object row, List<object> rows)
		{
			TreeListNode node = new TreeListNode(row);
			object key = GetField(row, KeyFieldName);
			foreach (object child in rows.Where(r => key != null && r != row && Equals(GetField(r, ParentFieldName), key)))
				node.Nodes.Add(BuildNode(child, rows));
			return node;
		}

		private static object GetField(object row, string field)
		{
			PropertyDescriptor property = row == null ? null : TypeDescriptor.GetProperties(row)[field];
			return property == null ? null : property.GetValue(row);
		}

		private TreeListNode BuildNode(object item)
		{
			TreeListNode node = new TreeListNode(item);
			PropertyDescriptor children = item == null || string.IsNullOrEmpty(ChildNodesPath) ? null : TypeDescriptor.GetProperties(item)[ChildNodesPath];
			System.Collections.IEnumerable childItems = children == null ? null : children.GetValue(item) as System.Collections.IEnumerable;
			if (childItems != null)
			{
				foreach (object child in childItems)
					node.Nodes.Add(BuildNode(child));
			}
			return node;
		}
	}
}
