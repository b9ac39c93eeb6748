/*
 * Extends the DevExpress grid with the shared behaviour of the client's lists: a row-selecting
 * scrollable table view, custom sorting and display text, custom total summaries, column
 * hide/restore menus, layout save/restore, and drag-and-drop through IDragDropView. Outside design
 * mode the constructor pulls services from the service locator, and Loaded subscribes to
 * general-option changes, hooks per-column notifiers that raise ColumnManipulationEvent, inserts
 * the row-count summary item and captures a default layout; Unloaded undoes the subscriptions. The
 * CustomSummary handler keeps its running totals in instance fields that every summary item
 * shares, resetting them at Start and reading them at Finalize. The ShowTotalForSelectedItems,
 * ShowAverageSummary and InPagedMode switches rewrite the visibility or type of the TotalSummary
 * items and recolour the summary text. Drag-and-drop decisions are delegated to a DataContext that
 * implements IDropViewModel.
 */
using DevExpress.Data;
using DevExpress.Mvvm.UI;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Core.Native;
using DevExpress.Xpf.Core.Serialization;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Printing;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Persistence;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.Common.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Base.Temporal;
using Fenrario.Base.TimeZone;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using fenrario = Fenrario.Base.Temporal;
using DayOfWeekFlags = Fenrario.Apex.Client.Common.Core.Models.DayOfWeekFlags;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    public class BaseGridControl : GridControl, IDragDropView
    {
        #region Fields

        /// <summary>
        /// Marks summary items that appear only while ShowTotalForSelectedItems is on;
        /// UpdateTotalForSelectedItems and BaseGridControl_CustomSummary match it by string
        /// equality on the item's Tag.
        /// </summary>
        protected const string TotalForSelectedItemsTag = "TotalForSelectedItemsTag";

        /// <summary>
        /// CanDrag and CanDrop both return false when this is false, which switches off dragging
        /// from and dropping onto the grid.
        /// </summary>
        public static readonly DependencyProperty AllowDragDropProperty = DependencyProperty.Register("AllowDragDrop", typeof (bool), typeof (BaseGridControl), new UIPropertyMetadata(true));

        /// <summary>
        /// Reported as ObjectDroppedOn when a drop lands on an empty grid or on a part of the grid
        /// that is not a row; when it is null the drop target is left null.
        /// </summary>
        public static readonly DependencyProperty EmptyGridDropObjectProperty = DependencyProperty.Register("EmptyGridDropObject", typeof (object), typeof (BaseGridControl), new UIPropertyMetadata(null));

        /// <summary>
        /// Changing this calls UpdateTotalForSelectedItems, because paged mode hides the Sum,
        /// Average and untagged Custom summary items unless totals for selected items are shown.
        /// </summary>
        public static readonly DependencyProperty InPagedModeProperty = DependencyProperty.Register("InPagedMode", typeof (bool), typeof (BaseGridControl), new UIPropertyMetadata(false, InPagedProperty_Changed));

        /// <summary>
        /// Turning this on records the current vertical scroll offset; turning it off scrolls back
        /// to that offset (see ScrollLockProperty_Changed).
        /// </summary>
        public static readonly DependencyProperty ScrollLockProperty = DependencyProperty.Register("ScrollLock", typeof (bool), typeof (BaseGridControl), new UIPropertyMetadata(false, ScrollLockProperty_Changed));

        private readonly IUnityContainer _container;

        private readonly IEventAggregator _eventAggregator;

        private readonly ICustomLogger _customLogger;

        /// <summary>
        /// Watches the view's VisibleColumns so the row-count summary can be moved to the first
        /// visible column. It is created on Loaded and released on Unloaded.
        /// </summary>
        private PropertyChangeNotifier _visibleColumnsChangedNotifier;

        /// <summary>
        /// Vertical offset recorded when ScrollLock is switched on. It is kept when no scroll info
        /// is found, so the next unlock restores the last offset that was recorded.
        /// </summary>
        private double _scrollLockOffset;

        /// <summary>
        /// Scale factor last applied by UpdateGridUsingGeneralOptions. It starts at zero and the
        /// constructor does not set it, so the first Loaded reapplies the settings unless the
        /// stored factor is within 0.001 of zero.
        /// </summary>
        private double _currentGridScaleFactor;

        /// <summary>
        /// Running TimeSpan total for the summary item being calculated. Null means no value was
        /// seen in this pass, and Finalize then reports a null total.
        /// </summary>
        private TimeSpan? _timeSpanSummaryTotal;

        /// <summary>
        /// Rounded TimeSpan values collected during the current pass; Finalize averages them when
        /// ShowAverageSummary is on.
        /// </summary>
        private List<TimeSpan> _timeSpanAverageSummary;

        /// <summary>
        /// Running numeric total, shared by the selected-items items and the entity-typed items.
        /// Every Start sets it back to null, so the initial zero matters only before the first
        /// pass.
        /// </summary>
        private double? _doubleSummaryTotal = 0;

        /// <summary>
        /// Numeric values collected for the average. Entity-typed values are added before precision
        /// rounding, so the average uses raw numbers while the total uses rounded ones.
        /// </summary>
        private List<double> _doubleAverageSummary;

        /// <summary>
        /// Tag of the custom row-count summary item that SetupTotalItemsInSummary keeps at index 0
        /// of TotalSummary.
        /// </summary>
        private const string _summaryItemCountTag = "_summary_item_count_tag";

        /// <summary>
        /// Backing value for ShowTotalSummary; OnShowGridMenu offers the selected-items and average
        /// check items only while it is true.
        /// </summary>
        private bool _showTotalSummary;

        private bool _showTotalForSelectedItems;

        private bool _showAverageSummary;

        /// <summary>
        /// Layout XML that the reset-column-positions menu restores. Loaded and
        /// RestoreLayoutFromXML fill it only while it is empty, whereas SaveCurrentLayoutAsDefault
        /// overwrites it.
        /// </summary>
        private string _defaultXMLLayout;

        /// <summary>
        /// Property notifiers per column. A column that is already a key is not hooked again, which
        /// stops repeated Loaded events from subscribing twice; entries go away when a column is
        /// removed or the grid unloads.
        /// </summary>
        private Dictionary<GridColumn, List<PropertyChangeNotifier>> _columnManipulationNotifiers = new Dictionary<GridColumn, List<PropertyChangeNotifier>>();

        #endregion

        #region Constructors

        /// <summary>
        /// Builds the view and wires the handlers. Services are resolved only outside the designer,
        /// so _container and _eventAggregator stay null at design time, and every later use of them
        /// is guarded by the same design-mode check.
        /// </summary>
        public BaseGridControl()
        {
            // Live data shaping lets the grid re-sort and re-summarise when a bound item's
            // property changes, not only when the collection changes.
            AllowLiveDataShaping = true;

            SelectionMode = MultiSelectMode.Row;

            // The view type matters: CanDrop casts View to ScrollableGridView to drive
            // auto-scrolling while dragging. Grouping, column filtering and the search panel are
            // turned off, and horizontal virtualization is on for wide grids.
            ScrollableGridView scrollableView = new ScrollableGridView()
            {
                NavigationStyle = GridViewNavigationStyle.Row,
                IsGroupPanelMenuEnabled = false,
                AllowGrouping = false,
                ShowGroupPanel = false,
                AllowFixedColumnMenu = true,
                AllowColumnFiltering = false,
                PrintAutoWidth = false,
                AllowHorizontalScrollingVirtualization = true,
                IsTotalSummaryMenuEnabled = true,
                ShowHorizontalLines = false,
                AllowScrollHeaders = true,
                ShowSearchPanelMode = ShowSearchPanelMode.Never,
                UseLightweightTemplates = UseLightweightTemplates.None
            };

            // Style lookups from this dictionary are skipped in the designer; only the runtime
            // path assigns row and print styles.
            ControlsResourceDictionary resourceDictionary = new ControlsResourceDictionary();

            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                scrollableView.RowStyle = resourceDictionary["GridControlRowStyle"] as Style;
                scrollableView.PrintColumnHeaderStyle = resourceDictionary["CustomPrintColumnHeaderStyle"] as Style;
                scrollableView.PrintTotalSummaryStyle = resourceDictionary["CustomPrintTotalSummaryStyle"] as Style;
                scrollableView.PrintFixedTotalSummaryStyle = resourceDictionary["CustomPrintFixedTotalSummaryStyle"] as Style;
            }

            // Summaries are recomputed on selection change only when they depend on the selection
            // (see scrollableView_SelectionChanged).
            SelectionChanged += new GridSelectionChangedEventHandler(scrollableView_SelectionChanged);

            // View must be assigned before InitializeColumnContextMenu and the ShowGridMenu
            // subscription, because both work on View.
            View = scrollableView;

            InitializeColumnContextMenu();
            View.ShowGridMenu += new GridMenuEventHandler(View_ShowGridMenu);

            CustomColumnSort += new CustomColumnSortEventHandler(BaseGridControl_CustomColumnSort);
            AllowDragDrop = true;

            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // The initial scale comes from GeneralOptionsSettings.GridScaleFactor and is
                // applied uniformly on both axes through LayoutTransform, so rows, headers and
                // summaries all scale together.
                _container = ServiceLocator.Current.GetInstance<IUnityContainer>();
                _eventAggregator = _container.Resolve<IEventAggregator>();
                _customLogger = _container.Resolve<ICustomLogger>();
                _customLogger.SetLoggerName(GetType());
                GeneralOptionsSettings generalOptionsSettings = ServiceLocator.Current.GetInstance<CorePersistableSettings>().GeneralOptionsSettings;
                LayoutTransform = new ScaleTransform(generalOptionsSettings.GridScaleFactor, generalOptionsSettings.GridScaleFactor);
            }
            else
            {
                // A plain logger is created in the designer so the LogDebug and LogError calls
                // below work without a container.
                _customLogger = new CustomLogger();
            }

            // Loaded and Unloaded may each fire more than once over the control's life, so the
            // handlers subscribe and unsubscribe symmetrically and guard against duplicates.
            Loaded += new RoutedEventHandler(BaseGridControl_Loaded);
            Unloaded += new RoutedEventHandler(BaseGridControl_Unloaded);

            CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(BaseGridControl_CustomColumnDisplayText);
            CustomSummary += new CustomSummaryEventHandler(BaseGridControl_CustomSummary);
            PreviewKeyDown += new KeyEventHandler(BaseGridControl_PreviewKeyDown);

            // The accumulator lists are created once and cleared at each summary Start, never
            // replaced.
            _timeSpanAverageSummary = new List<TimeSpan>();
            _doubleAverageSummary = new List<double>();

            _customLogger.LogDebug("Constructed");
        }

        #endregion

        #region Properties

        public bool AllowDragDrop { get { return (bool)GetValue(AllowDragDropProperty); } set { SetValue(AllowDragDropProperty, value); } }

        public object EmptyGridDropObject { get { return GetValue(EmptyGridDropObjectProperty); } set { SetValue(EmptyGridDropObjectProperty, value); } }

        public bool InPagedMode { get { return (bool)GetValue(InPagedModeProperty); } set { SetValue(InPagedModeProperty, value); } }

        public bool ScrollLock { get { return (bool)GetValue(ScrollLockProperty); } set { SetValue(ScrollLockProperty, value); } }

        /// <summary>
        /// Element type of the bound items. GetDragItem uses it as the generic argument of
        /// GenericGetDragItem, and CanDrag refuses to start a drag while it is null.
        /// </summary>
        public Type ItemsSourceType { get; set; }

        /// <summary>
        /// True only after RestoreLayoutFromXML restored a layout without throwing; every call
        /// resets it first, including calls with an empty layout.
        /// </summary>
        public bool HasSavedLayout { get; private set; }

        /// <summary>
        /// Null when the view is not a TableView. The ShowTotalSummary setter and the menu and
        /// scroll-lock code dereference it directly, so they require a TableView.
        /// </summary>
        public TableView TableView
        {
            get
            {
                return View as TableView;
            }
        }

        /// <summary>
        /// The getter returns the stored field, so a change made directly on
        /// TableView.ShowTotalSummary is not reflected here.
        /// </summary>
        public bool ShowTotalSummary
        {
            get
            {
                return _showTotalSummary;
            }
            set
            {
                _showTotalSummary = value;
                TableView.ShowTotalSummary = value;
            }
        }

        /// <summary>
        /// Raised for columns hooked on Loaded or added later, when their width, visibility,
        /// visible index, sorting or fixed state changes; HandleColumnManipulation picks the
        /// ColumnManipulationType.
        /// </summary>
        public event EventHandler<ColumnManipulationEventArgs> ColumnManipulationEvent;

        /// <summary>
        /// Only a real change recomputes the summaries. The selected-items menu check item is bound
        /// two-way to this property, so clicking it runs this setter.
        /// </summary>
        public bool ShowTotalForSelectedItems
        {
            get
            {
                return _showTotalForSelectedItems;
            }
            set
            {
                if(_showTotalForSelectedItems != value)
                {
                    _showTotalForSelectedItems = value;

                    UpdateTotalForSelectedItems();
                }
            }
        }

        /// <summary>
        /// Each real change flips every Sum item to Average and back in UpdateAverageSummary, so
        /// the equality guard keeps the flips in step with the value.
        /// </summary>
        public bool ShowAverageSummary
        {
            get
            {
                return _showAverageSummary;
            }
            set
            {
                if(_showAverageSummary != value)
                {
                    _showAverageSummary = value;

                    UpdateAverageSummary();
                }
            }
        }

        public bool IsExporting { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Scrolls only when the row is outside the viewport. The row's visible index is used as
        /// the vertical offset, the same row-based unit that IsRowScrolledInView reads.
        /// </summary>
        public void ScrollToRow(int rowHandle)
        {
            if(!IsRowScrolledInView(rowHandle))
            {
                var scrollInfo = GetScrollInfo();

                if(scrollInfo != null)
                {
                    scrollInfo.SetVerticalOffset(GetRowVisibleIndexByHandle(rowHandle));
                }
            }
        }

        /// <summary>
        /// Returns true when no scroll info can be found, so callers treat an unrealised grid as
        /// showing everything.
        /// </summary>
        public bool IsRowScrolledInView(int rowHandle)
        {
            var scrollInfo = GetScrollInfo();

            if(scrollInfo != null)
            {
                // The test works on row handle numbers: with offset 10 mapping to handle 10 and a
                // viewport height of 20, handles 10 through 30 inclusive count as in view.
                int topRowHandle = GetRowHandleByVisibleIndex((int)scrollInfo.VerticalOffset);
                int bottomRowHandle = (int)(scrollInfo.ViewportHeight + topRowHandle);

                return rowHandle >= topRowHandle && rowHandle <= bottomRowHandle;
            }

            return true;
        }

        /// <summary>
        /// Serialises the layout to a string, with AllowProperty filters attached for the call
        /// only. Columns keep just width, order, visibility, sort and fixed settings; the grid
        /// drops its filter string and summary source.
        /// </summary>
        public string GetLayoutXML()
        {
            string xmlString = string.Empty;

            AllowPropertyEventHandler handler = new AllowPropertyEventHandler(grid_AllowProperty);
            AddHandler(DXSerializer.AllowPropertyEvent, handler);

            AllowPropertyEventHandler colHandler = new AllowPropertyEventHandler(column_AllowProperty);

            foreach(GridColumn col in Columns)
            {
                col.AddHandler(DXSerializer.AllowPropertyEvent, colHandler);
            }

            // The reader wraps the same stream, so after SaveLayoutToStream the position must be
            // moved back to the start before ReadToEnd can see what was written.
            using(MemoryStream stream = new MemoryStream())
            {
                using(var reader = new StreamReader(stream))
                {
                    SaveLayoutToStream(stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    xmlString = reader.ReadToEnd();
                }
            }

            // The filters are detached again so that layout saves made elsewhere are not narrowed
            // by them.
            foreach(GridColumn col in Columns)
            {
                col.RemoveHandler(DXSerializer.AllowPropertyEvent, colHandler);
            }

            RemoveHandler(DXSerializer.AllowPropertyEvent, handler);

            return xmlString;
        }

        /// <summary>
        /// Restores a layout produced by GetLayoutXML and keeps the current total summary items,
        /// whether the restore succeeds or not.
        /// </summary>
        public void RestoreLayoutFromXML(string layout, bool saveAsDefault = true)
        {
            HasSavedLayout = false;

            // A null or empty layout restores nothing, leaves HasSavedLayout false and does not
            // capture a default.
            if(string.IsNullOrEmpty(layout))
            {
                return;
            }

            // The first restore with saveAsDefault captures the pre-restore layout, so the
            // reset-column-positions menu later returns to the layout the grid had before any
            // saved layout was applied.
            if(saveAsDefault && string.IsNullOrEmpty(_defaultXMLLayout))
            {
                this.SaveCurrentLayoutAsDefault();
            }

            // The summary items are copied out because restoring a layout can change TotalSummary;
            // they are put back below in their original order.
            GridSummaryItem[] summaryItems = new GridSummaryItem[TotalSummary.Count];
            TotalSummary.CopyTo(summaryItems, 0);

            try
            {
                using(MemoryStream reader = new MemoryStream())
                {
                    using(StreamWriter writer = new StreamWriter(reader))
                    {
                        // The writer must be flushed before rewinding, or the layout bytes may
                        // still sit in the writer's buffer when RestoreLayoutFromStream reads.
                        writer.Write(layout);
                        writer.Flush();
                        reader.Seek(0, SeekOrigin.Begin);

                        RestoreLayoutFromStream(reader);
                    }
                }

                HasSavedLayout = true;
            }
            catch(Exception e)
            {
                // A corrupt or incompatible layout is logged and swallowed. HasSavedLayout stays
                // false, and the summary items are still restored below.
                _customLogger.LogError("An exception occurred while restoring layout from stream.", e, false);
            }

            TotalSummary.Clear();

            foreach(var summaryItem in summaryItems)
            {
                TotalSummary.Add(summaryItem);
            }
        }

        /// <summary>
        /// Unlike the callers in Loaded and RestoreLayoutFromXML, this overwrites any default that
        /// was captured earlier.
        /// </summary>
        public void SaveCurrentLayoutAsDefault()
        {
            this._defaultXMLLayout = this.GetLayoutXML();
        }

        /// <summary>
        /// Matches on the column's Name and hides only the first match; an unknown name does
        /// nothing.
        /// </summary>
        public void HideColumnByName(string name)
        {
            var colToHide = Columns.FirstOrDefault(c => c.Name == name);

            if(colToHide != null)
            {
                colToHide.Visible = false;
            }
        }

        /// <summary>
        /// Static so that other grids can reuse it. When considerForNumericSort is set and both
        /// values parse as invariant-culture doubles, they are compared as numbers; after that the
        /// null and type-mismatch rules apply, and finally IComparable.
        /// </summary>
        public static void PerformCustomColumnSort(CustomColumnSortEventArgs eventArgs, bool considerForNumericSort)
        {
            var value1 = eventArgs.Value1;
            var value2 = eventArgs.Value2;

            if(considerForNumericSort)
            {
                object numericValue1;
                object numericValue2;
                if(IsNumeric(value1, out numericValue1) && IsNumeric(value2, out numericValue2))
                {
                    // The tolerance is relative to the first value: for 100 it is 1e-9, so 100
                    // against 100.5 compares numerically, while values closer than that count as
                    // equal. A first value of 0 gives a tolerance of 0.
                    var tolerance = Math.Abs((double)numericValue1 * 1e-11);

                    if(Math.Abs((double)numericValue1 - (double)numericValue2) > tolerance)
                    {
                        // The parsed doubles replace the originals, so both sides now have the
                        // same type and reach the IComparable comparison below.
                        value1 = numericValue1;
                        value2 = numericValue2;
                    }
                    else
                    {
                        // Numerically equal strings are ordered by length: "5" and "5.0" both
                        // parse to 5, and "5" sorts first because it is shorter. Equal lengths
                        // fall through to an ordinary string comparison.
                        if(value1 is string && value2 is string)
                        {
                            string strValue1 = (string)value1;
                            string strValue2 = (string)value2;

                            if(strValue1.Length > strValue2.Length)
                            {
                                eventArgs.Result = 1;
                                eventArgs.Handled = true;
                                return;
                            }

                            if(strValue1.Length < strValue2.Length)
                            {
                                eventArgs.Result = -1;
                                eventArgs.Handled = true;
                                return;
                            }
                        }
                    }
                }
            }
            // Ordering for null or mismatched types, traced case by case: null sorts before a
            // string, a string sorts before a value of another type, two nulls are equal, and two
            // mismatched non-string types compare as equal (0).
            if(value1 == null || value2 == null || value1.GetType() != value2.GetType())
            {
                int result = 0;
                if(value1 != null)
                {
                    if((value2 is string) || (value2 == null))
                    {
                        result = 1;
                    }
                }
                if((value1 is string) || (value1 == null))
                {
                    if(value2 != null)
                    {
                        result = -1;
                    }
                }
                eventArgs.Result = result;
                eventArgs.Handled = true;
                return;
            }

            // A type that is not IComparable leaves Handled false, so the grid's own comparison
            // decides.
            if(!(value1 is IComparable))
            {
                return;
            }

            if(!(value2 is IComparable))
            {
                return;
            }

            IComparable comparable1 = (IComparable)value1;
            IComparable comparable2 = (IComparable)value2;

            eventArgs.Result = comparable1.CompareTo(comparable2);
            eventArgs.Handled = true;
        }

        /// <summary>
        /// Both values must be non-null boxed values of the flags enum from Fenrario.Base.Temporal;
        /// DayOfWeekFlagsComparer then decides the order.
        /// </summary>
        public static void PerformDayOfWeekFlagsSort(CustomColumnSortEventArgs e)
        {
            fenrario.DayOfWeekFlagsComparer comparer = new fenrario.DayOfWeekFlagsComparer();

            fenrario.DayOfWeekFlags flags1 = (fenrario.DayOfWeekFlags)e.Value1;
            fenrario.DayOfWeekFlags flags2 = (fenrario.DayOfWeekFlags)e.Value2;

            e.Result = comparer.Compare(flags1, flags2);
            e.Handled = true;
        }

        #endregion

        #region Protected Virtual Methods

        /// <summary>
        /// Overridable switch; when true, Loaded captures the current layout as the reset default
        /// if none exists yet.
        /// </summary>
        protected virtual bool SaveCurrentLayoutOnGridLoaded
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Called through reflection by GetDragItem with ItemsSourceType as T. Each selected item
        /// is cast to T by the foreach, so a selected item of another type throws
        /// InvalidCastException.
        /// </summary>
        protected DropObject GenericGetDragItem<T>(Point dragPoint)
        {
            if(TableView == null)
            {
                return null;
            }

            List<T> selectedItems = new List<T>();

            foreach(T item in SelectedItems)
            {
                selectedItems.Add(item);
            }

            return new DropObject() { DropData = selectedItems };
        }

        /// <summary>
        /// The button's DataContext holds the name of the column the menu was opened on, and its
        /// Tag holds the hidden column's name (both set in OnShowGridMenu). The hidden column is
        /// shown beside that anchor column and takes its fixed state.
        /// </summary>
        protected virtual void OnRestoreMenuItem(BarButtonItem menuItem)
        {
            string restoreColumnName = menuItem.DataContext as string;

            try
            {
                GridColumn restoreColumn = Columns.GetColumnByName(restoreColumnName);
                GridColumn column = Columns.GetColumnByName(menuItem.Tag as string);

                if(column != null)
                {
                    column.Visible = true;

                    // Example with the anchor at visible index 3: a hidden column whose index is 1
                    // takes index 3, while one whose index is 5 takes 4, so it lands just next to
                    // the anchor either way.
                    if(column.VisibleIndex < restoreColumn.VisibleIndex)
                    {
                        column.VisibleIndex = restoreColumn.VisibleIndex;
                    }
                    else
                    {
                        column.VisibleIndex = restoreColumn.VisibleIndex + 1;
                    }

                    column.Fixed = restoreColumn.Fixed;
                }
            }
            catch(Exception ex)
            {
                // Any failure, such as a name that no longer resolves, is logged and swallowed so
                // the menu click cannot crash the view.
                _customLogger.LogError("Unable to restore column. Exception thrown. ", ex, false);
            }
        }

        /// <summary>
        /// The Tag holds the GridColumn itself, set when the menu was built; failures are logged
        /// and swallowed.
        /// </summary>
        protected virtual void OnHideMenuItem(BarButtonItem menuItem)
        {
            try
            {
                (menuItem.Tag as GridColumn).Visible = false;
            }
            catch(Exception ex)
            {
                _customLogger.LogError("Unable to hide column. Exception thrown. ", ex, false);
            }
        }

        /// <summary>
        /// Column header menus get Hide, a Restore submenu of hidden columns sorted by header, and
        /// Reset Column Positions. The total summary menu loses the built-in summary entries and,
        /// while ShowTotalSummary is on, gains the selected-items and average check items.
        /// </summary>
        protected virtual void OnShowGridMenu(object sender, GridMenuEventArgs e)
        {
            if(e.MenuType == GridMenuType.Column)
            {
                BarButtonItem hideColumn = new BarButtonItem();

                hideColumn.Name = "hideColumn";
                hideColumn.Content = string.Format(Controls.Resources.BaseGridControl.HideColumnFormat, e.MenuInfo.Column.Header);
                hideColumn.Tag = e.MenuInfo.Column;
                hideColumn.ItemClick += HideColumnMenuItem_ItemClick;
                // Hide is disabled when only one column is visible, so this menu can never leave
                // the grid with no visible columns.
                hideColumn.IsEnabled = TableView.VisibleColumns.Count > 1;

                e.Customizations.Add(hideColumn);

                BarSubItem restoreColumns = new BarSubItem();

                restoreColumns.Name = "restoreColumns";
                restoreColumns.Content = Controls.Resources.BaseGridControl.RestoreColumnsCaption;

                List<GridColumn> hiddenColumns = new List<GridColumn>();

                foreach(GridColumn column in base.Columns)
                {
                    if(!column.Visible)
                    {
                        hiddenColumns.Add(column);
                    }
                }

                foreach(GridColumn hiddenColumn in hiddenColumns.OrderBy(c => c.Header))
                {
                    BarButtonItem restoreButton = new BarButtonItem();

                    // The button name combines the hidden and anchor column names. DataContext
                    // (anchor) and Tag (hidden column) are what OnRestoreMenuItem reads back.
                    restoreButton.Name = hiddenColumn.Name + e.MenuInfo.Column.Name;
                    restoreButton.Content = hiddenColumn.Header;
                    restoreButton.DataContext = e.MenuInfo.Column.Name.ToString();
                    restoreButton.Tag = hiddenColumn.Name;

                    restoreButton.ItemClick += RestoreColumnMenuItem_ItemClick;

                    restoreColumns.ItemLinks.Add(restoreButton);
                }

                // An empty Restore submenu is shown disabled rather than removed.
                if(restoreColumns.ItemLinks.Count <= 0)
                {
                    restoreColumns.IsEnabled = false;
                }

                e.Customizations.Add(restoreColumns);

                BarButtonItem restorePosition = new BarButtonItem();

                restorePosition.Name = "resetColumnPositions";
                restorePosition.Content = Controls.Resources.BaseGridControl.ResetColumnPositionsCaption;

                restorePosition.ItemClick += ResetColumnPositionMenuItem_ItemClick;

                e.Customizations.Add(restorePosition);
            }
            else if(e.MenuType == GridMenuType.TotalSummary)
            {
                // The built-in Average, Count, Customize, Max, Min and Sum entries are removed,
                // leaving only the custom summary options below.
                var removeSummaryBarItems = GetRemoveSummaryBarItemList();
                foreach(var summaryBarItem in removeSummaryBarItems)
                {
                    e.Customizations.Add(summaryBarItem);
                }

                if(ShowTotalSummary)
                {
                    e.Customizations.Add(this.GetShowTotalForSelectedItemsMenuItem());
                    e.Customizations.Add(this.GetShowAverageSummaryMenuItem());
                }
            }

        }

        /// <summary>
        /// Restores the captured default under a wait indicator. If no default has been captured,
        /// RestoreLayoutFromXML returns at once and nothing changes.
        /// </summary>
        protected virtual void OnResetColumnPositionsMenuItem(BarButtonItem menuItem)
        {
            using(new ApplicationWaitService())
            {
                this.RestoreLayoutFromXML(this._defaultXMLLayout);
            }
        }

        /// <summary>
        /// Counts data rows among the visible rows, including the data rows inside collapsed
        /// groups; derived grids can override it to count differently.
        /// </summary>
        protected virtual object GetSummaryItemCount()
        {
            var visibleRowsHandles = GetVisibleDataRowHandles();

            return visibleRowsHandles.Count;
        }

        /// <summary>
        /// The check item is bound two-way to this grid's ShowTotalForSelectedItems, so toggling it
        /// runs the property setter and the summary refresh.
        /// </summary>
        protected BarCheckItem GetShowTotalForSelectedItemsMenuItem()
        {
            BarCheckItem barCheckItem = new BarCheckItem();
            barCheckItem.Name = "TotalForSelectedItemsMenuItem";
            barCheckItem.Content = Controls.Resources.BaseGridControl.DisplayTotalForSelectedItemsCaption;
            barCheckItem.ToolTip = Controls.Resources.BaseGridControl.DisplayTotalForSelectedItemsTooltip;

            barCheckItem.IsChecked = ShowTotalForSelectedItems;

            Binding selectedItemsBinding = new Binding()
            {
                Path = new PropertyPath("ShowTotalForSelectedItems"),
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                Source = this
            };

            barCheckItem.SetBinding(BarCheckItem.IsCheckedProperty, selectedItemsBinding);

            return barCheckItem;
        }

        /// <summary>
        /// The same two-way pattern as the selected-items item, bound to ShowAverageSummary.
        /// </summary>
        protected BarCheckItem GetShowAverageSummaryMenuItem()
        {
            BarCheckItem barCheckItem = new BarCheckItem();
            barCheckItem.Name = "AverageSummaryMenuItem";
            barCheckItem.Content = Controls.Resources.BaseGridControl.DisplayAverageCaption;
            barCheckItem.ToolTip = Controls.Resources.BaseGridControl.DisplayAverageTooltip;

            barCheckItem.IsChecked = ShowAverageSummary;

            Binding selectedItemsBinding = new Binding()
            {
                Path = new PropertyPath("ShowAverageSummary"),
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                Source = this
            };

            barCheckItem.SetBinding(BarCheckItem.IsCheckedProperty, selectedItemsBinding);

            return barCheckItem;
        }

        protected List<RemoveBarItemAndLinkAction> GetRemoveSummaryBarItemList()
        {
            List<RemoveBarItemAndLinkAction> barItemsToRemove = new List<RemoveBarItemAndLinkAction>();
            barItemsToRemove.Add(new RemoveBarItemAndLinkAction() { ItemName = DefaultSummaryMenuItemNames.Average });
            barItemsToRemove.Add(new RemoveBarItemAndLinkAction() { ItemName = DefaultSummaryMenuItemNames.Count });
            barItemsToRemove.Add(new RemoveBarItemAndLinkAction() { ItemName = DefaultSummaryMenuItemNames.Customize });
            barItemsToRemove.Add(new RemoveBarItemAndLinkAction() { ItemName = DefaultSummaryMenuItemNames.Max });
            barItemsToRemove.Add(new RemoveBarItemAndLinkAction() { ItemName = DefaultSummaryMenuItemNames.Min });
            barItemsToRemove.Add(new RemoveBarItemAndLinkAction() { ItemName = DefaultSummaryMenuItemNames.Sum });

            return barItemsToRemove;
        }

        /// <summary>
        /// Picks the field path from the related type's display setting: a descriptor named
        /// Customer with DescriptionOnly gets "Customer.Description", with IdentifierOnly
        /// "Customer.Identifier", and otherwise plain "Customer". The cell binding is rebuilt on
        /// the same path.
        /// </summary>
        protected void AssignRelatedEntityFieldName(GridColumn col, RelatedEntityPropertyDescriptor propertyDescriptor)
        {
            var displaySetting = RelatedEntityDisplaySetting.DisplaySettingFor(propertyDescriptor.Type);

            if(displaySetting.DisplayType == RelatedEntityDisplayType.DescriptionOnly)
            {
                col.FieldName = propertyDescriptor.Name + ".Description";
            }
            else if(displaySetting.DisplayType == RelatedEntityDisplayType.IdentifierOnly)
            {
                col.FieldName = propertyDescriptor.Name + ".Identifier";
            }
            else
            {
                col.FieldName = propertyDescriptor.Name;
            }

            col.Binding = new Binding(col.FieldName);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Creates one notifier per watched property: width, visibility, visible index, the four
        /// sort properties and fixed state. Nothing is added for a column that is already tracked.
        /// </summary>
        private void AddColumnManipulationEventHandlers(GridColumn column)
        {
            if(!_columnManipulationNotifiers.ContainsKey(column))
            {
                List<PropertyChangeNotifier> notifierList = new List<PropertyChangeNotifier>();

                notifierList.Add(new PropertyChangeNotifier(column, BaseColumn.ActualWidthProperty));
                notifierList.Add(new PropertyChangeNotifier(column, BaseColumn.VisibleProperty));
                notifierList.Add(new PropertyChangeNotifier(column, BaseColumn.VisibleIndexProperty));
                notifierList.Add(new PropertyChangeNotifier(column, ColumnBase.SortIndexProperty));
                notifierList.Add(new PropertyChangeNotifier(column, ColumnBase.SortModeProperty));
                notifierList.Add(new PropertyChangeNotifier(column, ColumnBase.SortOrderProperty));
                notifierList.Add(new PropertyChangeNotifier(column, ColumnBase.IsSortedProperty));
                notifierList.Add(new PropertyChangeNotifier(column, BaseColumn.FixedProperty));

                foreach(var notifier in notifierList)
                {
                    notifier.ValueChanged += HandleColumnManipulation;
                }

                _columnManipulationNotifiers.Add(column, notifierList);
            }
        }

        /// <summary>
        /// Unsubscribes and forgets the notifiers of one column; an untracked column is ignored.
        /// </summary>
        private void RemoveColumnManipulationEventHandlers(GridColumn column)
        {
            if(_columnManipulationNotifiers.ContainsKey(column))
            {
                foreach(var notifier in _columnManipulationNotifiers[column])
                {
                    notifier.ValueChanged -= HandleColumnManipulation;
                }

                _columnManipulationNotifiers.Remove(column);
            }
        }

        /// <summary>
        /// Maps the changed property to a manipulation type; all four sort-related properties
        /// report as Sort. The sender is always one of the notifiers created in
        /// AddColumnManipulationEventHandlers.
        /// </summary>
        private void HandleColumnManipulation(object sender, EventArgs e)
        {
            PropertyChangeNotifier notifier = sender as PropertyChangeNotifier;
            DependencyProperty changedProperty = notifier.Property;
            GridColumn column = notifier.PropertySource as GridColumn;

            if(changedProperty == BaseColumn.ActualWidthProperty)
            {
                FireColumnManipulationEvent(column, ColumnManipulationType.Width);
            }
            else if(changedProperty == BaseColumn.VisibleProperty)
            {
                FireColumnManipulationEvent(column, ColumnManipulationType.IsVisible);
            }
            else if(changedProperty == ColumnBase.IsSortedProperty ||
                    changedProperty == ColumnBase.SortIndexProperty ||
                    changedProperty == ColumnBase.SortModeProperty ||
                    changedProperty == ColumnBase.SortOrderProperty)
            {
                FireColumnManipulationEvent(column, ColumnManipulationType.Sort);
            }
            else if(changedProperty == BaseColumn.VisibleIndexProperty)
            {
                FireColumnManipulationEvent(column, ColumnManipulationType.VisibleIndex);
            }
            else if(changedProperty == BaseColumn.FixedProperty)
            {
                FireColumnManipulationEvent(column, ColumnManipulationType.Fixed);
            }
        }

        /// <summary>
        /// Does nothing when no one subscribes to ColumnManipulationEvent.
        /// </summary>
        private void FireColumnManipulationEvent(GridColumn column, ColumnManipulationType type)
        {
            if(ColumnManipulationEvent != null)
            {
                ColumnManipulationEventArgs args = new ColumnManipulationEventArgs()
                {
                    Column = column,
                    Type = type,
                    GridControl = this
                };

                ColumnManipulationEvent(this, args);
            }
        }

        /// <summary>
        /// Walks the visible indexes. Data rows are taken as they are; expanded group rows are
        /// skipped because their children appear as visible rows themselves; collapsed groups
        /// contribute all their descendant data rows. Example: a collapsed group of 3 rows plus an
        /// expanded group showing 2 rows gives 5.
        /// </summary>
        private List<int> GetVisibleDataRowHandles()
        {
            List<int> handles = new List<int>();

            for(int i = 0; i < base.VisibleRowCount; i++)
            {
                int rowHandle = GetRowHandleByVisibleIndex(i);

                if(IsGroupRowHandle(rowHandle))
                {
                    if(!IsGroupRowExpanded(rowHandle))
                        handles.AddRange(GetDataRowHandlesInGroup(rowHandle));
                }
                else
                {
                    handles.Add(rowHandle);
                }
            }

            return handles;
        }

        /// <summary>
        /// Recurses through nested group rows, so a collapsed group with subgroups yields every
        /// data row below it.
        /// </summary>
        private IEnumerable<int> GetDataRowHandlesInGroup(int groupRowHandle)
        {
            List<int> handles = new List<int>();

            for(int i = 0; i < GetChildRowCount(groupRowHandle); i++)
            {
                int rowHandle = GetChildRowHandle(groupRowHandle, i);

                if(IsGroupRowHandle(rowHandle))
                {
                    handles.AddRange(GetDataRowHandlesInGroup(rowHandle));
                }
                else
                {
                    handles.Add(rowHandle);
                }
            }

            return handles;
        }

        /// <summary>
        /// Searches the visual tree for the first DataPresenter and returns it as IScrollInfo; the
        /// result is null before the grid's template has produced one.
        /// </summary>
        private IScrollInfo GetScrollInfo()
        {
            VisualTreeEnumerator enumerator = new VisualTreeEnumerator(this);

            while(enumerator.MoveNext())
            {
                if(enumerator.Current is DataPresenter)
                {
                    return enumerator.Current as IScrollInfo;
                }
            }

            return null;
        }

        /// <summary>
        /// Whitelist for columns: only these properties reach the layout XML, so anything else on a
        /// column (such as its header or bindings) is neither saved nor restored.
        /// </summary>
        private void column_AllowProperty(object sender, AllowPropertyEventArgs e)
        {
            e.Allow = e.DependencyProperty == BaseColumn.ActualWidthProperty
                      || e.DependencyProperty == BaseColumn.VisibleIndexProperty
                      || e.DependencyProperty == BaseColumn.VisibleProperty
                      || e.DependencyProperty == ColumnBase.SortIndexProperty
                      || e.DependencyProperty == ColumnBase.SortOrderProperty
                      || e.DependencyProperty == ColumnBase.SortModeProperty
                      || e.DependencyProperty == BaseColumn.FixedProperty
                      || e.DependencyProperty == BaseColumn.FixedWidthProperty
                ;
        }

        /// <summary>
        /// Blacklist for the grid: everything is saved except the filter string and the total
        /// summary source, so a restored layout never brings back a saved filter or summary
        /// binding.
        /// </summary>
        private void grid_AllowProperty(object sender, AllowPropertyEventArgs e)
        {
            e.Allow = e.DependencyProperty != DataControlBase.FilterStringProperty
                      && e.DependencyProperty != DataControlBase.TotalSummarySourceProperty
                ;
        }

        /// <summary>
        /// Fills the given DropObject in place and returns it. It returns null only when the grid
        /// has rows but the hit test finds no element at the point.
        /// </summary>
        private DropObject GetDropObject(Point dropPoint, DropObject dropObject)
        {
            if(VisibleRowCount > 0)
            {
                IInputElement element = View.InputHitTest(dropPoint);

                if(element != null)
                {
                    int row = View.GetRowHandleByTreeElement(element as DependencyObject);

                    FrameworkElement rowElement = View.GetRowElementByRowHandle(row);

                    DropPosition position = DropPosition.None;

                    if(rowElement != null)
                    {
                        // Dropping on a row
                        Point relativePoint = ScreenPointHelper.GetRelativePoint(dropPoint, this, rowElement);

                        // The row is split at half its height: with a row 20 high, a point at Y 12
                        // gives After and one at Y 9 gives Before.
                        position = relativePoint.Y >= (rowElement.ActualHeight / 2) ? DropPosition.After : DropPosition.Before;

                        dropObject.ObjectDroppedOn = GetRow(row);
                        dropObject.DropPosition = position;
                        dropObject.DestinationFrameworkElement = rowElement;
                        dropObject.DestinationContainer = ItemsSource;
                    }
                    else
                    {
                        // The cursor is over the grid but not over a row, so the drop is treated
                        // like a drop on an empty grid.
                        if(EmptyGridDropObject != null)
                        {
                            dropObject.ObjectDroppedOn = EmptyGridDropObject;
                        }
                        else
                        {
                            dropObject.ObjectDroppedOn = null;
                        }

                        dropObject.DropPosition = DropPosition.None;
                        dropObject.DestinationContainer = ItemsSource;
                        dropObject.DestinationFrameworkElement = null;
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                if(EmptyGridDropObject != null)
                {
                    dropObject.ObjectDroppedOn = EmptyGridDropObject;
                }
                else
                {
                    dropObject.ObjectDroppedOn = null;
                }

                dropObject.DropPosition = DropPosition.None;
                dropObject.DestinationContainer = ItemsSource;
                dropObject.DestinationFrameworkElement = null;
            }

            return dropObject;
        }

        /// <summary>
        /// Removes the column chooser and the grouping entries, in line with grouping being
        /// disabled on the view.
        /// </summary>
        private void InitializeColumnContextMenu()
        {
            View.ColumnMenuCustomizations.Add(new RemoveBarItemAndLinkAction()
            {
                ItemName = DefaultColumnMenuItemNamesBase.ColumnChooser
            });

            View.ColumnMenuCustomizations.Add(new RemoveBarItemAndLinkAction()
            {
                ItemName = DefaultColumnMenuItemNames.GroupColumn
            });

            View.ColumnMenuCustomizations.Add(new RemoveBarItemAndLinkAction()
            {
                ItemName = DefaultColumnMenuItemNames.GroupBox
            });
        }

        /// <summary>
        /// Visibility rules, checked in this order: selected-items items show only in selected
        /// mode; the row count always shows; Sum and Average show only when selected mode is off
        /// and the grid is not paged; other Custom items show in selected mode or when not paged.
        /// Paged with selected mode off leaves only the row count.
        /// </summary>
        private void UpdateTotalForSelectedItems()
        {
            TotalSummary.BeginUpdate();

            foreach(GridSummaryItem summaryItem in TotalSummary)
            {
                if(summaryItem.Tag as string == TotalForSelectedItemsTag)
                {
                    summaryItem.Visible = ShowTotalForSelectedItems;
                }
                else if(summaryItem.Tag as string == _summaryItemCountTag)
                {
                    // The row-count item is itself a Custom item, so its tag must be tested before
                    // the SummaryType branches or the Custom rule would hide it in paged mode.
                    summaryItem.Visible = true;
                }
                else if(summaryItem.SummaryType == SummaryItemType.Sum)
                {
                    summaryItem.Visible = !ShowTotalForSelectedItems && !InPagedMode;
                }
                else if(summaryItem.SummaryType == SummaryItemType.Custom)
                {
                    summaryItem.Visible = ShowTotalForSelectedItems || !InPagedMode;
                }
                else if(summaryItem.SummaryType == SummaryItemType.Average)
                {
                    summaryItem.Visible = !ShowTotalForSelectedItems && !InPagedMode;
                }
            }

            // Values are recomputed inside the update batch so they match the new visibility and
            // reading mode, then the colour shows which mode is active.
            UpdateTotalSummary();

            UpdateTotalSummaryColor();

            TotalSummary.EndUpdate();
        }

        /// <summary>
        /// Swaps every Sum item to Average and every Average item to Sum; Custom items keep their
        /// type because BaseGridControl_CustomSummary reads ShowAverageSummary directly. Other
        /// types, such as Min or Max, are left alone.
        /// </summary>
        private void UpdateAverageSummary()
        {
            TotalSummary.BeginUpdate();

            foreach(GridSummaryItem summaryItem in TotalSummary)
            {
                if(summaryItem.SummaryType != SummaryItemType.Custom)
                {
                    if(summaryItem.SummaryType == SummaryItemType.Sum)
                    {
                        summaryItem.SummaryType = SummaryItemType.Average;
                    }
                    else if(summaryItem.SummaryType == SummaryItemType.Average)
                    {
                        summaryItem.SummaryType = SummaryItemType.Sum;
                    }
                }
            }

            UpdateTotalSummary();

            UpdateTotalSummaryColor();

            TotalSummary.EndUpdate();
        }

        /// <summary>
        /// The colour encodes the mode: selected items with average is blue, selected items alone
        /// black, average alone green, plain totals red.
        /// </summary>
        private void UpdateTotalSummaryColor()
        {
            Brush foregroundColor;

            if(ShowTotalForSelectedItems)
            {
                foregroundColor = ShowAverageSummary ? Brushes.Blue : Brushes.Black;
            }
            else
            {
                foregroundColor = ShowAverageSummary ? Brushes.Green : Brushes.Red;
            }

            foreach(GridColumn column in Columns)
            {
                // Each new style is based on the column's current actual style, so setters from
                // earlier styles carry over and only the foreground changes.
                Style s = new Style()
                {
                    TargetType = typeof(DataContentPresenter),
                    BasedOn = column.ActualTotalSummaryContentStyle
                };

                s.Setters.Add(new Setter(TextElement.ForegroundProperty, foregroundColor));

                column.TotalSummaryContentStyle = s;
            }
        }

        /// <summary>
        /// Reapplies the scale factor and rebuilds column bindings, cell templates and boolean
        /// print styles. On Loaded the work is skipped when the factor is within 0.001 of the one
        /// already applied; the general-options event path always runs it.
        /// </summary>
        private void UpdateGridUsingGeneralOptions(bool onLoaded = false)
        {
            GeneralOptionsSettings generalOptionsSettings = ServiceLocator.Current.GetInstance<CorePersistableSettings>().GeneralOptionsSettings;

            if(onLoaded && Math.Abs(generalOptionsSettings.GridScaleFactor - _currentGridScaleFactor) < 0.001)
            {
                //Scaling is already applied
                return;
            }

            _currentGridScaleFactor = generalOptionsSettings.GridScaleFactor;
            LayoutTransform = new ScaleTransform(generalOptionsSettings.GridScaleFactor, generalOptionsSettings.GridScaleFactor);

            // Sorting is taken off while column bindings change and then re-added, so the grid
            // sorts again on the rebound fields once the update batches end.
            BeginDataUpdate();
            Columns.BeginUpdate();

            List<GridSortInfo> sortInfo = new List<GridSortInfo>();
            sortInfo.AddRange(SortInfo.ToList<GridSortInfo>());
            SortInfo.Clear();

            foreach(GridColumn column in Columns)
            {
                // List descriptors are tested first, so a descriptor that is both kinds is bound
                // straight to its FieldName instead of going through AssignRelatedEntityFieldName.
                if(column.Tag is RelatedEntityListPropertyDescriptor)
                {
                    column.Binding = new Binding(column.FieldName);
                }
                else if(column.Tag is RelatedEntityPropertyDescriptor)
                {
                    AssignRelatedEntityFieldName(column, column.Tag as RelatedEntityPropertyDescriptor);
                }

                // This is a separate if, not an else, so related-entity columns whose descriptor
                // is also an EntityPropertyDescriptor can still receive a display template.
                if(column.Tag is EntityPropertyDescriptor)
                {
                    EntityPropertyDescriptor entityPropertyDescriptor = column.Tag as EntityPropertyDescriptor;

                    if(entityPropertyDescriptor.DisplayDataTemplateType != null)
                    {
                        DataTemplate template = new DataTemplate();
                        // Only the runtime type of the object Unity resolves for
                        // DisplayDataTemplateType is used; each cell then builds its own element
                        // of that type.
                        template.VisualTree = new FrameworkElementFactory(_container.Resolve(entityPropertyDescriptor.DisplayDataTemplateType).GetType());

                        column.CellTemplate = template;

                        if(column.EditSettings == null)
                        {
                            column.EditSettings = new TextEditSettings();
                        }

                        column.EditSettings.HorizontalContentAlignment = EditSettingsHorizontalAlignment.Center;
                    }
                }

                // Nullable and non-nullable boolean columns print as text through
                // GetPrintCellStyleForBooleanColumn instead of as check boxes.
                if(column.FieldType == typeof(bool) || column.FieldType == typeof(bool?))
                {
                    column.PrintCellStyle = GetPrintCellStyleForBooleanColumn();
                }
            }

            sortInfo.ForEach(si => SortInfo.Add(si));

            Columns.EndUpdate();
            EndDataUpdate();
        }
        #endregion

        #region Event Handlers

        protected void View_ShowGridMenu(object sender, GridMenuEventArgs e)
        {
            OnShowGridMenu(sender, e);
        }

        /// <summary>
        /// Only the selected-items mode depends on the selection, so other modes skip the
        /// recompute.
        /// </summary>
        private void scrollableView_SelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            if(ShowTotalForSelectedItems)
            {
                UpdateTotalSummary();
            }
        }

        /// <summary>
        /// The DependencyProperty callback only receives this control type, so d is always a
        /// BaseGridControl.
        /// </summary>
        private static void InPagedProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as BaseGridControl).UpdateTotalForSelectedItems();
        }

        /// <summary>
        /// Locking records the current offset. Unlocking scrolls back to it and clears CurrentItem
        /// when the focused row has left the viewport, so focus does not point at an off-screen
        /// row.
        /// </summary>
        private static void ScrollLockProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BaseGridControl grid = d as BaseGridControl;

            if(grid.ScrollLock)
            {
                IScrollInfo scrollInfo = grid.GetScrollInfo();

                if(scrollInfo != null)
                {
                    grid._scrollLockOffset = scrollInfo.VerticalOffset;
                }
            }
            else
            {
                IScrollInfo scrollInfo = grid.GetScrollInfo();

                if(scrollInfo != null)
                {
                    scrollInfo.SetVerticalOffset(grid._scrollLockOffset);

                    if(grid.CurrentItem != null)
                    {
                        if(!grid.IsRowScrolledInView(grid.TableView.FocusedRowHandle))
                        {
                            grid.CurrentItem = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The three click handlers below forward the clicked item to the overridable On… methods,
        /// so derived grids can change the behaviour without touching the menu wiring.
        /// </summary>
        protected void RestoreColumnMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            BarButtonItem item = sender as BarButtonItem;
            OnRestoreMenuItem(item);
        }

        protected void HideColumnMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            BarButtonItem item = sender as BarButtonItem;
            OnHideMenuItem(item);
        }

        protected void ResetColumnPositionMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            BarButtonItem item = sender as BarButtonItem;
            OnResetColumnPositionsMenuItem(item);
        }

        /// <summary>
        /// The event payload is ignored; UpdateGridUsingGeneralOptions rereads the settings from
        /// the service locator, and because onLoaded is false it always reapplies them.
        /// </summary>
        private void HandleGeneralOptionsChanged(GeneralOptionsSettings generalOptionsSettings)
        {
            UpdateGridUsingGeneralOptions();
        }

        /// <summary>
        /// Runs on each load. The unsubscribe-then-subscribe pair and the notifier dictionary keep
        /// a repeated load from stacking handlers, and the row-count summary and colours are set up
        /// before columns are watched for later changes.
        /// </summary>
        private void BaseGridControl_Loaded(object sender, RoutedEventArgs e)
        {
            if(!DesignerProperties.GetIsInDesignMode(this))
            {
                UpdateGridUsingGeneralOptions(true);

                // Removing first means a second Loaded without an Unloaded in between still leaves
                // exactly one subscription.
                _eventAggregator.GetEvent<GeneralOptionsChangedEvent>().Unsubscribe(HandleGeneralOptionsChanged);
                _eventAggregator.GetEvent<GeneralOptionsChangedEvent>().Subscribe(HandleGeneralOptionsChanged);

                //NOTE: adding event handlers for ColumnManipulationEvent (which raises events when the user alters a gridcolumn)
                _visibleColumnsChangedNotifier = new PropertyChangeNotifier(base.View, GridViewBase.VisibleColumnsProperty);
                _visibleColumnsChangedNotifier.ValueChanged += View_VisibleColumnsChanged;

                foreach(var column in Columns)
                {
                    AddColumnManipulationEventHandlers(column);
                }

                // The row-count item is inserted before recolouring so that it gets the same
                // foreground style as the other summaries.
                SetupTotalItemsInSummary();

                UpdateTotalSummaryColor();

                Columns.CollectionChanged += Columns_CollectionChanged;
            }

            // Clicking the row indicator header selects all rows; removing the handler first
            // avoids attaching it twice on repeated loads.
            if(TableView != null && TableView.ShowIndicator)
            {
                IndicatorColumnHeader indicator = VisualTreeTool.FindVisualChild<IndicatorColumnHeader>(this);

                if(indicator != null)
                {
                    indicator.Click -= IndicatorColumnHeader_Click;
                    indicator.Click += IndicatorColumnHeader_Click;
                }
            }

            // The default layout is captured on the first load only, because later loads find
            // _defaultXMLLayout already filled.
            if(this.SaveCurrentLayoutOnGridLoaded)
            {
                if(string.IsNullOrEmpty(this._defaultXMLLayout))
                {
                    this.SaveCurrentLayoutAsDefault();
                }
            }

            _customLogger.LogDebug("Loaded");
        }

        private void IndicatorColumnHeader_Click(object sender, RoutedEventArgs e)
        {
            SelectAll();
        }

        /// <summary>
        /// Mirrors the design-mode branch of Loaded; the indicator click handler is not detached
        /// here.
        /// </summary>
        private void BaseGridControl_Unloaded(object sender, RoutedEventArgs e)
        {
            if(!DesignerProperties.GetIsInDesignMode(this))
            {
                //Removing subscriptions for general option changes
                _eventAggregator.GetEvent<GeneralOptionsChangedEvent>().Unsubscribe(HandleGeneralOptionsChanged);

                //Removing column manipulation event handlers
                if(_visibleColumnsChangedNotifier != null)
                {
                    _visibleColumnsChangedNotifier.ValueChanged -= View_VisibleColumnsChanged;
                    _visibleColumnsChangedNotifier = null;
                }

                Columns.CollectionChanged -= Columns_CollectionChanged;
                foreach(var column in Columns)
                {
                    RemoveColumnManipulationEventHandlers(column);
                }
            }
        }

        /// <summary>
        /// Columns without an EntityPropertyDescriptor sort through the generic comparer with
        /// numeric sorting off. A described column whose field type is named DayOfWeekFlags
        /// (matched by name only, so either flags type qualifies) uses the flags comparer.
        /// </summary>
        private void BaseGridControl_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            EntityPropertyDescriptor desc = e.Column.Tag as EntityPropertyDescriptor;
            bool considerForNumericSort = desc != null && desc.ConsiderForNumericSort;

            if(desc != null)
            {
                if(e.Column.FieldType.Name == "DayOfWeekFlags")
                {
                    PerformDayOfWeekFlagsSort(e);
                    return;
                }
            }

            PerformCustomColumnSort(e, considerForNumericSort);
        }

        /// <summary>
        /// Formats cell text by value type and by the column's EntityPropertyDescriptor. Columns
        /// without a descriptor keep the grid's default text, nulls show as empty, and any
        /// NullReferenceException blanks the cell instead of propagating.
        /// </summary>
        private void BaseGridControl_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            try
            {
                EntityPropertyDescriptor desc = null; //We wouldn't get an unbound object unless the underlying entity description has been marked up with IsUnbound.
                
                if(e.Column != null)
                {
                    desc = e.Column.Tag as EntityPropertyDescriptor;
                }

                object value = e.Value;

                // A null value always shows as empty text, even for columns without a descriptor.
                if(value == null)
                {
                    e.DisplayText = string.Empty;
                    return;
                }

                // A boxed DateTime? is a plain DateTime at runtime, so GetType never equals
                // typeof(DateTime?); the second clause stops nullable date columns from being
                // treated as a type mismatch.
                if(desc == null || (value.GetType() != desc.PropertyType) && !(desc.PropertyType == typeof(DateTime?) && value is DateTime?))
                {
                    if(desc == null)
                    {
                        return;
                    }

                    // An unbound column's value wraps the row entity; the actual value is read by
                    // the descriptor's name through ReflectionPropertyAccessor, and a null result
                    // shows as empty.
                    if(desc.IsUnbound && value is UnboundEntityColumnData)
                    {
                        var entityRow = (value as UnboundEntityColumnData);
                        value = new Foundation.Views.ReflectionPropertyAccessor(entityRow.Entity, desc.Name).GetValue(entityRow.Entity);
                    }

                    if(value == null)
                    {
                        e.DisplayText = string.Empty;
                        return;
                    }
                }

                // TimeSpan columns are centred (creating TextEditSettings if needed) and formatted
                // by the validation rule type. A rule that is none of the three recognised types
                // leaves the grid's default text.
                if(value is TimeSpan)
                {
                    TimeSpan timeValue = (TimeSpan)value;

                    if(e.Column.EditSettings == null)
                        e.Column.EditSettings = new TextEditSettings();

                    e.Column.EditSettings.HorizontalContentAlignment = EditSettingsHorizontalAlignment.Center;

                    if(desc.ValidationRule != null)
                    {
                        if(desc.ValidationRule is VariableServiceTimeValidationRule)
                        {
                            e.DisplayText = timeValue.ToVariableServiceTimeString();
                        }
                        else if(desc.ValidationRule is ServiceTimeValidationRule)
                        {
                            var serviceRule = (ServiceTimeValidationRule)desc.ValidationRule;
                            var roundTimeSpan = true;
                            var showSeconds = false;
                            var showMilliseconds = true;

                            // The locals only have to be definitely assigned;
                            // ParseServiceTimeValidationRule always overwrites all three.
                            ParseServiceTimeValidationRule(serviceRule, out roundTimeSpan, out showSeconds, out showMilliseconds);

                            // Negative service times are shown as zero, so a value of minus five
                            // minutes displays as 0.
                            if(timeValue < TimeSpan.Zero)
                            {
                                timeValue = TimeSpan.Zero;
                            }

                            e.DisplayText = timeValue.ToTotalHourString(roundTimeSpan, showSeconds, showMilliseconds);
                        }
                        else if(desc.ValidationRule is HourMinuteStringValidationRule)
                        {
                            e.DisplayText = timeValue.ToTotalHourString(true, false, true);
                        }
                    }
                    else
                    {
                        e.DisplayText = timeValue.ToTotalHourString(true, false, true);
                    }
                }
                else if(value is DateTime)
                {
                    DateTime dateTimeValue = (DateTime)value;

                    // Descriptors whose type implements IDate show only the short date. Otherwise
                    // the value is formatted in the current region's default time zone, and with
                    // no region the default text stays.
                    if(typeof(IDate).IsAssignableFrom(desc.Type))
                    {
                        e.DisplayText = dateTimeValue.ToShortDateString();
                    }
                    else if(SingleRegionContext.Current.Region != null)
                    {
                        var timeZone = SingleRegionContext.Current.Region.Defaults.TimeZone.ToBaseWorldTimeZone();

                        e.DisplayText = timeZone.FormatDateTime(dateTimeValue, false);
                    }
                }
                else if(value is DayOfWeekFlags)
                {
                    // The client-side flags type (aliased as DayOfWeekFlags) is converted to the
                    // base flags type to get its long text form.
                    DayOfWeekFlags flags = (DayOfWeekFlags)value;

                    e.DisplayText = flags.ToBaseDayOfWeekFlags().ToLongString();
                }
                else if(value is IDoubleValueEntity || value is QualityPairedDistance)
                {
                    // Both wrapper types show their inner double, centred, through
                    // FormatExpression when the descriptor has one and plain ToString otherwise.
                    if(e.Column.EditSettings == null)
                        e.Column.EditSettings = new TextEditSettings();

                    e.Column.EditSettings.HorizontalContentAlignment = EditSettingsHorizontalAlignment.Center;

                    double numberValue = Double.NaN;
                    if(value is IDoubleValueEntity)
                    {
                        numberValue = (value as IDoubleValueEntity).Value;
                    }
                    else
                    {
                        numberValue = (value as QualityPairedDistance).Value.Value;
                    }

                    if(desc.FormatExpression != null)
                    {
                        e.DisplayText = numberValue.ToString(desc.FormatExpression);
                    }
                    else
                    {
                        e.DisplayText = numberValue.ToString();
                    }
                }
                else if(desc.IsUnbound)
                {
                    // Unbound primitive numbers use FormatExpression when one is set; anything
                    // else, or a number without a format, falls back to ToString.
                    if((value is double) && desc.FormatExpression != null)
                    {
                        double doubleValue = (double)value;

                        e.DisplayText = doubleValue.ToString(desc.FormatExpression);
                    }
                    else if((value is long) && desc.FormatExpression != null)
                    {
                        long longValue = (long)value;

                        e.DisplayText = longValue.ToString(desc.FormatExpression);
                    }
                    else if((value is int) && desc.FormatExpression != null)
                    {
                        int intValue = (int)value;

                        e.DisplayText = intValue.ToString(desc.FormatExpression);
                    }
                    else if((value is decimal) && desc.FormatExpression != null)
                    {
                        decimal decimalValue = (decimal)value;

                        e.DisplayText = decimalValue.ToString(desc.FormatExpression);
                    }
                    else
                    {
                        e.DisplayText = value.ToString();
                    }
                }
            }
            catch(NullReferenceException ex)
            {
                // Blanking the text keeps one malformed row from breaking rendering of the whole
                // grid.
                _customLogger.LogError("Null reference exception in BaseGridControl_CustomColumnDisplayText", ex, false);
                e.DisplayText = string.Empty;
            }
        }

        /// <summary>
        /// The grid drives this with Start, then Calculate for each row, then Finalize for each
        /// summary item. The accumulator fields are shared by all items, so the code relies on each
        /// item's Start–Calculate–Finalize sequence not interleaving with another's.
        /// </summary>
        private void BaseGridControl_CustomSummary(object sender, CustomSummaryEventArgs e)
        {
            var summaryItem = e.Item as GridSummaryItem;
            if(summaryItem == null)
            {
                return;
            }

            //Row Count
            if(summaryItem.Tag as string == _summaryItemCountTag)
            {
                // Setting TotalValueReady at Start skips the per-row Calculate calls for the row
                // count; Finalize then reports the number of selected items in selected mode, or
                // GetSummaryItemCount otherwise.
                if(e.SummaryProcess == CustomSummaryProcess.Start)
                {
                    e.TotalValueReady = true;
                    return;
                }

                if(e.SummaryProcess == CustomSummaryProcess.Finalize)
                {
                    if(ShowTotalForSelectedItems && SelectedItems == null)
                    {
                        e.TotalValue = 0;
                        return;
                    }

                    if(ShowTotalForSelectedItems && SelectedItems != null)
                    {
                        e.TotalValue = SelectedItems.Count;
                        return;
                    }

                    e.TotalValue = GetSummaryItemCount();
                }

                return;
            }

            // In selected mode unselected rows are skipped during Calculate, so every accumulator
            // below only ever sees selected rows.
            if(e.SummaryProcess == CustomSummaryProcess.Calculate && ShowTotalForSelectedItems && !View.IsRowSelected(e.RowHandle))
            {
                return;
            }

            // Selected-items items parse each field's text as a double in the current culture and
            // skip text that does not parse. Finalize reports the average when averaging is on and
            // at least one value parsed, otherwise the total.
            if(summaryItem.Tag as string == TotalForSelectedItemsTag)
            {
                if(e.SummaryProcess == CustomSummaryProcess.Start)
                {
                    _doubleSummaryTotal = null;
                    _doubleAverageSummary.Clear();
                }

                if(e.SummaryProcess == CustomSummaryProcess.Calculate)
                {
                    if(!_doubleSummaryTotal.HasValue)
                    {
                        _doubleSummaryTotal = 0;
                    }

                    double number;
                    if(Double.TryParse(e.FieldValue?.ToString() ?? "", out number))
                    {
                        _doubleSummaryTotal += number;

                        _doubleAverageSummary.Add(number);
                    }
                }

                if(e.SummaryProcess == CustomSummaryProcess.Finalize)
                {
                    // If no value parsed, the average list is empty and the total is reported: 0
                    // when at least one selected row was calculated, null when none was.
                    e.TotalValue = ShowAverageSummary && _doubleAverageSummary.Any() ? _doubleAverageSummary.Average() : _doubleSummaryTotal;
                }
            }

            // A string tag, as used by the selected-items items above, yields no descriptor here,
            // so those items stop at this point after their own handling.
            EntityPropertyDescriptor entityPropertyDescriptor = summaryItem.Tag as EntityPropertyDescriptor;
            if(entityPropertyDescriptor == null)
            {
                return;
            }

            Type columnType = entityPropertyDescriptor.Type;

            if(columnType == null)
            {
                return;
            }

            // Start resets every accumulator because the fields are shared across summary items.
            if(e.SummaryProcess == CustomSummaryProcess.Start)
            {
                _doubleSummaryTotal = null;
                _timeSpanSummaryTotal = null;

                _timeSpanAverageSummary.Clear();
                _doubleAverageSummary.Clear();

                return;
            }

            if(e.SummaryProcess == CustomSummaryProcess.Calculate)
            {
                // Doubles and IDoubleValueEntity values go into the average unrounded and into the
                // total rounded to the rule's precision. With precision 2, the values 1.234 and
                // 2.346 give a total of 1.23 + 2.35 = 3.58 and an average of 1.79.
                if(typeof(IDoubleValueEntity).IsAssignableFrom(columnType) || columnType == typeof(double))
                {
                    if(!_doubleSummaryTotal.HasValue && e.FieldValue != null)
                    {
                        _doubleSummaryTotal = 0;
                    }

                    if(e.FieldValue != null)
                    {
                        double doubleValue;
                        if(e.FieldValue is double)
                        {
                            doubleValue = (double)e.FieldValue;
                        }
                        else if(e.FieldValue is IDoubleValueEntity)
                        {
                            doubleValue = (e.FieldValue as IDoubleValueEntity).Value;
                        }
                        else
                        {
                            // A non-null value of any other type is skipped; the total was already
                            // set to 0, so Finalize shows 0 rather than null.
                            return;
                        }

                        _doubleAverageSummary.Add(doubleValue);

                        if(entityPropertyDescriptor.ValidationRule != null)
                        {
                            if(entityPropertyDescriptor.ValidationRule is DoubleValidationRule)
                            {
                                doubleValue = Math.Round(doubleValue, (entityPropertyDescriptor.ValidationRule as DoubleValidationRule).Precision);
                            }
                            else if(entityPropertyDescriptor.ValidationRule is DecimalValidationRule)
                            {
                                doubleValue = Math.Round(doubleValue, (entityPropertyDescriptor.ValidationRule as DecimalValidationRule).Precision);
                            }
                        }

                        _doubleSummaryTotal += doubleValue;

                        return;
                    }
                }
                else if(columnType == typeof(QualityPairedDistance))
                {
                    // Same pattern as for doubles, but only DoubleValidationRule rounding applies
                    // to the total. The size variant below works the same way.
                    var qualityPairedValue = e.FieldValue as QualityPairedDistance;

                    if(qualityPairedValue != null)
                    {
                        if(!_doubleSummaryTotal.HasValue)
                        {
                            _doubleSummaryTotal = 0;
                        }

                        double numberValue = qualityPairedValue.Value.Value;

                        _doubleAverageSummary.Add(numberValue);

                        if(entityPropertyDescriptor.ValidationRule != null)
                        {
                            if(entityPropertyDescriptor.ValidationRule is DoubleValidationRule)
                            {
                                numberValue = Math.Round(numberValue, (entityPropertyDescriptor.ValidationRule as DoubleValidationRule).Precision);
                            }
                        }

                        _doubleSummaryTotal += numberValue;

                        return;
                    }
                }
                else if(columnType == typeof(QualityPairedSize))
                {
                    var qualityPairedValue = e.FieldValue as QualityPairedSize;

                    if(qualityPairedValue != null)
                    {
                        if(!_doubleSummaryTotal.HasValue)
                        {
                            _doubleSummaryTotal = 0;
                        }

                        double numberValue = qualityPairedValue.Size;

                        _doubleAverageSummary.Add(numberValue);

                        if(entityPropertyDescriptor.ValidationRule != null)
                        {
                            if(entityPropertyDescriptor.ValidationRule is DoubleValidationRule)
                            {
                                numberValue = Math.Round(numberValue, (entityPropertyDescriptor.ValidationRule as DoubleValidationRule).Precision);
                            }
                        }

                        _doubleSummaryTotal += numberValue;

                        return;
                    }
                }
                else if(columnType == typeof(TimeSpan) || columnType == typeof(TimeSpan?))
                {
                    // TimeSpans are summed as absolute values, rounded to the nearest minute
                    // unless the rule turns rounding off. For example, −00:05:20 becomes 00:05:20
                    // and rounds to 00:05.
                    TimeSpan? timeValue;

                    timeValue = null;

                    bool roundTimeSpan = true;
                    bool showSeconds = false;
                    bool showMilliseconds = true;

                    if(columnType == typeof(TimeSpan) || columnType == typeof(TimeSpan?))
                    {
                        if(e.FieldValue != null)
                        {
                            timeValue = (TimeSpan)e.FieldValue;
                        }
                    }

                    if(timeValue.HasValue)
                    {
                        if(!_timeSpanSummaryTotal.HasValue)
                        {
                            _timeSpanSummaryTotal = new TimeSpan();
                        }

                        // TimeSpan.MinValue cannot be negated without overflow, so it is mapped to
                        // TimeSpan.MaxValue instead.
                        if(timeValue.Value.Ticks < 0)
                        {
                            if(timeValue.Value > TimeSpan.MinValue)
                            {
                                timeValue = timeValue.Value.Negate();
                            }
                            else
                            {
                                timeValue = TimeSpan.MaxValue;
                            }
                        }

                        ParseServiceTimeValidationRule(entityPropertyDescriptor.ValidationRule as ServiceTimeValidationRule, out roundTimeSpan, out showSeconds, out showMilliseconds);

                        TimeSpan roundedValue = roundTimeSpan ? Fenrario.Apex.Client.Common.Core.Models.TimeSpanExtensions.RoundToNearestMinute(timeValue.Value) : timeValue.Value;

                        _timeSpanAverageSummary.Add(roundedValue);

                        // The sum saturates: if adding the value would pass TimeSpan.MaxValue, the
                        // total is pinned there instead of overflowing.
                        if(TimeSpan.MaxValue - roundedValue < _timeSpanSummaryTotal.Value)
                        {
                            _timeSpanSummaryTotal = TimeSpan.MaxValue;
                        }
                        else
                        {
                            _timeSpanSummaryTotal = _timeSpanSummaryTotal.Value.Add(roundedValue);
                        }

                        // The running total string is published on every row; Finalize replaces it
                        // with the final formatted value.
                        e.TotalValue = _timeSpanSummaryTotal.Value.ToTotalHourString(roundTimeSpan, showSeconds, showMilliseconds);

                        return;
                    }
                }
            }

            // At Finalize, TimeSpan columns report the formatted average or total, other columns
            // the raw average or total, and either kind reports null when no value was
            // accumulated.
            if(e.SummaryProcess == CustomSummaryProcess.Finalize)
            {
                if(columnType == typeof(TimeSpan) || columnType == typeof(TimeSpan?))
                {
                    bool roundTimeSpan = true;
                    bool showSeconds = false;
                    bool showMilliseconds = true;

                    ParseServiceTimeValidationRule(entityPropertyDescriptor.ValidationRule as ServiceTimeValidationRule, out roundTimeSpan, out showSeconds, out showMilliseconds);

                    if(ShowAverageSummary)
                    {
                        e.TotalValue = _timeSpanAverageSummary.Any() ? (object)_timeSpanAverageSummary.Average().ToTotalHourString(roundTimeSpan, showSeconds, showMilliseconds) : null;
                    }
                    else if(_timeSpanSummaryTotal.HasValue)
                    {
                        e.TotalValue = _timeSpanSummaryTotal.Value.ToTotalHourString(roundTimeSpan, showSeconds, showMilliseconds);
                    }
                    else
                    {
                        e.TotalValue = null;
                    }

                    return;
                }

                // The numeric average is taken over the unrounded values, while the total is made
                // of the rounded ones.
                if(ShowAverageSummary)
                {
                    e.TotalValue = _doubleAverageSummary.Any() ? (object)_doubleAverageSummary.Average() : null;
                }
                else if(_doubleSummaryTotal.HasValue)
                {
                    e.TotalValue = _doubleSummaryTotal.Value;
                }
                else
                {
                    e.TotalValue = null;
                }
            }
        }

        /// <summary>
        /// Key.Next is Page Down; on an empty grid the key press is swallowed before the grid
        /// handles it.
        /// </summary>
        private void BaseGridControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if(VisibleRowCount == 0 && e.Key == Key.Next)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// A null rule keeps the defaults: rounding on, seconds off, milliseconds on. A positive
        /// Precision or ShowSeconds turns seconds on, then rounding and milliseconds are taken from
        /// RoundValueToMinutes and ShowMilliSeconds, so the rounding flag always ends up equal to
        /// RoundValueToMinutes.
        /// </summary>
        private void ParseServiceTimeValidationRule(ServiceTimeValidationRule validationRule, out Boolean roundTimeSpan, out Boolean showSeconds, out Boolean showMilliSeconds)
        {
            roundTimeSpan = true;
            showSeconds = false;
            showMilliSeconds = true;

            if(validationRule != null)
            {
                if(validationRule.Precision > 0)
                {
                    roundTimeSpan = false;
                    showSeconds = true;
                }
                else if(validationRule.ShowSeconds)
                {
                    showSeconds = true;
                }

                roundTimeSpan = validationRule.RoundValueToMinutes;
                showMilliSeconds = validationRule.ShowMilliSeconds;
            }
        }

        /// <summary>
        /// Every collection change makes sure the row-count item exists and recolours the
        /// summaries. Added, removed and replaced columns gain or lose their notifiers; other
        /// actions, such as Reset, only refresh the summary and colour.
        /// </summary>
        private void Columns_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            //adding event handlers for ColumnManipulationEvent (which raises events when the user alters a gridcolumn)
            SetupTotalItemsInSummary();
            UpdateTotalSummaryColor();

            if(e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach(var newItem in e.NewItems)
                {
                    AddColumnManipulationEventHandlers(newItem as GridColumn);
                }
            }
            else if(e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach(var oldItem in e.OldItems)
                {
                    RemoveColumnManipulationEventHandlers(oldItem as GridColumn);
                }
            }
            else if(e.Action == NotifyCollectionChangedAction.Replace)
            {
                foreach(var oldItem in e.OldItems)
                {
                    RemoveColumnManipulationEventHandlers(oldItem as GridColumn);
                }

                foreach(var newItem in e.NewItems)
                {
                    AddColumnManipulationEventHandlers(newItem as GridColumn);
                }
            }
        }

        /// <summary>
        /// Moves the row-count summary to whichever column is now first visible.
        /// </summary>
        private void View_VisibleColumnsChanged(object sender, EventArgs e)
        {
            SetupTotalItemsInSummary();
        }

        /// <summary>
        /// Only index 0 is checked, so when the first item is not the row-count item a new one is
        /// inserted there. The count is then shown under the first visible column, wrapped in a
        /// data update.
        /// </summary>
        protected virtual void SetupTotalItemsInSummary()
        {
            if(TotalSummary.Count == 0 || TotalSummary[0].Tag as string != _summaryItemCountTag)
            {
                var col = TotalSummary;

                var insertAtIndex = 0;

                var summaryItem = new GridSummaryItem();

                summaryItem.SummaryType = SummaryItemType.Custom;
                summaryItem.Tag = _summaryItemCountTag;

                // A bare "{0}" format shows the count with no caption.
                summaryItem.DisplayFormat = "{0}";

                col.Insert(insertAtIndex, summaryItem);
            }

            var tableView = View as TableView;
            if(tableView != null)
            {
                var visibleColumns = tableView.VisibleColumns;
                if(visibleColumns.Count > 0)
                {

                    BeginDataUpdate();

                    TotalSummary[0].ShowInColumn = visibleColumns[0].FieldName;

                    EndDataUpdate();
                }
            }
        }
        #endregion

        #region Private Static Methods

        /// <summary>
        /// Values are converted to text with the invariant culture and parsed with
        /// NumberStyles.Any, so "1,234.5" yields 1234.5. The result comes back boxed as a double,
        /// or null on failure.
        /// </summary>
        private static bool IsNumeric(object value, out object number)
        {
            number = null;
            if(value == null)
                return false;

            double result;
            bool success = double.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Any, NumberFormatInfo.InvariantInfo, out result);

            number = success ? (object)result : null;
            return success;
        }

        /// <summary>
        /// Boolean cells print as a bordered TextEdit in printing mode, with the resource texts for
        /// true, false and null supplied through BooleanToObjectConverter; the export target is set
        /// to text.
        /// </summary>
        private Style GetPrintCellStyleForBooleanColumn()
        {
            FrameworkElementFactory frameWork = new FrameworkElementFactory(typeof(TextEdit));
            frameWork.SetValue(BaseEdit.IsPrintingModeProperty, true);
            frameWork.SetBinding(BaseEdit.EditValueProperty, new Binding()
            {
                Path = new PropertyPath("Value"),
                Converter = new BooleanToObjectConverter()
                {
                    NullValue = Controls.Resources.BaseGridControl.CheckboxPrintingNullValue,
                    FalseValue = Controls.Resources.BaseGridControl.CheckboxPrintingFalseValue,
                    TrueValue = Controls.Resources.BaseGridControl.CheckboxPrintingTrueValue
                }
            });
            frameWork.SetValue(Control.BorderThicknessProperty, new Thickness(1, 1, 1, 1));

            Style style = new Style()
            {
                Setters =
                {
                    new Setter()
                    {
                        Property = ExportSettings.TargetTypeProperty,
                        Value = TargetType.Text
                    },
                    new Setter()
                    {
                        Property =  Control.TemplateProperty,
                        Value = new ControlTemplate()
                        {
                         TargetType = typeof(CheckEdit),
                         VisualTree = frameWork
                        }
                    }
                }
            };

            return style;
        }

        #endregion

        #region IDragDropView

        /// <summary>
        /// A drag starts only when dragging is allowed, the grid menu is closed, no cell is being
        /// edited, ItemsSourceType is known and the point hits an element inside a GridRow.
        /// </summary>
        public bool CanDrag(Point dragPoint)
        {
            if(AllowDragDrop == false)
            {
                return false;
            }

            if(this.View is TableView && (this.View as TableView).GridMenu != null && (this.View as TableView).GridMenu.IsOpen)
            {
                return false;
            }

            if(View.IsEditing || ItemsSourceType == null)
            {
                return false;
            }

            DependencyObject dropElement = InputHitTest(dragPoint) as DependencyObject;

            if(dropElement != null)
            {
                if(dropElement is Border)
                {
                    // This is to prevent the header border from dragging. If you
                    // need the header then the ItemsSourceType must also be non-null
                    return false;
                }

                // Only elements whose row element is a GridRow qualify, so points on headers,
                // summaries or empty space do not start a drag.
                return (View.GetRowElementByTreeElement(dropElement) is GridRow);
            }

            return false;
        }

        /// <summary>
        /// Checks that a drop is possible, then drives auto-scrolling and the drop indicator. The
        /// return value is whether the view model allows the drop; placement permission only
        /// changes the indicator shown.
        /// </summary>
        public bool CanDrop(Point dropPoint, DropObject dropObject)
        {
            if(!AllowDragDrop)
            {
                return false;
            }

            // Disable drag drop features for grids in cardview
            if(View is CardView)
            {
                return false;
            }

            // The view model decides what may be dropped; a DataContext that does not implement
            // IDropViewModel refuses every drop.
            IDropViewModel viewModel = DataContext as IDropViewModel;

            if(viewModel == null)
            {
                return false;
            }

            if(dropObject == null)
            {
                DropIndicatorTool.ClearDragDropIndicator();
                (View as ScrollableGridView).StopScrolling();
                return false;
            }

            // GetDropObject returns null when the point hits nothing over a populated grid; the
            // indicator and scrolling are then cleared as for a missing drop object.
            dropObject = GetDropObject(dropPoint, dropObject);

            if(dropObject == null)
            {
                DropIndicatorTool.ClearDragDropIndicator();
                (View as ScrollableGridView).StopScrolling();
                return false;
            }

            // The point is taken relative to the view so that StartScrollingIfNeeded can tell
            // whether the cursor is near an edge.
            Point relativePoint = ScreenPointHelper.GetRelativePoint(dropPoint, this, View);

            (View as ScrollableGridView).StartScrollingIfNeeded(relativePoint);

            // Placement is asked only after the drop itself is allowed: allowed with placement
            // shows a line before or after the row, allowed without placement shows a box around
            // it.
            bool dropAllowed = dropObject != null && viewModel.DropAllowed(dropObject);
            bool placementAllowed = dropAllowed && viewModel.PlacementAllowed(dropObject);

            // Update the drop indicator regardless of whether the model allows the drop.
            // This is to ensure the indicator is cleared if the model moved away
            // from the original list area
            if((View as ScrollableGridView).IsScrolling)
            {
                DropIndicatorTool.ClearDragDropIndicator();
            }
            else if(placementAllowed)
            {
                DropIndicatorTool.ShowDoubleLineDropIndicator(dropObject.DropPosition, dropObject.DestinationFrameworkElement);
            }
            else if(dropAllowed)
            {
                DropIndicatorTool.ShowBoxDropIndicator(dropObject.DestinationFrameworkElement);
            }
            else
            {
                DropIndicatorTool.ClearDragDropIndicator();
            }

            return dropAllowed;
        }

        /// <summary>
        /// The generic argument of GenericGetDragItem is the runtime ItemsSourceType, so the
        /// dragged list is typed as a List of the bound item type.
        /// </summary>
        public DropObject GetDragItem(Point dragPoint)
        {
            return GenericsHelper.InvokeGenericMethod(this.GetType(), "GenericGetDragItem", this, ItemsSourceType, new object[]
            {
                dragPoint
            }) as DropObject;
        }

        /// <summary>
        /// The drop object is refreshed in place for the final point before ExecuteDrop;
        /// DataContext must implement IDropViewModel, which CanDrop has already checked.
        /// </summary>
        public void HandleDrop(Point dropPoint, DropObject dropObject)
        {
            GetDropObject(dropPoint, dropObject);

            (DataContext as IDropViewModel).ExecuteDrop(dropObject);

            DropIndicatorTool.ClearDragDropIndicator();
        }

        /// <summary>
        /// Clears the indicator and stops auto-scrolling only when the view is a
        /// ScrollableGridView; for other views nothing happens.
        /// </summary>
        public void DragExit()
        {
            if(View is ScrollableGridView)
            {
                DropIndicatorTool.ClearDragDropIndicator();

                (View as ScrollableGridView).StopScrolling();
            }
        }

        /// <summary>
        /// Hover feedback, both indicator and scrolling, is handled in CanDrop, so nothing is
        /// needed here.
        /// </summary>
        public void DragHover(Point dropPoint, DropObject dropObject)
        {
            //No implementation required
        }

        #endregion
    }
}
