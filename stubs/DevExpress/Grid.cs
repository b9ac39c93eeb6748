// Stands in for DevExpress (DevExpress.Xpf.Grid): the grid and the tree list, items controls that hold their columns
// and their view. A row handle is the row's index in the control's items view; a list index is its index in the
// items source. The view shows the rows in a WPF DataGrid and raises the grid's events from it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.XtraGrid;

namespace DevExpress.Xpf.Grid
{
	public enum FixedStyle
	{
		None,
		Left,
		Right
	}

	public enum MultiSelectMode
	{
		None,
		Row,
		MultipleRow,
		Cell
	}

	public enum GridViewNavigationStyle
	{
		None,
		Row,
		Cell
	}

	public enum ColumnFilterMode
	{
		Value,
		DisplayText
	}

	public enum SelectionState
	{
		None,
		Selected,
		Focused,
		FocusedAndSelected
	}

	public enum GridMenuType
	{
		Column,
		GroupPanel,
		TotalSummary,
		GroupSummary,
		RowCell,
		FixedTotalSummary
	}

	public enum AutoGenerateColumnsMode
	{
		None,
		AddNew,
		KeepOld,
		RemoveOld
	}

	public enum ShowFilterPanelMode
	{
		Default,
		ShowAlways,
		Never
	}

	public enum ShowSearchPanelMode
	{
		Default,
		Always,
		Never
	}

	public enum UseLightweightTemplates
	{
		None,
		Row,
		GroupRow,
		All
	}

	public enum CardLayout
	{
		Rows,
		Columns
	}

	public enum BestFitArea
	{
		None,
		Header,
		Rows,
		TotalSummary,
		All
	}

	public delegate void GridSelectionChangedEventHandler(object sender, GridSelectionChangedEventArgs e);

