/*
 * Builds and manages DevExpress grid columns for entity type T, either from a saved
 * EntityViewConfiguration or, when none is set, from the entity property descriptor list. It also
 * binds ItemsSource, the focused row and paging state to the DataContext, and adds column-header
 * menu items, an entity context menu, unbound column values and custom sort and filter rules.
 * Column population is deferred: SetViewConfiguration and OnLoaded rebuild only when the control
 * is visible and _columnsRequirePopulate is set, while the PopulateGridColumns overloads force a
 * rebuild at once. The ItemsSource binding waits for visibility in the same way, tracked by
 * _isItemSourceBindingValid. The IList<T> cached in OnItemsSourceChanged lets the unbound-data,
 * sort and filter handlers map list-source row indexes back to entities.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.DataConverters;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using EntityGridControlResources = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls.Resources.EntityGridControl;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    /// <summary>
    /// Base grid for entity list views.
    /// </summary>
    /// <typeparam name="T">The domain entity type.</typeparam>
    public class EntityGridControl<T> : BaseGridControl where T : DomainEntity
    {
        #region Fields

        /// <summary>
        /// Created directly in design mode and resolved from the container otherwise, so it is
        /// never null after construction.
        /// </summary>
        private ICustomLogger _customLogger;
        /// <summary>
        /// Set only while a column header menu containing the view configuration selector is open,
        /// and cleared by headerMenu_Closed. PopulateColumnsFromViewConfiguration closes the popup
        /// through this reference before it rebuilds columns.
        /// </summary>
        private DataControlPopupMenu _headerPopupMenu;
        /// <summary>
        /// ItemsSource cast to IList&lt;T&gt;. It is null when the source does not implement that
        /// interface, and GetItemAtIndex then logs an error instead of indexing.
        /// </summary>
        private IList<T> _itemsSourceIList;
        /// <summary>
        /// Starts true so the first visible OnLoaded builds the columns. SetViewConfiguration and
        /// PopulateGridColumns set it back to true, and the finally block of
        /// PopulateColumnsFromViewConfiguration clears it.
        /// </summary>
        private bool _columnsRequirePopulate = true;

        /// <summary>
        /// A null value makes PopulateColumnsFromViewConfiguration rebuild every column from
        /// EntityPropertyDescriptorList instead of from a configuration.
        /// </summary>
        protected EntityViewConfiguration<T> _viewConfiguration;

        #region ItemsSource Binding fields
        /// <summary>
        /// True once the ItemsSource binding has been applied for the current
        /// _itemSourcePropertyName. It is reset whenever that name changes.
        /// </summary>
        private bool _isItemSourceBindingValid;
        /// <summary>
        /// Binding path, relative to the DataContext, that UpdateItemsSourceBinding uses for
        /// ItemsSource.
        /// </summary>
        private string _itemSourcePropertyName;
        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a new instance of the EntityGridControl class.
        /// </summary>
        public EntityGridControl(IUnityContainer container, EntityPropertyDescriptorList<T> entityPropertyDescriptorList, ICustomLogger customLogger)
        {
            // The designer has no service locator or container to resolve from, so services are
            // resolved only at run time.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // Each constructor argument that is passed as null falls back to a container
                // lookup. The parameterless constructor relies on this by passing nulls for all of
                // them.
                Container = container ?? ServiceLocator.Current.GetInstance<IUnityContainer>();
                _customLogger = customLogger ?? Container.Resolve<ICustomLogger>();

                EntityPropertyDescriptorList = entityPropertyDescriptorList ?? Container.Resolve<EntityPropertyDescriptorList<T>>();
            }
            else
            {
                // In design mode only a local logger is created, so Container and
                // EntityPropertyDescriptorList stay null.
                _customLogger = new CustomLogger();
            }

            // Logger output is labelled with the concrete runtime type, so subclasses log under
            // their own name.
            _customLogger.SetLoggerName(GetType());
            
            // The right-click handler only forwards to the virtual OnMouseRightButtonUp, so
            // subclasses can change how the context menu opens.
            TableView.MouseRightButtonUp += View_MouseRightButtonUp;
            SelectionChanged += View_SelectionChanged;
            // These three handlers supply values for unbound columns, the missed-time-window sort
            // and the hazmat-code filter.
            CustomUnboundColumnData += EntityGridControl_CustomUnboundColumnData;
            CustomColumnSort += EntityGridControl_CustomColumnSort;
            CustomRowFilter += EntityGridControl_CustomRowFilter;

            // The filter panel is hidden and filtering is driven through the auto filter row,
            // which SetDataBindings controls.
            TableView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            TableView.ShowTotalSummary = true;

            // Defaults: entity context menus are on, default entity actions are included and total
            // summaries are shown.
            EnableEntityContextMenu = true;
            ShowDefaultContextMenuItems = true;
            ShowTotalSummary = true;
            // Declares T as the row type of the items source for the base grid.
            ItemsSourceType = typeof (T);

            // A null band makes AddColumn put new columns directly into Columns.
            DefaultHeaderBand = null;
        }
        /// <summary>
        /// Passes nulls so the container, logger and descriptor list all come from the fallbacks in
        /// the main constructor.
        /// </summary>
        protected EntityGridControl()
            : this(null, null, null)
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the default header band where the newly created columns will be added
        /// </summary>
        public GridControlBand DefaultHeaderBand { get; set; }

        /// <summary>
        /// When false, ShowEntityContextMenu returns without showing anything.
        /// </summary>
        public bool EnableEntityContextMenu { get; set; }
        /// <summary>
        /// Controls whether the IEntityActionsService&lt;T&gt; items are added before subscribers
        /// of EntityContextMenuOpening get their turn.
        /// </summary>
        public bool ShowDefaultContextMenuItems { get; set; }
        /// <summary>
        /// Read at column creation time, to group by ColumnGroupingIndex, and on selection, to
        /// expand the parent group row.
        /// </summary>
        public bool GroupingEnabled { get; set; }

        /// <summary>
        /// Config settings are read-only. They cannot be resized or moved.
        /// </summary>
        public bool IsSharedViewConfiguration { get; set; }

        /// <summary>
        /// Read-only view of the base grid's SortData.
        /// </summary>
        public GridColumnSortData ColumnSortData
        {
            get { return SortData; }
        }

        /// <summary>
        /// Pass-through to the table view. SetDataBindings may replace this with a binding to
        /// InPagedMode.
        /// </summary>
        public bool ShowAutoFilterRow
        {
            get { return TableView.ShowAutoFilterRow; }
            set { TableView.ShowAutoFilterRow = value; }
        }

        /// <summary>
        /// The getter is true only for whole-row multi-selection, so any other selection mode reads
        /// as false. The setter switches only between Row and None.
        /// </summary>
        public bool MultiSelect
        {
            get
            {
                return SelectionMode == MultiSelectMode.Row ;
            }
            set
            {
                if (value)
                {
                    SelectionMode = MultiSelectMode.Row;
                }
                else
                {
                    SelectionMode = MultiSelectMode.None;
                }
            }
        }

        /// <summary>
        /// Service container used to resolve loggers, renderers, template types, menu views and
        /// entity action services.
        /// </summary>
        public IUnityContainer Container { get; set; }
        public EntityPropertyDescriptorList<T> EntityPropertyDescriptorList { get; set; }

        #endregion

        #region Public Method

        /// <summary>
        /// Compares by reference, so passing the same instance again does nothing even if its
        /// contents were edited. The populate is not forced: while the control is hidden it only
        /// marks the columns dirty, and OnLoaded later does the work.
        /// </summary>
        public void SetViewConfiguration(EntityViewConfiguration<T> viewConfiguration)
        {
            if (!ReferenceEquals(viewConfiguration, _viewConfiguration))
            {
                _viewConfiguration = viewConfiguration;
                _columnsRequirePopulate = true;
                PopulateColumnsFromViewConfiguration(clearSorting: true, force: false);
            }
        }

        /// <summary>
        /// Populates grid columns using the default set of entity property descriptors.
        /// </summary>
        public void PopulateGridColumns()
        {
            // A null configuration makes the forced rebuild create columns from the descriptor
            // list, and existing sorting is kept.
            PopulateGridColumns(clearSorting: false, viewConfiguration: null);
        }

        /// <summary>
        /// Populate grid columns with the supplied view configuration.
        /// </summary>
        /// <param name="viewConfiguration">The view configuration to apply.</param>
        public void PopulateGridColumns(EntityViewConfiguration<T> viewConfiguration)
        {
            // Keeps the current sorting and forces the rebuild from the given configuration.
            PopulateGridColumns(false, viewConfiguration);
        }

        /// <summary>
        /// Populate grid columns with the clearSortings option and viewConfiguration.
        /// </summary>
        /// <param name="clearSorting">The flags to clear sorting or not.</param>
        /// <param name="viewConfiguration">The view configuration to apply.</param>
        public void PopulateGridColumns(bool clearSorting, EntityViewConfiguration<T> viewConfiguration)
        {
            // Replaces any configuration that is already set, including with null, and forces an
            // immediate rebuild even when the control is not visible.
            _viewConfiguration = viewConfiguration;
            _columnsRequirePopulate = true;
            PopulateColumnsFromViewConfiguration(clearSorting, true);
        }

        /// <summary>
        /// Populates grid columns using the set of entity property descriptors.
        /// </summary>
        /// <param name="propertyDescriptorList">The property descriptors to use for the columns.</param>
        public void PopulateGridColumns(EntityPropertyDescriptorList<T> propertyDescriptorList)
        {
            // Replacing the descriptor list also resets _viewConfiguration to null through
            // PopulateGridColumns, so the new descriptors fully define the columns.
            EntityPropertyDescriptorList = propertyDescriptorList;
            PopulateGridColumns();
        }

        /// <summary>
        /// Shortcut that applies default binding options. It returns early, with an error logged,
        /// when there is no DataContext yet.
        /// </summary>
        public void SetDataBindings()
        {
            if (DataContext == null)
            {
                _customLogger.LogError("DataContext not set before calling SetDataBindings for entity " + typeof(T).Name, false);
                return;
            }

            SetDataBindings(new EntityGridBindingOptions());
        }

        public void SetDataBindings(EntityGridBindingOptions bindingOptions)
        {
            // Bindings are relative to the DataContext, so without one nothing is bound and only
            // an error is logged.
            if (DataContext == null)
            {
                _customLogger.LogError("DataContext not set before calling SetDataBindings for entity " + typeof(T).Name, false);
                return;
            }

            // For focus-aware view models, the grid's focused row and the view model's FocusedItem
            // stay in sync both ways. The PropertyChanged trigger pushes each focus change to the
            // view model at once.
            if (DataContext is IFocusAware<T>)
            {
                var focusedRowBinding = new Binding
                {
                    Path = new PropertyPath("FocusedItem"),
                    Mode = BindingMode.TwoWay,
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                };
                TableView.SetBinding(DataViewBase.FocusedRowProperty, focusedRowBinding);
            }

            // For paging-aware view models, InPagedMode flows one way into the control. The
            // inverted converter shows the auto filter row only when the view model is not in
            // paged mode.
            if (DataContext is IPagingAware<T>)
            {
                var setInPaging = new Binding
                {
                    Path = new PropertyPath("InPagedMode"),
                    Mode = BindingMode.OneWay
                };

                SetBinding(InPagedModeProperty, setInPaging);

                var setAutoFilterRow = new Binding
                {
                    Path = new PropertyPath("InPagedMode"),
                    Mode = BindingMode.OneWay,
                    Converter = new BooleanToInvertedBooleanConverter()
                };

                TableView.SetBinding(TableView.ShowAutoFilterRowProperty, setAutoFilterRow);
            }
            else
            {
                // AutofilterRow is only set during construction, not every time <code>InPagedMode</code> changes.
                // If this is being done on a view model that is being reused, we can end up with an updated autofilterrow but a pagingaware.
                // In hazmat, we will hit the paging cap and show paging bar, and then navigate to a non paging aware datacontext
                // So to make sure we always have the auto filter, we set the manually here.
                TableView.ShowAutoFilterRow = true;
            }
        }

        /// <summary>
        /// Only a change of property name invalidates the binding. UpdateItemsSourceBinding applies
        /// it now if the control is visible, or OnLoaded applies it later.
        /// </summary>
        public void SetItemsSourceBinding(string itemsSourceProperty)
        {
            if (itemsSourceProperty != _itemSourcePropertyName)
            {
                _itemSourcePropertyName = itemsSourceProperty;
                _isItemSourceBindingValid = false;

                UpdateItemsSourceBinding();
            }           
        }

        /// <summary>
        /// Affects only the columns that exist at call time, so columns created by a later populate
        /// keep their default setting.
        /// </summary>
        public void ApplyAutoRowFilterProperties(AutoRowFilterUpdateType autoRowFilterUpdateType)
        {
            foreach (GridColumn gridColumn in Columns)
            {
                // Only Immediate switches on per-keystroke filtering. DelayedPageChange,
                // DelayedSearch and any other value switch it off.
                switch (autoRowFilterUpdateType)
                {
                    case AutoRowFilterUpdateType.Immediate:
                        // Immediate update happens on every keystroke
                        gridColumn.ImmediateUpdateAutoFilter = true;
                        break;

                    case AutoRowFilterUpdateType.DelayedPageChange:
                    case AutoRowFilterUpdateType.DelayedSearch:
                    default:
                        // Delayed update waits before raising the value changed event
                        gridColumn.ImmediateUpdateAutoFilter = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Any order other than Descending, including None, maps to Ascending.
        /// </summary>
        public SortingDetail.OrderType GetSortingDetailOrderType(ColumnSortOrder type)
        {
            return type == ColumnSortOrder.Descending ? SortingDetail.OrderType.Descending : SortingDetail.OrderType.Ascending;
        }

        /// <summary>
        /// The index is a list-source index, as supplied by the grid's unbound-data, sort and
        /// filter events.
        /// </summary>
        public T GetItemAtIndex(int index)
        {
            if (_itemsSourceIList != null)
            {
                return _itemsSourceIList[index];
            }
            
            // When ItemsSource is not an IList<T>, this logs with an assert and returns null,
            // because T is a reference type here.
            _customLogger.LogError("ItemsSource should implement IList or ObservableCollection for entity type " + typeof(T).Name + ".", assert: true);

            return default(T);
        }

        public T GetSelectedItemAtIndex(int index)
        {
            // Indexes the selection rather than the items source. The result is null when there is
            // no selection collection or the entry is not a T.
            return SelectedItems?[index] as T;
        }

        /// <summary>
        /// Wrapping the loop in Begin/EndDataUpdate makes the grid refresh once rather than once
        /// per column.
        /// </summary>
        public void DisableColumnSorting()
        {
            BeginDataUpdate();

            foreach (var gridColumn in Columns)
            {
                gridColumn.AllowSorting = DefaultBoolean.False;
            }

            EndDataUpdate();           
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Deferred column population and ItemsSource binding happen here. OnLoaded clears sorting,
        /// unlike the PopulateGridColumns overloads.
        /// </summary>
        protected override void OnLoaded(object sender, RoutedEventArgs e)
        {
            base.OnLoaded(sender, e);

            // In the designer the container and descriptor list are null, so neither step can run.
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            PopulateColumnsFromViewConfiguration(clearSorting: true, force: false);
            UpdateItemsSourceBinding();
        }

        /// <summary>
        /// The cache is updated before the base processes the new source, so later row-index
        /// lookups read from the new list.
        /// </summary>
        protected override void OnItemsSourceChanged(object oldValue, object newValue)
        {
            _itemsSourceIList = newValue as IList<T>;
            base.OnItemsSourceChanged(oldValue, newValue);
        }

        /// <summary>
        /// Column header menus get hide and restore items unless the configuration is shared. They
        /// then get either the view configuration selector, when the view model saves
        /// configurations automatically, or a reset-positions item. Total summary menus get remove
        /// items and, when summaries are shown, selected-total and average options.
        /// </summary>
        protected override void OnShowGridMenu(object sender, GridMenuEventArgs e)
        {
            switch (e.MenuType)
            {
                case GridMenuType.Column:

                    // Shared configurations are read-only, so hide and restore are left out of the
                    // menu.
                    if (!IsSharedViewConfiguration)
                    {
                        var hideColumnMenuItem = new BarButtonItem
                        {
                            Name = "hideColumn",
                            Content = string.Format(EntityGridControlResources.HideColumn, e.MenuInfo.Column.Header),
                            Tag = e.MenuInfo.Column
                        };

                        hideColumnMenuItem.ItemClick += HideColumnMenuItem_ItemClick;
                        // Disabled when only one column is visible, so the last visible column
                        // cannot be hidden.
                        hideColumnMenuItem.IsEnabled = TableView.VisibleColumns.Count > 1;

                        e.Customizations.Add(hideColumnMenuItem);

                        var restoreColumnMenuItem = new BarSubItem
                        {
                            Name = "restoreColumns",
                            Content = EntityGridControlResources.RestoreColumns
                        };

                        // A descriptor counts as hidden when its ListViewDisplay is not None and
                        // its column is either missing or not visible.
                        var hiddenPropertyDescriptorList = new List<EntityPropertyDescriptor>();
                        foreach (var propertyDescriptor in EntityPropertyDescriptorList)
                        {
                            if (propertyDescriptor.ListViewDisplay != DisplayMode.None)
                            {
                                var column = Columns.GetColumnByName(propertyDescriptor.Identifier);
                                if (column == null || !column.Visible)
                                {
                                    hiddenPropertyDescriptorList.Add(propertyDescriptor);
                                }
                            }
                        }

                        // Items are listed alphabetically by title. Each item name joins the
                        // descriptor identifier with the clicked column's name, and the Any check
                        // skips a name that is already in the submenu.
                        foreach (var hiddenProperty in hiddenPropertyDescriptorList.OrderBy(p => p.Title))
                        {
                            string restoreColumnName = hiddenProperty.Identifier + e.MenuInfo.Column.Name;
                            if (!restoreColumnMenuItem.ItemLinks.Any(il => ((BarItemLink)il).BarItemName.Equals(restoreColumnName)))
                            {
                                // DataContext carries the right-clicked column's name and Tag
                                // carries the descriptor identifier. OnRestoreMenuItem reads both.
                                var restoreMenuItem = new BarButtonItem
                                                      {
                                                          Name = restoreColumnName,
                                                          Content = hiddenProperty.Title,
                                                          DataContext = e.MenuInfo.Column.Name.ToString(),
                                                          Tag = hiddenProperty.Identifier
                                                      };
                                restoreMenuItem.ItemClick += RestoreColumnMenuItem_ItemClick;

                                restoreColumnMenuItem.ItemLinks.Add(restoreMenuItem);
                            }
                        }

                        // Greys out the submenu when nothing is hidden, instead of leaving it out.
                        if (restoreColumnMenuItem.ItemLinks.Count <= 0)
                        {
                            restoreColumnMenuItem.IsEnabled = false;
                        }

                        e.Customizations.Add(restoreColumnMenuItem);
                    }
                    // The selector control is built from a template whose DataContext is bound to
                    // this grid's DataContext, so it works against the same configurable view
                    // model.
                    if (DataContext is IConfigurableListViewModel<T> && ((IConfigurableListViewModel<T>)DataContext).AutomaticallySaveViewConfigurations)
                    {
                        var viewConfigurationSelectorTemplate = new FrameworkElementFactory(typeof(EntityViewConfigurationSelector));
                        viewConfigurationSelectorTemplate.SetBinding(FrameworkElement.DataContextProperty, new Binding {Source = DataContext});

                        var viewConfigurationSelectorItem = new BarStaticItem
                        {
                            Name = "viewConfigurationSelector",
                            DataContext = this.DataContext,
                            ContentTemplate = new DataTemplate
                            {
                                VisualTree = viewConfigurationSelectorTemplate
                            }
                        };

                        e.Customizations.Add(viewConfigurationSelectorItem);

                        // Remembered so a rebuild triggered from the selector can close the menu
                        // first. The Closed handler clears the reference.
                        _headerPopupMenu = e.MenuInfo.Menu;
                        _headerPopupMenu.Closed += headerMenu_Closed;
                    }
                    else
                    {
                        //custom view config items
                        BarButtonItem resetColumnPositionsMenuItem = new BarButtonItem()
                        {
                            Name = "resetColumnPositions",
                            Content = EntityGridControlResources.ResetColumnPositionsCaption
                        };
                        // Offered only when the view model does not save configurations
                        // automatically.
                        resetColumnPositionsMenuItem.ItemClick += ResetColumnPositionMenuItem_ItemClick;

                        e.Customizations.Add(resetColumnPositionsMenuItem);

                    }
                    break;

                case GridMenuType.TotalSummary:
                    // Added in every case. The selected-total and average items are added only
                    // when total summaries are shown.
                    foreach (var gridSummaryItem in GetRemoveSummaryBarItemList())
                    {
                        e.Customizations.Add(gridSummaryItem);
                    }

                    if (this.ShowTotalSummary)
                    {
                        e.Customizations.Add(GetShowTotalForSelectedItemsMenuItem());
                        e.Customizations.Add(GetShowAverageSummaryMenuItem());
                    }

                    break;
            }
        }

        protected override void OnRestoreMenuItem(BarButtonItem menuItem)
        {
            // The clicked column name comes from the menu item's DataContext and the restored
            // identifier from its Tag, as set in OnShowGridMenu.
            var clickedOnColumnName = menuItem.DataContext as string;

            try
            {
                var clickedOnColumn = Columns.GetColumnByName(clickedOnColumnName);
                var restoreColumn = Columns.GetColumnByName(menuItem.Tag as string);

                // An existing hidden column is made visible again rather than recreated.
                if (restoreColumn != null)
                {
                    restoreColumn.Visible = true;

                    // Show in an approx. same position on grid where right-clicked
                    if (restoreColumn.VisibleIndex < clickedOnColumn.VisibleIndex)
                    {
                        restoreColumn.VisibleIndex = clickedOnColumn.VisibleIndex;
                    }
                    else
                    {
                        restoreColumn.VisibleIndex = clickedOnColumn.VisibleIndex + 1; 
                    }

                    // Align restored column with where user right-clicked
                    restoreColumn.Fixed = clickedOnColumn.Fixed;
                }
                else
                {
                    // With no column to show, a descriptor is looked up first by the menu item
                    // name and then by the identifier in Tag, and a new column is created next to
                    // the clicked one.
                    var propertyDescriptor = EntityPropertyDescriptorList.Find(p => p.Identifier == menuItem.Name);

                    // Unbound related entity properties have no property descriptor specified in the menu item name
                    if (propertyDescriptor == null)
                    {
                        propertyDescriptor = EntityPropertyDescriptorList.Find(p => p.Identifier == menuItem.Tag.ToString());
                    }

                    var newColumn = AddColumn(propertyDescriptor);
                    newColumn.VisibleIndex = clickedOnColumn.VisibleIndex + 1;

                    // Align newly created column with where user right-clicked
                    newColumn.Fixed = clickedOnColumn.Fixed;
                }
            }
            catch (Exception exc)
            {
                // Any exception from the lookups or from column creation is logged without an
                // assert, and the menu action then has no further effect.
                _customLogger.LogError("Unable to restore column. Exception thrown. " , exc, assert: false);
            }

        }

        protected override object GetSummaryItemCount()
        {
            // In paged mode with at least one item, and when not exporting, the summary shows the
            // page's first and last item numbers and the total count through the resource format.
            // Otherwise the base count is used.
            var dataContext = DataContext as IEntityListViewModel;

            if (dataContext != null &&
                dataContext.InPagedMode &&
                dataContext.ItemCount > 0 &&
                !IsExporting)
            {
                return string.Format(EntityGridControlResources.SummaryItemCountPageModeFormat, dataContext.FirstItemOnPageNum, dataContext.LastItemOnPageNum, dataContext.ItemCount);
            }
            return base.GetSummaryItemCount();
        }

        protected virtual void OnMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Only data rows with non-negative handles count, and only when the right-clicked row
            // is already selected. A right-click on an unselected row shows no entity menu.
            var rowHandle = TableView.GetRowHandleByMouseEventArgs(e);
            if (rowHandle >= 0)
            {
                if (GetSelectedRowHandles().Contains(rowHandle))
                {
                    ShowEntityContextMenu();
                }
            }
        }

        /// <summary>
        /// Tells the base grid not to save the current layout when the grid loads.
        /// </summary>
        protected override bool SaveCurrentLayoutOnGridLoaded
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region Private Methods

        private void ShowEntityContextMenu()
        {
            // Nothing is shown when the entity context menu is disabled or nothing is selected.
            if (!EnableEntityContextMenu)
            {
                return;
            }

            if (SelectedItems.Count <= 0)
            {
                return;
            }

            var menuItemsGathered = new List<IContextMenuItem>();
            // The view is resolved before the menu items are gathered, so it is resolved even when
            // no items end up being shown.
            var contextMenuView = Container.Resolve<IContextMenuView>();

            var selectedItems = new List<T>();
            // The explicit cast in foreach requires every selected item to be a T.
            foreach (T item in SelectedItems)
            {
                selectedItems.Add(item);
            }

            if (ShowDefaultContextMenuItems)
            {
                var entityActionsService = Container.Resolve<IEntityActionsService<T>>();
                // Default items come from the entity actions service for the whole selection plus
                // the current item.
                menuItemsGathered.AddRange(entityActionsService.GetContextMenuItems(selectedItems, CurrentItem as T));
            }

            // Subscribers receive the same list instances that are checked for emptiness and
            // displayed afterwards.
            FireEntityContextMenuOpening(selectedItems, menuItemsGathered);

            if (menuItemsGathered.Count > 0)
            {
                contextMenuView.ViewModel.ContextMenuItems = menuItemsGathered;
                // The default item is the first ContextMenuItem flagged IsDefault, or null when
                // there is none.
                contextMenuView.ViewModel.DefaultMenuItem = menuItemsGathered.OfType<Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions.ContextMenuItem>().FirstOrDefault(i => i.IsDefault);
                contextMenuView.Show();
            }
        }

        private void FireEntityContextMenuOpening(List<T> targetItems, List<IContextMenuItem> menuItems)
        {
            // The event is raised only when it has subscribers.
            if (EntityContextMenuOpening != null)
            {
                var payload = new ContextMenuOpeningPayload(targetItems, menuItems);
                EntityContextMenuOpening(payload);
            }
        }

        /// <summary>
        /// Adds a GridColumn using the member descriptor to configure column specific items.
        /// </summary>
        /// <param name="propertyDescriptor">Member descriptor.</param>
        /// <param name="visible">Set to false so they are hidden by default.</param>
        /// <returns>GridColumn.</returns>
        protected virtual GridColumn AddColumn(EntityPropertyDescriptor propertyDescriptor, bool visible = true)
        {
            // Name holds the descriptor identifier, which GetColumnByName lookups elsewhere in
            // this class rely on, while FieldName holds the property path. Tag keeps the
            // descriptor for the sort handler. ConsiderForNumericSort switches to custom sorting
            // so CustomColumnSort is consulted.
            var newColumn = new GridColumn
            {
                Name = propertyDescriptor.Identifier,
                FieldName = propertyDescriptor.Name,
                Header = propertyDescriptor.Title,
                AllowEditing = propertyDescriptor.AllowEditing ? DefaultBoolean.True : DefaultBoolean.False,
                AllowSorting = propertyDescriptor.AllowSorting ? DefaultBoolean.True : DefaultBoolean.False,
                AllowAutoFilter = propertyDescriptor.AllowAutoFilter,
                Fixed = propertyDescriptor.ListViewLockMode,
                SortMode = propertyDescriptor.ConsiderForNumericSort ? DevExpress.XtraGrid.ColumnSortMode.Custom : propertyDescriptor.SortMode,
                Tag = propertyDescriptor,
                Visible = visible
            };

            // List-valued related properties are only flagged as related. Single related entities
            // also have their field name adjusted through AssignRelatedEntityFieldName.
            var isRelatedEntityPropertyDescriptor = false;

            var rpd = propertyDescriptor as RelatedEntityListPropertyDescriptor;
            if (rpd != null)
            {
                isRelatedEntityPropertyDescriptor = true;
            }
            else
            {
                var r = propertyDescriptor as RelatedEntityPropertyDescriptor;
                if (r != null)
                {
                    AssignRelatedEntityFieldName(newColumn, r);
                    isRelatedEntityPropertyDescriptor = true;
                }
            }

            // Bound related-entity columns get an explicit binding on their field name. Unbound
            // ones get their values from CustomUnboundColumnData instead.
            if (isRelatedEntityPropertyDescriptor && !propertyDescriptor.IsUnbound)
            {
                newColumn.Binding = new Binding(newColumn.FieldName);
            }

            // A width of 0 or NaN means automatic: best fit over all rows, resizable. Any other
            // width is applied as given.
            if (propertyDescriptor.Width == 0 || double.IsNaN(propertyDescriptor.Width))
            {
                newColumn.AllowBestFit = DefaultBoolean.True;
                newColumn.BestFitArea = BestFitArea.All;
                newColumn.BestFitMode = DevExpress.Xpf.Core.BestFitMode.AllRows;
                newColumn.FixedWidth = false;
                newColumn.AllowResizing = DefaultBoolean.True;
            }
            else
            {
                newColumn.Width = propertyDescriptor.Width;
            }

            // The header template type is resolved from the container, and only the runtime type
            // of the resolved instance is used as the element factory type, so the template
            // creates new instances of that type.
            if (propertyDescriptor.ColumnHeaderTemplateType != null)
            {
                // This branch runs when the template type is IPurchasableColumnHeaderRenderer
                // itself or a type it derives from. Unpurchased features get the purchasable
                // header, and purchased ones a text-wrapping header.
                if (propertyDescriptor.ColumnHeaderTemplateType.IsAssignableFrom(typeof(IPurchasableColumnHeaderRenderer)))
                {
                    if (!UserPermissions.Current.Purchased(propertyDescriptor.PurchasableFeature, propertyDescriptor.PurchasableModule))
                    {
                        newColumn.HeaderTemplate = CreatePurchasableColumnHeaderTemplate(propertyDescriptor);
                    }
                    else
                    {
                        newColumn.HeaderTemplate = new DataTemplate
                        {
                            VisualTree = new FrameworkElementFactory(Container.Resolve<ITextWrappingColumnHeaderRenderer>().GetType())
                        };
                    }
                }
                else
                {
                    newColumn.HeaderTemplate = new DataTemplate
                    {
                        VisualTree = new FrameworkElementFactory(Container.Resolve(propertyDescriptor.ColumnHeaderTemplateType).GetType())
                    };
                }
            }

            // The cell template uses the same resolve-then-take-the-runtime-type pattern as the
            // header.
            if (propertyDescriptor.DisplayDataTemplateType != null)
            {
                newColumn.CellTemplate = new DataTemplate
                {
                    VisualTree = new FrameworkElementFactory(Container.Resolve(propertyDescriptor.DisplayDataTemplateType).GetType())
                };
            }

            // Unbound columns get a qualified field name, filter on display text, and always use
            // custom sorting. This overrides the SortMode chosen above.
            if (propertyDescriptor.IsUnbound)
            {
                newColumn.FieldName = EntityPropertyTool.GetQualifiedUnboundPropertyName(propertyDescriptor.Name);
                newColumn.UnboundType = propertyDescriptor.UnboundType;
                newColumn.ColumnFilterMode = ColumnFilterMode.DisplayText;
                newColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            }

            // Some formatting such as DATETIMERANGE has no BaseEditSettings, but has a custom converter 
            // DataValueConverter.cs. Not actually sure what ShowEditor does in this case. We just need it 
            // so we can display formatted data. 
            if (propertyDescriptor.FormatExpression != null)
            {
                // IDate columns get a date editor and filter on values. Other formatted columns
                // get a text editor, filter on display text, and apply the format as display
                // format unless the column data type is TimeSpan. This replaces any filter mode
                // set by the unbound branch.
                if (propertyDescriptor.Type == typeof (IDate))
                {
                    var dataEditSettings = new DateEditSettings();
                    newColumn.ColumnFilterMode = ColumnFilterMode.Value;
                    newColumn.EditSettings = dataEditSettings;
                }
                else
                {
                    var textEditSettings = new TextEditSettings();
                    //The format only concerns the display format if the column type is time span.
                    if (propertyDescriptor.ColumnDataType != typeof (TimeSpan))
                    {
                        textEditSettings.DisplayFormat = propertyDescriptor.FormatExpression;
                    }
                    newColumn.ColumnFilterMode = ColumnFilterMode.DisplayText;
                    newColumn.EditSettings = textEditSettings;
                }
            }

            // A configured default band receives the column instead of the grid's top-level
            // Columns collection.
            if (DefaultHeaderBand != null)
            {
                DefaultHeaderBand.Columns.Add(newColumn);
            }
            else
            {
                Columns.Add(newColumn);
            }

            // Grouping is applied only if GroupingEnabled is already true when the column is
            // added. A negative index means no grouping.
            if (GroupingEnabled && propertyDescriptor.ColumnGroupingIndex >= 0)
            {
                GroupBy(newColumn, propertyDescriptor.ColumnGroupingIndex);
            }

            // Summaries are keyed on SummaryPropertyName and shown under this column.
            if (propertyDescriptor.SummaryType != SummaryItemType.None)
            {
                TotalSummary.Add(new GridSummaryItem
                {
                    FieldName = propertyDescriptor.SummaryPropertyName,
                    SummaryType = propertyDescriptor.SummaryType,
                    ShowInColumn = newColumn.FieldName,
                    DisplayFormat = propertyDescriptor.SummaryFormatExpression,
                    Tag = propertyDescriptor
                });

                // Sum summaries also get a hidden Custom summary on the same field and column,
                // tagged with a fixed string so it can be found by that tag.
                if (propertyDescriptor.SummaryType == SummaryItemType.Sum)
                {
                    TotalSummary.Add(new GridSummaryItem
                    {
                        FieldName = propertyDescriptor.SummaryPropertyName,
                        SummaryType = SummaryItemType.Custom,
                        ShowInColumn = newColumn.FieldName,
                        DisplayFormat = propertyDescriptor.SummaryFormatExpression,
                        Tag = "TotalForSelectedItemsTag",
                        Visible = false
                    });
                }
            }

            return newColumn;
        }


        private void ApplyColumnAttributes(GridColumn gridColumn, ColumnAttributes attributes)
        {
            // The fixed style is always taken from the attributes.
            // PopulateColumnsFromViewConfiguration resets it to None for all columns beforehand.
            gridColumn.Fixed = attributes.FixedColumnStyle;

            // Width changes only when the rendered width differs from the stored one. Width is
            // first set to a different value (0 if NaN, otherwise NaN) so that the final
            // assignment is a real change even when Width already equals the target. For example,
            // with Width 120, ActualWidth 95 and a target of 120, Width goes to NaN and then back
            // to 120.
            if (gridColumn.ActualWidth != attributes.Width)
            {
                if (double.IsNaN(gridColumn.Width.Value))
                {
                    gridColumn.Width = 0;
                }
                else
                {
                    gridColumn.Width = double.NaN;
                }

                gridColumn.Width = attributes.Width;
            }
        }

        private ColumnSortOrder GetDevExpressSortOrder(SortingDetail.OrderType type)
        {
            // Any direction other than Ascending or Descending maps to None, which leaves the
            // column unsorted.
            switch (type)
            {
                case SortingDetail.OrderType.Ascending:
                    return ColumnSortOrder.Ascending;
                case SortingDetail.OrderType.Descending:
                    return ColumnSortOrder.Descending;
                default:
                    return ColumnSortOrder.None;
            }
        }
        #endregion

        #region ItemsSource Binding
        /// <summary>
        /// Updates the binding for ItemsSource, using the current BindingPath property
        /// </summary>
        private void UpdateItemsSourceBinding()
        {
            // Skipped while the control is hidden or the binding is already current. OnLoaded
            // calls this again so a deferred binding is applied.
            if (!IsVisible || _isItemSourceBindingValid)
            {
                return;
            }
            
            var itemsSourceBinding = new Binding
            {
                Path = new PropertyPath(_itemSourcePropertyName)
            };

            // The path is relative to the DataContext, so ItemsSource follows that property of the
            // view model.
            SetBinding(ItemsSourceProperty, itemsSourceBinding);
            _isItemSourceBindingValid = true;
        }
        #endregion

        /// <summary>
        /// Populates columns in grid from view configuration.
        /// Columns not in view configuration are removed if configuration
        /// is not null or empty.
        /// If configuration is null rebuilds the columns using entity descriptor attributes.
        /// </summary>
        /// <param name="clearSorting">Clears sorting before rebuilding columns.</param>
        /// <param name="force">Forces columns to populate immediatly.</param>
        protected virtual void PopulateColumnsFromViewConfiguration(bool clearSorting, bool force)
        {
            // Calls that are not forced need both visibility and the dirty flag. A forced call
            // rebuilds regardless of either.
            if (!force && (!IsVisible || !_columnsRequirePopulate))
            {
                return;
            }

            // A wait indicator and a debug log scope surround the whole rebuild.
            using (new ApplicationWaitService())
            {
                using (_customLogger.CreateDebugScope(MethodBase.GetCurrentMethod()))
                {
                    // The configuration is read once, so the whole rebuild uses a single snapshot.
                    var viewConfiguration = _viewConfiguration;

                    //If you don't close the open popup menu here it will mess up the grid.
                    if (_headerPopupMenu != null)
                    {
                        // Any open header menu is closed before its columns are changed underneath
                        // it.
                        _headerPopupMenu.ClosePopup();
                    }

                    try
                    {
                        // OnClearSorting runs before the grid's own sorting is cleared, so
                        // subclasses see the old sort state.
                        if (clearSorting)
                        {
                            OnClearSorting();
                            ClearSorting();
                        }

                        // Batching starts here and is ended in the finally block in reverse order,
                        // so the grid refreshes once even if the rebuild throws.
                        BeginDataUpdate();
                        View.BeginInit();
                        Columns.BeginUpdate();

                        OnPopulateColumnsStarted();

                        // All columns are unfixed first. ApplyColumnAttributes then restores the
                        // fixed style only for configured columns.
                        foreach (var gridColumn in Columns)
                        {
                            gridColumn.Fixed = FixedStyle.None;
                        }

                        if (viewConfiguration != null)
                        {
                            // The shared flag decides, at the end of the rebuild, whether columns
                            // can be moved or fixed. OnShowGridMenu also reads it.
                            IsSharedViewConfiguration = viewConfiguration.IsShared;

                            // Holds the identifiers of every column the configuration mentions.
                            // Any other column is removed further down.
                            var ColumnsToConfigureInGrid = new HashSet<string>();

                            // Displayed columns are created when missing, or made visible with
                            // sorting cleared, so the sorting loop below is the only source of
                            // sort order.
                            for (var i = 0; i < viewConfiguration.ColumnsToDisplay.Count; ++i)
                            {
                                var attribute = viewConfiguration.ColumnsToDisplay[i];
                                var gridColumn = Columns.GetColumnByName(attribute.Identifier);
                                ColumnsToConfigureInGrid.Add(attribute.Identifier);

                                if (gridColumn == null)
                                {
                                    gridColumn = AddColumn(attribute.PropertyDescriptor);
                                }
                                else
                                {
                                    gridColumn.Visible = true;
                                    gridColumn.SortIndex = -1;
                                    gridColumn.SortOrder = ColumnSortOrder.None;
                                }

                                ApplyColumnAttributes(gridColumn, attribute);
                            }

                            // Hidden columns are processed the same way, but kept invisible. An
                            // identifier that appears in both lists ends up hidden because this
                            // loop runs second.
                            for (var i = 0; i < viewConfiguration.ColumnsToHide.Count; ++i)
                            {
                                var attribute = viewConfiguration.ColumnsToHide[i];
                                var gridColumn = Columns.GetColumnByName(attribute.Identifier);
                                ColumnsToConfigureInGrid.Add(attribute.Identifier);

                                if (gridColumn == null)
                                {
                                    gridColumn = AddColumn(attribute.PropertyDescriptor, false);
                                }
                                else
                                {
                                    gridColumn.Visible = false;
                                    gridColumn.SortIndex = -1;
                                    gridColumn.SortOrder = ColumnSortOrder.None;
                                }

                                ApplyColumnAttributes(gridColumn, attribute);
                            }

                            // Every name in the set now has a column, so equal counts mean there
                            // are no extra columns, given unique names. The loop runs backwards so
                            // RemoveAt does not shift the indexes still to be visited.
                            if (Columns.Count != ColumnsToConfigureInGrid.Count)
                            {
                                for (var i = Columns.Count - 1; i >= 0; --i)
                                {
                                    var col = Columns[i];
                                    if (!ColumnsToConfigureInGrid.Contains(col.Name))
                                    {
                                        Columns.RemoveAt(i);
                                    }
                                }
                            }

                            // Sort priority follows the list order, and identifiers with no column
                            // are skipped. For example, details [Date descending, Name ascending]
                            // give Date SortIndex 0 Descending and Name SortIndex 1 Ascending.
                            for (var i = 0; i < viewConfiguration.SortingDetails.Count; ++i)
                            {
                                var sortingDetail = viewConfiguration.SortingDetails[i];
                                var gridColumn = Columns.GetColumnByName(sortingDetail.ColumnIdentifier);
                                if (gridColumn != null)
                                {
                                    gridColumn.SortIndex = i;
                                    gridColumn.SortOrder = GetDevExpressSortOrder(sortingDetail.Direction);
                                }
                            }

                            // The visible order follows ColumnsToDisplay, so the third entry gets
                            // VisibleIndex 2. This runs after creation and removal, so every
                            // looked-up column exists.
                            for (var i = 0; i < viewConfiguration.ColumnsToDisplay.Count; ++i)
                            {
                                var attribute = viewConfiguration.ColumnsToDisplay[i];
                                var column = Columns.GetColumnByName(attribute.Identifier);
                                column.VisibleIndex = i;
                            }
                        }
                        else
                        {
                            // Without a configuration, summaries and columns are cleared and
                            // rebuilt from the descriptors. Descriptors with DisplayMode.None are
                            // skipped, Default ones are visible, and the rest are created hidden
                            // so they can be restored from the menu later.
                            IsSharedViewConfiguration = false;
                            TotalSummary.Clear();
                            Columns.Clear();

                            foreach (var propertyDescriptor in EntityPropertyDescriptorList)
                            {
                                if (propertyDescriptor.ListViewDisplay != DisplayMode.None)
                                {
                                    AddColumn(propertyDescriptor, visible: propertyDescriptor.ListViewDisplay == DisplayMode.Default);
                                }
                            }
                        }

                        // Shared configurations lock column moving and the fixed-column menu.
                        // Other configurations allow both.
                        View.AllowColumnMoving = !IsSharedViewConfiguration;

                        var tableView = View as TableView;
                        if (tableView != null)
                        {
                            tableView.AllowFixedColumnMenu = !IsSharedViewConfiguration;
                        }
                    }
                    finally
                    {
                        // The completed hook runs before batching ends. The dirty flag is cleared
                        // even when the rebuild throws, so a failed rebuild is not retried by a
                        // later call that is not forced.
                        OnPopulateColumnsCompleted();

                        Columns.EndUpdate();
                        View.EndInit();
                        EndDataUpdate();
                        _columnsRequirePopulate = false;
                    }
                }
            }
        }
        /// <summary>
        /// Subclass hook that runs just before the grid's sorting is cleared.
        /// </summary>
        protected virtual void OnClearSorting()
        {
        }

        /// <summary>
        /// Subclass hook that runs after batching has started and before any column is touched.
        /// </summary>
        protected virtual void OnPopulateColumnsStarted()
        {
        }

        /// <summary>
        /// Subclass hook that runs in the finally block, while updates are still batched.
        /// </summary>
        protected virtual void OnPopulateColumnsCompleted()
        {
        }

        #region Private Event Handlers
        void View_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Forwards to the virtual handler so subclasses can override it.
            OnMouseRightButtonUp(sender, e);
        }

        protected virtual void EntityGridControl_CustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            // Only get requests are answered. Set requests are ignored.
            if (!e.IsGetData)
            {
                return;
            }

            // There are two outcomes when handling custom unbound column data. 
            // 1) Standard custom properties, in which case return the values, and the UnboundValue that was passed in. 
            // 2) Expanded related entity context, where we need to grab the entity from the GridUnboundRowData datasource and that along with the
            //    propertyname will be passed to the renderer. 
            if (e.Column.FieldName.Contains("CustomProperties"))
            {
                // When printing a selection, the indexing of the list source must be based on the actual selection index, not GridOption index.
                T item = View.PrintSelectedRowsOnly ?
                         GetSelectedItemAtIndex(e.ListSourceRowIndex) :
                         GetItemAtIndex(e.ListSourceRowIndex);

                // A missing item shows as an empty string.
                if (item == null)
                {
                    e.Value = string.Empty;
                    return;
                }

                // Values stored per entity are keyed by column Name, which is the descriptor
                // identifier.
                var customProperties = item.CustomProperties;

                object propertyValue = null;

                // Field names that contain CustomProperties without starting with it name a real
                // property. It is read by reflection after the _UNBOUND suffix is removed.
                if (!e.Column.FieldName.StartsWith("CustomProperties"))
                {
                    string nonUnbound = e.Column.FieldName.Replace("_UNBOUND", "");

                    ReflectionPropertyAccessor accessor = new ReflectionPropertyAccessor(item, nonUnbound);
                    propertyValue = accessor.GetValue(item);
                }

                // The reflected value takes precedence. The dictionary entry is used only when
                // reflection yields null.
                if (customProperties != null && customProperties.ContainsKey(e.Column.Name) ||
                    propertyValue != null)
                {

                    if (propertyValue == null)
                    {
                        propertyValue = customProperties[e.Column.Name];
                    }


                    // Numeric values (long or double) in DateTime unbound columns are passed
                    // through DurationToTimeSpanConverter instead of being shown raw.
                    if (e.Column.UnboundType == UnboundColumnType.DateTime)
                    {
                        if (propertyValue is long || propertyValue is double)
                        {
                            e.Value = new DurationToTimeSpanConverter().Convert(propertyValue, GetType(), null, System.Globalization.CultureInfo.CurrentCulture);
                            return;
                        }
                    }

                    e.Value = propertyValue;
                }
                else
                {
                    // Columns with no value show an empty string rather than null.
                    e.Value = string.Empty;
                }
            }
            else
            {
                // Any other unbound column gets a wrapper around the row's entity for its
                // renderer. Here the row index always goes through the items source, even when
                // printing selected rows only.
                var rowData = new UnboundEntityColumnData
                {
                    Entity = GetItemAtIndex(e.ListSourceRowIndex),
                };

                e.Value = rowData;
            }
        }

        private void EntityGridControl_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            // Only columns whose descriptor uses IMissedTimeWindowRenderer are sorted here. Other
            // columns are left unhandled, so the grid's default comparison applies.
            var columnDescriptor = e.Column.Tag as EntityPropertyDescriptor;

            if (columnDescriptor?.DisplayDataTemplateType == typeof (IMissedTimeWindowRenderer))
            {
                PerformMissedTimeWindowCustomColumnSort(e);
            }
        }

        private void EntityGridControl_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            // Filtering is keyed on the grid's current column. Rows fall back to default filtering
            // unless that column is HazmatTypeFlags.
            e.Handled = false;
            var currentColumn = (e.Source as DataControlBase)?.CurrentColumn;

            if (currentColumn != null && currentColumn.FieldName == "HazmatTypeFlags") //Format is "IC,IC,AB"  "IC,IC"  Have to filter that 
            {
                PerformHazmatCustomRowFiltering(currentColumn, e);
            }
        }

        private void PerformHazmatCustomRowFiltering(ColumnBase currentColumn, RowFilterEventArgs e)
        {
            // The event is marked handled up front. Empty flags, or a blank filter text, leave
            // e.Visible as it was.
            e.Handled = true;
            var item = GetItemAtIndex(e.ListSourceRowIndex);
            ReflectionPropertyAccessor accessor = new ReflectionPropertyAccessor(item, currentColumn.FieldName);
            NetworkHazmatTypeFlags? hazmatTypes = (NetworkHazmatTypeFlags?) accessor.GetValue(item);

            if (hazmatTypes != null && hazmatTypes != 0)
            {
                var filterValue = currentColumn.AutoFilterValue as string;
                if (!string.IsNullOrWhiteSpace(filterValue))
                {
                    // The flags are turned into comma-separated codes, and a row is visible when
                    // any trimmed code starts with the filter text, ignoring case. For example,
                    // codes "IC, AB" with the filter "a" match "AB", so the row stays visible.
                    var split = HazmatRenderer.ReverseEnumString(hazmatTypes.Value).Split(',').Select(p=>p.Trim());
                    string firstCode = split.FirstOrDefault(hazmatCode => hazmatCode.StartsWith(filterValue, true, null));
                    e.Visible = !string.IsNullOrEmpty(firstCode);
                }
            }
        }

        private void PerformMissedTimeWindowCustomColumnSort(CustomColumnSortEventArgs e)
        {
            // Both rows are read through a property named after the field without the _UNBOUND
            // suffix, and through the matching property with "Type" appended.
            var item1 = GetItemAtIndex(e.ListSourceRowIndex1);
            var item2 = GetItemAtIndex(e.ListSourceRowIndex2);

            var propertyName = e.Column.FieldName.Replace("_UNBOUND", "");

            ReflectionPropertyAccessor accessor1 = new ReflectionPropertyAccessor(item1, propertyName);
            ReflectionPropertyAccessor accessor2 = new ReflectionPropertyAccessor(item2, propertyName);

            var item1Value = (TimeSpan?) accessor1.GetValue(item1);
            var item2Value = (TimeSpan?) accessor2.GetValue(item2);

            // Two nulls compare equal, and a null sorts before any non-null value.
            if (item1Value == null || item2Value == null)
            {
                int result = 0;
                if (item1Value != null && item2Value == null)
                {
                    result = 1;
                }
                if (item1Value == null && item2Value != null)
                {
                    result = -1;
                }

                e.Result = result;
                e.Handled = true; //Handled means don't call ReversedSort, instead just use the e.Result we set above. 
                return;
            }

            // TimeSpan.CompareTo returns exactly -1, 0 or 1, so the three branches below cover
            // every case.
            int res = item1Value.Value.CompareTo(item2Value.Value);

            ReflectionPropertyAccessor accessor3 = new ReflectionPropertyAccessor(item1, propertyName + "Type");
            ReflectionPropertyAccessor accessor4 = new ReflectionPropertyAccessor(item2, propertyName + "Type");

            var item1Type = (MissedTimeWindowType) accessor3.GetValue(item1);
            var item2Type = (MissedTimeWindowType) accessor4.GetValue(item2);

            // The early types reorder the plain comparison. Tracing the branches, early items come
            // before all other items, early items are in descending order, and other items are in
            // ascending order. For example, item1 at 10 minutes Late against item2 at 30 minutes
            // EarlyOnly gives -1, then 1, so item2 comes first.
            if (res == -1)
            {
                if (item2Type == MissedTimeWindowType.EarlyBoth || item2Type == MissedTimeWindowType.EarlyOnly)
                {
                    res = 1;
                }
            }
            else if (res == 1)
            {
                if (item1Type == MissedTimeWindowType.EarlyBoth || item1Type == MissedTimeWindowType.EarlyOnly)
                {
                    res = -1;
                }
            }
            else if (item1Type != item2Type)
            {
                if ((item1Type == MissedTimeWindowType.EarlyBoth || item1Type == MissedTimeWindowType.EarlyOnly) &&
                    item2Type != MissedTimeWindowType.EarlyBoth && item2Type != MissedTimeWindowType.EarlyOnly)
                {
                    res = -1;
                }
                else if ((item2Type == MissedTimeWindowType.EarlyBoth || item2Type == MissedTimeWindowType.EarlyOnly) &&
                         item1Type != MissedTimeWindowType.EarlyBoth && item1Type != MissedTimeWindowType.EarlyOnly)
                {
                    res = 1;
                }
            }

            e.Result = res;
            e.Handled = true; //Handled means don't call ReversedSort, instead just use the e.Result we set above. 
        }

        void View_SelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            // When grouping is on, each row added to the selection has its parent group expanded
            // so the selected row can be seen.
            if (GroupingEnabled && e.Action == CollectionChangeAction.Add)
            {
                var groupHandle = GetParentRowHandle(e.ControllerRow);
                ExpandGroupRow(groupHandle);
            }
        }

        void headerMenu_Closed(object sender, EventArgs e)
        {
            // Dropping the reference stops a later rebuild from closing a menu that is already
            // closed.
            _headerPopupMenu = null;
        }
        private DataTemplate CreatePurchasableColumnHeaderTemplate(EntityPropertyDescriptor propertyDescriptor)
        {
            // The element type is resolved like other header templates. Purchasable settings, a
            // border, a right margin of 25 and a wrapping title TextBlock child are added only
            // when a feature is set.
            var visualTree = new FrameworkElementFactory(Container.Resolve(propertyDescriptor.ColumnHeaderTemplateType).GetType());

            if (propertyDescriptor.PurchasableFeature.HasValue)
            {
                visualTree.SetValue(PurchasableContentControl.PurchasableFeatureProperty, propertyDescriptor.PurchasableFeature.Value);
                visualTree.SetValue(PurchasableContentControl.ShowBorderProperty, true);
                visualTree.SetValue(PurchasableContentControl.ContentMarginProperty, new Thickness(2, 2, 25, 0));

                var purchasableTextBlcok = new FrameworkElementFactory(typeof (TextBlock));
                purchasableTextBlcok.SetValue(TextBlock.TextProperty, propertyDescriptor.Title);
                purchasableTextBlcok.SetValue(TextBlock.TextWrappingProperty, TextWrapping.WrapWithOverflow);
                visualTree.AppendChild(purchasableTextBlcok);
            }

            return new DataTemplate
            {
                VisualTree = visualTree
            };
        }
        #endregion

        #region Events

        /// <summary>
        /// Raised by ShowEntityContextMenu after the default items are gathered and before the menu
        /// is shown. The payload carries the selected entities and the item list.
        /// </summary>
        public event Action<ContextMenuOpeningPayload> EntityContextMenuOpening;

        #endregion
    }
}