	public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);

	public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

	public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

	public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);

	public delegate void SelectedItemChangedEventHandler(object sender, SelectedItemChangedEventArgs e);

	public delegate void CurrentItemChangedEventHandler(object sender, CurrentItemChangedEventArgs e);

	public delegate void GridColumnDataEventHandler(object sender, GridColumnDataEventArgs e);

	public delegate void RowFilterEventHandler(object sender, RowFilterEventArgs e);

	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

	public delegate void ShowingEditorEventHandler(object sender, ShowingEditorEventArgs e);

	public delegate void EditorEventHandler(object sender, EditorEventArgs e);

	public delegate void RowDoubleClickEventHandler(object sender, RowDoubleClickEventArgs e);

	public class GridSelectionChangedEventArgs : RoutedEventArgs
	{
		public GridSelectionChangedEventArgs(CollectionChangeAction action, int controllerRow)
		{
			Action = action;
			ControllerRow = controllerRow;
		}

		public CollectionChangeAction Action { get; }

		public int ControllerRow { get; private set; }
	}

	public class GridMenuInfo
	{
		public GridColumn Column { get; internal set; }

		public DataControlPopupMenu Menu { get; internal set; }
	}

	public class GridMenuEventArgs : RoutedEventArgs
	{
		public GridMenuEventArgs(GridMenuType menuType, GridColumn column)
		{
			MenuType = menuType;
			MenuInfo = new GridMenuInfo { Column = column };
			Customizations = new List<object>();
		}

		public GridMenuType? MenuType { get; private set; }

		public GridMenuInfo MenuInfo { get; private set; }

		public List<object> Customizations { get; }
	}

	public class GridColumnDataEventArgs : EventArgs
	{
		public GridColumnDataEventArgs(GridColumn column, int listSourceRowIndex, bool isGetData, object value)
		{
			Column = column;
			ListSourceRowIndex = listSourceRowIndex;
			IsGetData = isGetData;
			Value = value;
		}

		public GridColumn Column { get; private set; }

		public int ListSourceRowIndex { get; private set; }

		public bool IsGetData { get; private set; }

		public bool IsSetData { get { return !IsGetData; } }

		public object Value { get; set; }
	}

	public class CurrentItemChangedEventArgs : RoutedEventArgs
	{
		public CurrentItemChangedEventArgs(object oldItem, object newItem)
		{
			OldItem = oldItem;
			NewItem = newItem;
		}

		public object OldItem { get; private set; }

		public object NewItem { get; private set; }
	}

	public class SelectedItemChangedEventArgs : RoutedEventArgs
	{
		public SelectedItemChangedEventArgs(object oldItem, object newItem)
		{
			OldItem = oldItem;
			NewItem = newItem;
		}

		public object OldItem { get; private set; }

		public object NewItem { get; private set; }
	}

	public class CustomColumnSortEventArgs : RoutedEventArgs
	{
		public CustomColumnSortEventArgs(GridColumn column, int listSourceRowIndex1, int listSourceRowIndex2, object value1, object value2)
		{
			Column = column;
			ListSourceRowIndex1 = listSourceRowIndex1;
			ListSourceRowIndex2 = listSourceRowIndex2;
			Value1 = value1;
			Value2 = value2;
		}

		public GridColumn Column { get; private set; }

		public int ListSourceRowIndex1 { get; private set; }

		public int ListSourceRowIndex2 { get; private set; }

		public object Value1 { get; private set; }

		public object Value2 { get; private set; }

		public int? Result { get; set; }
	}

	public class CustomColumnDisplayTextEventArgs : RoutedEventArgs
	{
		public CustomColumnDisplayTextEventArgs(GridColumn column, int listSourceIndex, object value, string displayText)
		{
			Column = column;
			ListSourceIndex = listSourceIndex;
			Value = value;
			DisplayText = displayText;
		}

		public GridColumn Column { get; private set; }

		public int ListSourceIndex { get; private set; }

		public object Value { get; private set; }

		public string DisplayText { get; set; }
	}

	public class CustomSummaryEventArgs : RoutedEventArgs
	{
		public CustomSummaryEventArgs(object item, CustomSummaryProcess summaryProcess, int rowHandle, object fieldValue)
		{
			Item = item;
			SummaryProcess = summaryProcess;
			RowHandle = rowHandle;
			FieldValue = fieldValue;
		}

		public object Item { get; private set; }

		public CustomSummaryProcess SummaryProcess { get; private set; }

		public int RowHandle { get; private set; }

		public object FieldValue { get; private set; }

		public object TotalValue { get; set; }

		public bool TotalValueReady { get; set; }
	}

	public class CellValueChangedEventArgs : RoutedEventArgs
	{
		public CellValueChangedEventArgs(RoutedEvent routedEvent, object row, int rowHandle, GridColumn column, object value, object oldValue)
			: base(routedEvent)
		{
			Row = row;
			RowHandle = rowHandle;
			Column = column;
			Value = value;
			OldValue = oldValue;
		}

		public object Row { get; private set; }

		public int RowHandle { get; private set; }

		public GridColumn Column { get; private set; }

		public object Value { get; private set; }

		public object OldValue { get; private set; }
	}

	public class RowDoubleClickEventArgs : RoutedEventArgs
	{
		public RowDoubleClickEventArgs(RoutedEvent routedEvent, int rowHandle)
			: base(routedEvent)
		{
			HitInfo = new GridViewHitInfo { RowHandle = rowHandle };
		}

		public GridViewHitInfo HitInfo { get; private set; }
	}

	public class GridViewHitInfo
	{
		public int RowHandle { get; internal set; }
	}

	public class RowFilterEventArgs : RoutedEventArgs
	{
		public RowFilterEventArgs(int listSourceRowIndex)
		{
			ListSourceRowIndex = listSourceRowIndex;
		}

		public int ListSourceRowIndex { get; private set; }

		public bool? Visible { get; set; }
	}

	public class ShowingEditorEventArgs : RoutedEventArgs
	{
		public ShowingEditorEventArgs(RoutedEvent routedEvent, int rowHandle, GridColumn column)
			: base(routedEvent)
		{
			RowHandle = rowHandle;
			Column = column;
		}

		public int RowHandle { get; private set; }

		public GridColumn Column { get; private set; }

		public bool Cancel { get; set; }
	}

	public class EditorEventArgs : RoutedEventArgs
	{
		public EditorEventArgs(RoutedEvent routedEvent, int rowHandle, GridColumn column, BaseEdit editor)
			: base(routedEvent)
		{
			RowHandle = rowHandle;
			Column = column;
			Editor = editor;
		}

		public int RowHandle { get; private set; }

		public GridColumn Column { get; private set; }

		public BaseEdit Editor { get; private set; }
	}

	/// <summary>A data-bound items control that holds its columns and its view.</summary>
	[ContentProperty("Columns")]
	public class DataControlBase : ItemsControl
	{
		public const int InvalidRowHandle = int.MinValue;

		public static readonly DependencyProperty CurrentItemProperty = DependencyProperty.Register("CurrentItem", typeof(object), typeof(DataControlBase), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnCurrentItemChanged));
		public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(DataControlBase), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedItemChanged));
		public static readonly DependencyProperty FilterStringProperty = Dp.Register<DataControlBase, string>("FilterString");
		public static readonly DependencyProperty TotalSummarySourceProperty = Dp.Register<DataControlBase, IEnumerable>("TotalSummarySource");
		public static readonly DependencyProperty SelectionModeProperty = Dp.Register<DataControlBase, MultiSelectMode>("SelectionMode");
		public static readonly DependencyProperty AutoGenerateColumnsProperty = Dp.Register<DataControlBase, AutoGenerateColumnsMode>("AutoGenerateColumns");
		public static readonly DependencyProperty ShowBorderProperty = Dp.Register<DataControlBase, bool>("ShowBorder", true);

		private int _updateLevel;
		private IList _selectedItems;

		public DataControlBase()
		{
			Columns = new GridColumnCollection(this);
			SelectedItems = new ObservableCollection<object>();
			SortInfo = new GridSortInfoCollection();
			Loaded += OnLoaded;
		}

		public static bool AllowInfiniteGridSize { get; set; }

		public event CurrentItemChangedEventHandler CurrentItemChanged;

		public event SelectedItemChangedEventHandler SelectedItemChanged;

		public event GridSelectionChangedEventHandler SelectionChanged;

		public GridColumnCollection Columns { get; }

		public object CurrentItem { get { return GetValue(CurrentItemProperty); } set { SetValue(CurrentItemProperty, value); } }

		public object SelectedItem { get { return GetValue(SelectedItemProperty); } set { SetValue(SelectedItemProperty, value); } }

		public IList SelectedItems
		{
			get { return _selectedItems; }
			set { _selectedItems = value ?? new ObservableCollection<object>(); }
		}

		public string FilterString { get { return (string)GetValue(FilterStringProperty); } set { SetValue(FilterStringProperty, value); } }

		public IEnumerable TotalSummarySource { get { return (IEnumerable)GetValue(TotalSummarySourceProperty); } set { SetValue(TotalSummarySourceProperty, value); } }

		public MultiSelectMode SelectionMode { get { return (MultiSelectMode)GetValue(SelectionModeProperty); } set { SetValue(SelectionModeProperty, value); } }

		public AutoGenerateColumnsMode AutoGenerateColumns { get { return (AutoGenerateColumnsMode)GetValue(AutoGenerateColumnsProperty); } set { SetValue(AutoGenerateColumnsProperty, value); } }

		public bool ShowBorder { get { return (bool)GetValue(ShowBorderProperty); } set { SetValue(ShowBorderProperty, value); } }

		public GridColumn CurrentColumn { get; set; }

		public GridSortInfoCollection SortInfo { get; }

		public int VisibleRowCount { get { return Items.Count; } }

		public bool IsDataUpdating { get { return _updateLevel > 0; } }

		public void BeginDataUpdate()
		{
			_updateLevel++;
		}

		public void EndDataUpdate()
		{
			if (_updateLevel > 0 && --_updateLevel == 0)
				RefreshData();
		}

		public void RefreshData()
		{
			Items.Refresh();
		}

		public object GetRow(int rowHandle)
		{
			return IsValidRowHandle(rowHandle) ? Items[rowHandle] : null;
		}

		public object GetRowByListIndex(int listSourceRowIndex)
		{
			IList source = SourceList;
			return source != null && listSourceRowIndex >= 0 && listSourceRowIndex < source.Count ? source[listSourceRowIndex] : null;
		}

		public int GetRowHandleByListIndex(int listSourceRowIndex)
		{
			object row = GetRowByListIndex(listSourceRowIndex);
			int handle = row == null ? -1 : Items.IndexOf(row);
			return handle < 0 ? InvalidRowHandle : handle;
		}

		public int GetListIndexByRowHandle(int rowHandle)
		{
			IList source = SourceList;
			object row = GetRow(rowHandle);
			return source != null && row != null ? source.IndexOf(row) : -1;
		}

		public int GetRowHandleByVisibleIndex(int visibleIndex)
		{
			return IsValidRowHandle(visibleIndex) ? visibleIndex : InvalidRowHandle;
		}

		public int GetRowVisibleIndexByHandle(int rowHandle)
		{
			return IsValidRowHandle(rowHandle) ? rowHandle : -1;
		}

		public int GetRowHandleByItem(object item)
		{
			int handle = item == null ? -1 : Items.IndexOf(item);
			return handle < 0 ? InvalidRowHandle : handle;
		}

		public bool IsValidRowHandle(int rowHandle)
		{
			return rowHandle >= 0 && rowHandle < Items.Count;
		}

		public object GetFocusedRow()
		{
			return CurrentItem;
		}

		public int[] GetSelectedRowHandles()
		{
			return SelectedItems.Cast<object>().Select(GetRowHandleByItem).Where(h => h != InvalidRowHandle).ToArray();
		}

		public void SelectItem(int rowHandle)
		{
			object row = GetRow(rowHandle);
			if (row != null && !SelectedItems.Contains(row))
			{
				SelectedItems.Add(row);
				RaiseSelectionChanged(CollectionChangeAction.Add, rowHandle);
			}
		}

		public void UnselectItem(int rowHandle)
		{
			object row = GetRow(rowHandle);
			if (row != null && SelectedItems.Contains(row))
			{
				SelectedItems.Remove(row);
				RaiseSelectionChanged(CollectionChangeAction.Remove, rowHandle);
			}
		}

		public void SelectAll()
		{
			SelectedItems.Clear();
			foreach (object row in Items)
				SelectedItems.Add(row);
			RaiseSelectionChanged(CollectionChangeAction.Refresh, InvalidRowHandle);
		}

		public void UnselectAll()
		{
			SelectedItems.Clear();
			RaiseSelectionChanged(CollectionChangeAction.Refresh, InvalidRowHandle);
		}

		public void SaveLayoutToStream(Stream stream)
		{
			LayoutStore.Save(stream, Columns, ColumnBase.VisibleProperty, ColumnBase.VisibleIndexProperty, ColumnBase.WidthProperty, ColumnBase.SortIndexProperty, ColumnBase.SortOrderProperty, ColumnBase.FixedProperty);
		}

		public void RestoreLayoutFromStream(Stream stream)
		{
			LayoutStore.Restore(stream, Columns);
		}

		internal IList SourceList
		{
			get { return ItemsSource as IList ?? (ItemsSource != null ? ItemsSource.Cast<object>().ToList() : null); }
		}

		internal void RaiseSelectionChanged(CollectionChangeAction action, int controllerRow)
		{
			GridSelectionChangedEventHandler handler = SelectionChanged;
			if (handler != null)
				handler(this, new GridSelectionChangedEventArgs(action, controllerRow));
		}

		protected virtual void OnLoaded(object sender, RoutedEventArgs e)
		{
		}

		protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
		{
			base.OnItemsSourceChanged(oldValue, newValue);
			OnItemsSourceChanged((object)oldValue, (object)newValue);
		}

		protected virtual void OnItemsSourceChanged(object oldValue, object newValue)
		{
		}

		internal virtual void OnViewAttached(DataViewBase view)
		{
			AddLogicalChild(view);
		}

		internal void OnColumnsChanged()
		{
			DataViewBase view = ViewCore;
			if (view != null)
				view.OnColumnsChanged();
		}

		internal virtual DataViewBase ViewCore { get { return null; } }

		private static void OnCurrentItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			DataControlBase control = (DataControlBase)d;
			CurrentItemChangedEventHandler handler = control.CurrentItemChanged;
			if (handler != null)
				handler(control, new CurrentItemChangedEventArgs(e.OldValue, e.NewValue));
			if (control.SelectionMode == MultiSelectMode.None)
				control.SelectedItem = e.NewValue;
		}

		private static void OnSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			DataControlBase control = (DataControlBase)d;
			SelectedItemChangedEventHandler handler = control.SelectedItemChanged;
			if (handler != null)
				handler(control, new SelectedItemChangedEventArgs(e.OldValue, e.NewValue));
		}
	}

	/// <summary>The grid: rows of the items source under its columns, shown by its view.</summary>
	public class GridControl : DataControlBase
	{
		public static readonly DependencyProperty ViewProperty = Dp.Register<GridControl, DataViewBase>("View", null, OnViewChanged);
		public static readonly DependencyProperty AutoExpandAllGroupsProperty = Dp.Register<GridControl, bool>("AutoExpandAllGroups");

		private readonly Dictionary<int, bool> _expandedGroups = new Dictionary<int, bool>();

		public GridControl()
		{
			TotalSummary = new GridSummaryItemCollection();
			Bands = new ObservableCollection<GridControlBand>();
			View = new TableView();
		}

		public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;

		public event CustomColumnSortEventHandler CustomColumnSort;

		public event RowFilterEventHandler CustomRowFilter;

		public event CustomSummaryEventHandler CustomSummary;

		public event GridColumnDataEventHandler CustomUnboundColumnData;

		public event RoutedEventHandler StartSorting;

		public DataViewBase View { get { return (DataViewBase)GetValue(ViewProperty); } set { SetValue(ViewProperty, value); } }

		public bool AutoExpandAllGroups { get { return (bool)GetValue(AutoExpandAllGroupsProperty); } set { SetValue(AutoExpandAllGroupsProperty, value); } }

		public GridSummaryItemCollection TotalSummary { get; }

		public ObservableCollection<GridControlBand> Bands { get; }

		public bool AllowLiveDataShaping { get; set; }

		public object ActiveFilterInfo { get { return string.IsNullOrEmpty(FilterString) ? null : FilterString; } }

		public int GroupCount { get { return SortInfo.GroupCount; } }

		internal override DataViewBase ViewCore { get { return View; } }

		protected GridColumnSortData SortData
		{
			get { return new GridColumnSortData { SortCount = SortInfo.Count }; }
		}

		/// <summary>
		/// Setting Items.Filter to null also drops the filter that ApplyFilter set for
		/// CustomRowFilter; DevExpress clears only the given column's filter.
		/// </summary>
		public void ClearColumnFilter(GridColumn column)
		{
			column.AutoFilterValue = null;
			Items.Filter = null;
		}

		public void ClearSorting()
		{
			SortInfo.Clear();
			Items.SortDescriptions.Clear();
		}

		public void GroupBy(GridColumn column)
		{
			GroupBy(column, SortInfo.GroupCount);
		}

		/// <summary>
		/// Only records the column in SortInfo and raises GroupCount, without grouping the rows in
		/// Items; DevExpress groups the rows at once.
		/// </summary>
		public void GroupBy(GridColumn column, int groupIndex)
		{
			SortInfo.Insert(Math.Max(0, Math.Min(groupIndex, SortInfo.Count)), new GridSortInfo(column.FieldName, ListSortDirection.Ascending));
			SortInfo.GroupCount++;
		}

		public void ExpandAllGroups()
		{
			_expandedGroups.Clear();
		}

		/// <summary>
		/// Clears the same record as ExpandAllGroups, so every group then reads as expanded;
		/// DevExpress collapses all groups here.
		/// </summary>
		public void CollapseAllGroups()
		{
			_expandedGroups.Clear();
		}

		public void ExpandGroupRow(int rowHandle)
		{
			_expandedGroups[rowHandle] = true;
		}

		public void CollapseGroupRow(int rowHandle)
		{
			_expandedGroups[rowHandle] = false;
		}

		public bool IsGroupRowExpanded(int rowHandle)
		{
			bool expanded;
			return !_expandedGroups.TryGetValue(rowHandle, out expanded) || expanded;
		}

		public bool IsGroupRowHandle(int rowHandle)
		{
			return rowHandle < 0 && rowHandle != InvalidRowHandle;
		}

		/// <summary>
		/// Always 0 here, and the next two methods always give InvalidRowHandle, because this stub
		/// builds no group rows; DevExpress returns the real child count and the real child and
		/// parent handles.
		/// </summary>
		public int GetChildRowCount(int groupRowHandle)
		{
			return 0;
		}

		public int GetChildRowHandle(int groupRowHandle, int childIndex)
		{
			return InvalidRowHandle;
		}

		public int GetParentRowHandle(int rowHandle)
		{
			return InvalidRowHandle;
		}

		public bool IsRowVisible(int listSourceRowIndex)
		{
			return GetRowHandleByListIndex(listSourceRowIndex) != InvalidRowHandle;
		}

		/// <summary>
		/// Refreshes the whole Items view rather than the one row that DevExpress refreshes.
		/// </summary>
		public void RefreshRow(int rowHandle)
		{
			RefreshData();
		}

		public void SetCellValue(int rowHandle, string fieldName, object value)
		{
			GridColumn column = Columns.FirstOrDefault(c => c.FieldName == fieldName);
			if (column != null && column.UnboundType != UnboundColumnType.Bound)
			{
				RaiseUnboundColumnData(column, GetListIndexByRowHandle(rowHandle), false, value);
				return;
			}
			object row = GetRow(rowHandle);
			PropertyDescriptor property = row == null ? null : TypeDescriptor.GetProperties(row)[fieldName];
			if (property != null)
				property.SetValue(row, value);
		}

		public object GetCellValue(int rowHandle, GridColumn column)
		{
			if (column.UnboundType != UnboundColumnType.Bound)
				return RaiseUnboundColumnData(column, GetListIndexByRowHandle(rowHandle), true, null);
			object row = GetRow(rowHandle);
			PropertyDescriptor property = row == null || column.FieldName == null ? null : TypeDescriptor.GetProperties(row)[column.FieldName];
			return property != null ? property.GetValue(row) : null;
		}

		/// <summary>Sums the total summary items over the rows, asking CustomSummary for the custom ones.</summary>
		public void UpdateTotalSummary()
		{
			foreach (GridSummaryItem item in TotalSummary)
			{
				if (item.SummaryType == SummaryItemType.Custom)
				{
					CustomSummaryEventArgs start = RaiseCustomSummary(item, CustomSummaryProcess.Start, InvalidRowHandle, null, null);
					object total = start == null ? null : start.TotalValue;
					for (int handle = 0; handle < Items.Count; handle++)
					{
						CustomSummaryEventArgs step = RaiseCustomSummary(item, CustomSummaryProcess.Calculate, handle, FieldValue(handle, item.FieldName), total);
						if (step != null)
							total = step.TotalValue;
					}
					CustomSummaryEventArgs finalize = RaiseCustomSummary(item, CustomSummaryProcess.Finalize, InvalidRowHandle, null, total);
					item.Value = finalize == null ? total : finalize.TotalValue;
					continue;
				}
				List<decimal> values = new List<decimal>();
				for (int handle = 0; handle < Items.Count; handle++)
				{
					decimal number;
					if (decimal.TryParse(Convert.ToString(FieldValue(handle, item.FieldName), CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out number))
						values.Add(number);
				}
				switch (item.SummaryType)
				{
					case SummaryItemType.Sum: item.Value = values.Sum(); break;
					case SummaryItemType.Average: item.Value = values.Count == 0 ? (object)null : values.Average(); break;
					case SummaryItemType.Min: item.Value = values.Count == 0 ? (object)null : values.Min(); break;
					case SummaryItemType.Max: item.Value = values.Count == 0 ? (object)null : values.Max(); break;
					case SummaryItemType.Count: item.Value = Items.Count; break;
					default: item.Value = null; break;
				}
			}
		}

		/// <summary>Orders the rows by the sort info, asking CustomColumnSort for columns sorted the custom way.</summary>
		public void ApplySorting()
		{
			RoutedEventHandler starting = StartSorting;
			if (starting != null)
				starting(this, new RoutedEventArgs());
			ListCollectionView view = Items.SourceCollection != null ? CollectionViewSource.GetDefaultView(Items.SourceCollection) as ListCollectionView : null;
			GridSortInfo sort = SortInfo.FirstOrDefault();
			GridColumn column = sort == null ? null : Columns.FirstOrDefault(c => c.FieldName == sort.FieldName);
			// Only the first sort info is used when its column sorts the custom way, and any
			// further sort levels are ignored; DevExpress sorts by every column in the sort info.
			if (view != null && column != null && column.SortMode == ColumnSortMode.Custom)
			{
				view.CustomSort = new CustomComparer(this, column, sort.SortOrder == ListSortDirection.Descending);
				return;
			}
			Items.SortDescriptions.Clear();
			foreach (GridSortInfo info in SortInfo)
				Items.SortDescriptions.Add(new SortDescription(info.FieldName, info.SortOrder));
		}

		/// <summary>Filters the rows through CustomRowFilter.</summary>
		public void ApplyFilter()
		{
			RowFilterEventHandler handler = CustomRowFilter;
			if (handler == null)
			{
				Items.Filter = null;
				return;
			}
			IList source = SourceList;
			Items.Filter = row =>
			{
				RowFilterEventArgs e = new RowFilterEventArgs(source == null ? -1 : source.IndexOf(row));
				handler(this, e);
				return e.Visible != false;
			};
		}

		internal string GetDisplayText(GridColumn column, int listSourceIndex, object value)
		{
			string text = Convert.ToString(value, CultureInfo.CurrentCulture);
			CustomColumnDisplayTextEventHandler handler = CustomColumnDisplayText;
			if (handler == null)
				return text;
			CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs(column, listSourceIndex, value, text);
			handler(this, e);
			return e.DisplayText;
		}

		internal object RaiseUnboundColumnData(GridColumn column, int listSourceRowIndex, bool isGetData, object value)
		{
			GridColumnDataEventHandler handler = CustomUnboundColumnData;
			if (handler == null)
				return value;
			GridColumnDataEventArgs e = new GridColumnDataEventArgs(column, listSourceRowIndex, isGetData, value);
			handler(this, e);
			return e.Value;
		}

		private object FieldValue(int rowHandle, string fieldName)
		{
			GridColumn column = Columns.FirstOrDefault(c => c.FieldName == fieldName);
			if (column != null)
				return GetCellValue(rowHandle, column);
			object row = GetRow(rowHandle);
			PropertyDescriptor property = row == null || fieldName == null ? null : TypeDescriptor.GetProperties(row)[fieldName];
			return property != null ? property.GetValue(row) : null;
		}

		private CustomSummaryEventArgs RaiseCustomSummary(GridSummaryItem item, CustomSummaryProcess process, int rowHandle, object fieldValue, object total)
		{
			CustomSummaryEventHandler handler = CustomSummary;
			if (handler == null)
				return null;
			CustomSummaryEventArgs e = new CustomSummaryEventArgs(item, process, rowHandle, fieldValue) { TotalValue = total };
			handler(this, e);
			return e;
		}

		private static void OnViewChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			GridControl grid = (GridControl)d;
			DataViewBase view = e.NewValue as DataViewBase;
			if (view != null)
			{
				view.DataControl = grid;
				grid.OnViewAttached(view);
			}
		}

		private sealed class CustomComparer : IComparer
		{
			private readonly GridControl _grid;
			private readonly GridColumn _column;
			private readonly bool _descending;

			public CustomComparer(GridControl grid, GridColumn column, bool descending)
			{
				_grid = grid;
				_column = column;
				_descending = descending;
			}

			public int Compare(object x, object y)
			{
				IList source = _grid.SourceList;
				int index1 = source == null ? -1 : source.IndexOf(x);
				int index2 = source == null ? -1 : source.IndexOf(y);
				PropertyDescriptor property = x == null || _column.FieldName == null ? null : TypeDescriptor.GetProperties(x)[_column.FieldName];
				object value1 = property != null ? property.GetValue(x) : x;
				object value2 = property != null && y != null ? property.GetValue(y) : y;
				CustomColumnSortEventArgs e = new CustomColumnSortEventArgs(_column, index1, index2, value1, value2);
				CustomColumnSortEventHandler handler = _grid.CustomColumnSort;
				if (handler != null)
					handler(_grid, e);
				int result = e.Result ?? Comparer.Default.Compare(value1, value2);
				return _descending ? -result : result;
			}
		}
	}

	/// <summary>The tree list: the rows of its items source as nodes, under its columns.</summary>
	public class TreeListControl : DataControlBase
	{
		public static readonly DependencyProperty ViewProperty = Dp.Register<TreeListControl, TreeListView>("View", null, OnViewChanged);

		public TreeListControl()
		{
			View = new TreeListView();
		}

		public TreeListView View { get { return (TreeListView)GetValue(ViewProperty); } set { SetValue(ViewProperty, value); } }

		internal override DataViewBase ViewCore { get { return View; } }

		protected override void OnItemsSourceChanged(object oldValue, object newValue)
		{
			base.OnItemsSourceChanged(oldValue, newValue);
			if (View != null)
				View.BuildNodes();
		}

		private static void OnViewChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			TreeListControl control = (TreeListControl)d;
			TreeListView view = e.NewValue as TreeListView;
			if (view != null)
			{
				view.DataControl = control;
				control.OnViewAttached(view);
				view.BuildNodes();
			}
		}
	}

	public class GridColumnCollection : ObservableCollection<GridColumn>
	{
		private readonly DataControlBase _owner;

		private int _updateLevel;

		internal GridColumnCollection(DataControlBase owner)
		{
			_owner = owner;
		}

		public void BeginUpdate()
		{
			_updateLevel++;
		}

		public void EndUpdate()
		{
			if (_updateLevel > 0 && --_updateLevel == 0)
				_owner.OnColumnsChanged();
		}

		public GridColumn GetColumnByFieldName(string fieldName)
		{
			return this.FirstOrDefault(c => c.FieldName == fieldName);
		}

		public GridColumn GetColumnByName(string name)
		{
			return this.FirstOrDefault(c => c.Name == name);
		}

		protected override void OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			if (e.NewItems != null)
			{
				foreach (GridColumn column in e.NewItems)
					column.OwnerControl = _owner;
			}
			base.OnCollectionChanged(e);
			if (_updateLevel == 0)
				_owner.OnColumnsChanged();
		}
	}

	[TypeConverter(typeof(GridColumnWidthConverter))]
	public struct GridColumnWidth
	{
		public GridColumnWidth(double value)
			: this()
		{
			Value = value;
		}

		public double Value { get; private set; }

		public static implicit operator GridColumnWidth(double value)
		{
			return new GridColumnWidth(value);
		}

		public static implicit operator double(GridColumnWidth width)
		{
			return width.Value;
		}

		public override string ToString()
		{
			return Value.ToString(CultureInfo.InvariantCulture);
		}
	}

	public class GridColumnWidthConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string text = value as string;
			return text != null ? new GridColumnWidth(double.Parse(text, CultureInfo.InvariantCulture)) : base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			return destinationType == typeof(string) && value is GridColumnWidth ? value.ToString() : base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>A column: which field of the row it shows, how, and where.</summary>
	public class BaseColumn : FrameworkContentElement
	{
		public static readonly DependencyProperty FieldNameProperty = Dp.Register<BaseColumn, string>("FieldName");
		public static readonly DependencyProperty HeaderProperty = Dp.Register<BaseColumn, object>("Header");
		public static readonly DependencyProperty HeaderTemplateProperty = Dp.Register<BaseColumn, DataTemplate>("HeaderTemplate");
		public static readonly DependencyProperty CellTemplateProperty = Dp.Register<BaseColumn, DataTemplate>("CellTemplate");
		public static readonly DependencyProperty CellTemplateSelectorProperty = Dp.Register<BaseColumn, DataTemplateSelector>("CellTemplateSelector");
		public static readonly DependencyProperty CellStyleProperty = Dp.Register<BaseColumn, Style>("CellStyle");
		public static readonly DependencyProperty EditSettingsProperty = Dp.Register<BaseColumn, BaseEditSettings>("EditSettings");
		public static readonly DependencyProperty ReadOnlyProperty = Dp.Register<BaseColumn, bool>("ReadOnly");
		public static readonly DependencyProperty VisibleProperty = Dp.Register<BaseColumn, bool>("Visible", true, OnLayoutChanged);
		public static readonly DependencyProperty VisibleIndexProperty = Dp.Register<BaseColumn, int>("VisibleIndex", -1, OnLayoutChanged);
		public static readonly DependencyProperty WidthProperty = Dp.Register<BaseColumn, GridColumnWidth>("Width", new GridColumnWidth(100));
		public static readonly DependencyProperty ActualWidthProperty = Dp.Register<BaseColumn, double>("ActualWidth");
		public static readonly DependencyProperty FixedProperty = Dp.Register<BaseColumn, FixedStyle>("Fixed");
		public static readonly DependencyProperty FixedWidthProperty = Dp.Register<BaseColumn, bool>("FixedWidth");
		public static readonly DependencyProperty SortIndexProperty = Dp.Register<BaseColumn, int>("SortIndex", -1);
		public static readonly DependencyProperty SortOrderProperty = Dp.Register<BaseColumn, ColumnSortOrder>("SortOrder");
		public static readonly DependencyProperty SortModeProperty = Dp.Register<BaseColumn, ColumnSortMode>("SortMode");
		public static readonly DependencyProperty IsSortedProperty = Dp.Register<BaseColumn, bool>("IsSorted");
		public static readonly DependencyProperty UnboundTypeProperty = Dp.Register<BaseColumn, UnboundColumnType>("UnboundType");
		public static readonly DependencyProperty AutoFilterValueProperty = Dp.Register<BaseColumn, object>("AutoFilterValue");

		public string FieldName { get { return (string)GetValue(FieldNameProperty); } set { SetValue(FieldNameProperty, value); } }

		public object Header { get { return GetValue(HeaderProperty); } set { SetValue(HeaderProperty, value); } }

		public DataTemplate HeaderTemplate { get { return (DataTemplate)GetValue(HeaderTemplateProperty); } set { SetValue(HeaderTemplateProperty, value); } }

		public DataTemplate CellTemplate { get { return (DataTemplate)GetValue(CellTemplateProperty); } set { SetValue(CellTemplateProperty, value); } }

		public DataTemplateSelector CellTemplateSelector { get { return (DataTemplateSelector)GetValue(CellTemplateSelectorProperty); } set { SetValue(CellTemplateSelectorProperty, value); } }

		public Style CellStyle { get { return (Style)GetValue(CellStyleProperty); } set { SetValue(CellStyleProperty, value); } }

		public BaseEditSettings EditSettings { get { return (BaseEditSettings)GetValue(EditSettingsProperty); } set { SetValue(EditSettingsProperty, value); } }

		public bool ReadOnly { get { return (bool)GetValue(ReadOnlyProperty); } set { SetValue(ReadOnlyProperty, value); } }

		public bool Visible { get { return (bool)GetValue(VisibleProperty); } set { SetValue(VisibleProperty, value); } }

		public int VisibleIndex { get { return (int)GetValue(VisibleIndexProperty); } set { SetValue(VisibleIndexProperty, value); } }

		public GridColumnWidth Width { get { return (GridColumnWidth)GetValue(WidthProperty); } set { SetValue(WidthProperty, value); } }

		public double ActualWidth { get { return (double)GetValue(ActualWidthProperty); } internal set { SetValue(ActualWidthProperty, value); } }

		public FixedStyle Fixed { get { return (FixedStyle)GetValue(FixedProperty); } set { SetValue(FixedProperty, value); } }

		public int SortIndex { get { return (int)GetValue(SortIndexProperty); } set { SetValue(SortIndexProperty, value); } }

		public ColumnSortOrder SortOrder { get { return (ColumnSortOrder)GetValue(SortOrderProperty); } set { SetValue(SortOrderProperty, value); } }

		public ColumnSortMode SortMode { get { return (ColumnSortMode)GetValue(SortModeProperty); } set { SetValue(SortModeProperty, value); } }

		/// <summary>
		/// Nothing here ever sets IsSortedProperty, so this reads false even for a sorted column;
		/// DevExpress reports true for a column that is sorted.
		/// </summary>
		public bool IsSorted { get { return (bool)GetValue(IsSortedProperty); } }

		public UnboundColumnType UnboundType { get { return (UnboundColumnType)GetValue(UnboundTypeProperty); } set { SetValue(UnboundTypeProperty, value); } }

		public object AutoFilterValue { get { return GetValue(AutoFilterValueProperty); } set { SetValue(AutoFilterValueProperty, value); } }

		public BindingBase Binding { get; set; }

		public Type FieldType { get; set; }

		public bool FixedWidth { get { return (bool)GetValue(FixedWidthProperty); } set { SetValue(FixedWidthProperty, value); } }

		public DefaultBoolean AllowEditing { get; set; }

		public DefaultBoolean AllowSorting { get; set; }

		public DefaultBoolean AllowResizing { get; set; }

		public DefaultBoolean AllowBestFit { get; set; }

		public DefaultBoolean AllowColumnFiltering { get; set; }

		public bool AllowAutoFilter { get; set; }

		public bool ImmediateUpdateAutoFilter { get; set; }

		public ColumnFilterMode ColumnFilterMode { get; set; }

		public BestFitMode BestFitMode { get; set; }

		public BestFitArea BestFitArea { get; set; }

		public HorizontalAlignment HorizontalHeaderContentAlignment { get; set; }

		public Style AutoFilterRowCellStyle { get; set; }

		public Style PrintCellStyle { get; set; }

		public Style TotalSummaryContentStyle { get; set; }

		public Style ActualTotalSummaryContentStyle { get { return TotalSummaryContentStyle; } }

		public bool AllowFocus { get; set; } = true;

		public object HeaderCaption { get { return Header ?? FieldName; } }

		public double ActualHeaderWidth { get { return ActualWidth; } }

		internal DataControlBase OwnerControl { get; set; }

		private static void OnLayoutChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			BaseColumn column = (BaseColumn)d;
			if (column.OwnerControl != null)
				column.OwnerControl.OnColumnsChanged();
		}
	}

	public class ColumnBase : BaseColumn
	{
	}

	public class GridColumn : ColumnBase
	{
	}

	public class TreeListColumn : GridColumn
	{
	}

	/// <summary>A band over several columns.</summary>
	public class GridControlBand : FrameworkContentElement
	{
		public GridControlBand()
		{
			Columns = new ObservableCollection<GridColumn>();
		}

		public ObservableCollection<GridColumn> Columns { get; }

		public object Header { get; set; }

		public FixedStyle Fixed { get; set; }

		public HorizontalAlignment HorizontalHeaderContentAlignment { get; set; }
	}

	public class GridSummaryItemCollection : ObservableCollection<GridSummaryItem>
	{
		/// <summary>
		/// Both methods have empty bodies, so summary changes are not held back until EndUpdate as
		/// they are in DevExpress.
		/// </summary>
		public void BeginUpdate()
		{
		}

		public void EndUpdate()
		{
		}
	}

	/// <summary>A total summary: which field, how it is summed, and the value last computed.</summary>
	public class GridSummaryItem : DependencyObject
	{
		public static readonly DependencyProperty FieldNameProperty = Dp.Register<GridSummaryItem, string>("FieldName");
		public static readonly DependencyProperty SummaryTypeProperty = Dp.Register<GridSummaryItem, SummaryItemType>("SummaryType");
		public static readonly DependencyProperty DisplayFormatProperty = Dp.Register<GridSummaryItem, string>("DisplayFormat");
		public static readonly DependencyProperty ShowInColumnProperty = Dp.Register<GridSummaryItem, string>("ShowInColumn");
		public static readonly DependencyProperty VisibleProperty = Dp.Register<GridSummaryItem, bool>("Visible", true);

		public string FieldName { get { return (string)GetValue(FieldNameProperty); } set { SetValue(FieldNameProperty, value); } }

		public SummaryItemType SummaryType { get { return (SummaryItemType)GetValue(SummaryTypeProperty); } set { SetValue(SummaryTypeProperty, value); } }

		public string DisplayFormat { get { return (string)GetValue(DisplayFormatProperty); } set { SetValue(DisplayFormatProperty, value); } }

		public string ShowInColumn { get { return (string)GetValue(ShowInColumnProperty); } set { SetValue(ShowInColumnProperty, value); } }

		public bool Visible { get { return (bool)GetValue(VisibleProperty); } set { SetValue(VisibleProperty, value); } }

		public object Tag { get; set; }

		public object Value { get; internal set; }
	}

	public class GridSortInfo
	{
		public GridSortInfo()
		{
		}

		public GridSortInfo(string fieldName, ListSortDirection sortOrder)
		{
			FieldName = fieldName;
			SortOrder = sortOrder;
		}

		public string FieldName { get; set; }

		public ListSortDirection SortOrder { get; set; }
	}

	public class GridSortInfoCollection : ObservableCollection<GridSortInfo>
	{
		public int GroupCount { get; internal set; }
	}

	public class GridColumnSortData
	{
		public int SortCount { get; internal set; }
	}

	public class RowData : DependencyObject
	{
		public static readonly DependencyProperty RowProperty = Dp.Register<RowData, object>("Row");
		public static readonly DependencyProperty SelectionStateProperty = Dp.Register<RowData, SelectionState>("SelectionState");

		public object Row { get { return GetValue(RowProperty); } set { SetValue(RowProperty, value); } }

		public SelectionState SelectionState { get { return (SelectionState)GetValue(SelectionStateProperty); } set { SetValue(SelectionStateProperty, value); } }

		public int RowHandle { get; set; }
	}

	public class GridColumnData : DependencyObject
	{
		public static readonly DependencyProperty ValueProperty = Dp.Register<GridColumnData, object>("Value");

		public object Value { get { return GetValue(ValueProperty); } set { SetValue(ValueProperty, value); } }

		public GridColumn Column { get; set; }
	}

	public class EditGridCellData : GridColumnData
	{
		public RowData RowData { get; set; }
	}

	public class CellEditorBase : ContentControl
	{
		public GridColumn Column { get; set; }
	}

	public class CellEditor : CellEditorBase
	{
	}

	public class DataPresenter : ContentControl
	{
	}

	public class DataContentPresenter : ContentPresenter
	{
	}

	public class CellContentPresenter : ContentPresenter
	{
	}

	public class GridRow : ContentControl
	{
	}

	public class IndicatorColumnHeader : Button
	{
	}

	public class DataControlPopupMenu : DevExpress.Xpf.Bars.PopupMenu
	{
	}

	public class DefaultColumnMenuItemNamesBase
	{
		public const string ColumnChooser = "ItemColumnChooser";
		public const string SortAscending = "ItemSortAscending";
		public const string SortDescending = "ItemSortDescending";
		public const string ClearSorting = "ItemClearSorting";
		public const string BestFit = "ItemBestFit";
		public const string FixedStyle = "ItemFixedStyle";
	}

	public class DefaultColumnMenuItemNames : DefaultColumnMenuItemNamesBase
	{
		public const string GroupColumn = "ItemGroupColumn";
		public const string GroupBox = "ItemGroupBox";
	}

	public class DefaultSummaryMenuItemNames
	{
		public const string Sum = "ItemSum";
		public const string Min = "ItemMin";
		public const string Max = "ItemMax";
		public const string Count = "ItemCount";
		public const string Average = "ItemAverage";
		public const string Customize = "ItemCustomize";
	}
}

namespace DevExpress.Xpf.Grid.Themes
{
	public enum GridRowThemeKeys
	{
		Default,
		RowControlContainerTemplate,
		RowTemplate
	}
}

namespace DevExpress.Xpf.Grid
{
	/// <summary>Names a row theme resource by its key.</summary>
	public class GridRowThemeKeyExtension : MarkupExtension
	{
		public DevExpress.Xpf.Grid.Themes.GridRowThemeKeys ResourceKey { get; set; }

		public override object ProvideValue(IServiceProvider serviceProvider)
		{
			return this;
		}

		public override bool Equals(object obj)
		{
			GridRowThemeKeyExtension other = obj as GridRowThemeKeyExtension;
			return other != null && other.ResourceKey == ResourceKey;
		}

		public override int GetHashCode()
		{
			return ResourceKey.GetHashCode();
		}
	}
}
