/*
 * Builds a grid of the items awaiting a route suggestion at runtime and ties it, along with the
 * XAML-declared results grid, to a SuggestRouteViewModel. The items are serviceable stops, or
 * unassigned order groups when there are no stops. Setup reruns whenever DataContext becomes a
 * SuggestRouteViewModel and relies on the container and settings resolved in the constructor. Row
 * height and grid layouts are restored from the routing persistable settings during setup and
 * written back to them when the view unloads. A skip command moves focus to the next item, and
 * double-clicking a result runs the view model's accept command.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.Views
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Configuration;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using Microsoft.Practices.ServiceLocation;
    using Microsoft.Practices.Unity;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Foundation.Commands;
    using Fenrario.Apex.Client.WPF.Foundation.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
    using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Persistence;
    using Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels;

    /// <summary>
    ///     View for the SuggestRouteSuggestionsView.
    /// </summary>
    public partial class SuggestRouteSuggestionsView : BaseView
    {
        /// <summary>
        /// Stays null in design mode, as does _settings, because the constructor resolves both only
        /// at runtime.
        /// </summary>
        private readonly IUnityContainer _container;
        private BaseGridControl _itemsForSuggestionGrid;
        private BaseGridControl _suggestionResultsGrid;
        private RowDefinition _itemForSuggestionGridRow;
        /// <summary>
        /// Records which entity type the items grid was built for. Saving, restoring, default
        /// sorting and the skip check all branch on it, and it stays null when neither collection
        /// had items.
        /// </summary>
        private Type _itemsForSuggestionType;
        private SuggestRouteSuggestionsViewSettings _settings;

        /// <summary>
        ///     Constructor
        /// </summary>
        public SuggestRouteSuggestionsView()
        {
            // In the designer nothing is resolved, so the designer can render the XAML without a
            // configured service locator.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _container = ServiceLocator.Current.GetInstance<IUnityContainer>();
                var routingPersistableSettings = _container.Resolve<RoutingPersistableSettings>();
                _settings = routingPersistableSettings.SuggestRouteSuggestionsViewSettings;
            }

            InitializeComponent();
            // Subscribed after InitializeComponent, so the named elements that InitializeControl
            // finds by name already exist.
            DataContextChanged += SuggestRouteSuggestionsView_DataContextChanged;
            // CanSkipCommandExecute controls whether skipping is allowed, so skip is unavailable
            // on the last item or when no row is focused.
            SkipCommand = new DelegateCommandEx(SkipCommandExecute, CanSkipCommandExecute, true);
        }

        /// <summary>
        /// The view model
        /// </summary>
        public SuggestRouteViewModel ViewModel
        {
            // Returns null when DataContext is anything other than a SuggestRouteViewModel.
            get { return DataContext as SuggestRouteViewModel; }
            set { DataContext = value; }
        }

        /// <summary>
        ///     The Skip command.
        /// </summary>
        public ICommand SkipCommand { get; private set; }

        private void SuggestRouteSuggestionsView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Other DataContext values are ignored; each assignment of a SuggestRouteViewModel
            // reruns InitializeControl in full.
            if (DataContext is SuggestRouteViewModel)
            {
                InitializeControl();
            }
        }

        private void InitializeControl()
        {
            _itemForSuggestionGridRow = FindName("ItemForSuggestionGridRow") as RowDefinition;

            ContentControl itemsForSuggestionGridPlaceholder = FindName("ItemsForSuggestionGridPlaceholder") as ContentControl;

            // Stops take precedence when both collections have items. When neither has any, setup
            // ends early, so no grid is created and only the row height can later be saved.
            if (ViewModel.Stops != null && ViewModel.Stops.Count > 0)
            {
                _itemsForSuggestionType = typeof(ServiceableStop);
                // Each branch follows the same order: resolve the generic grid, point it at the
                // view model, load columns from the descriptor list, then bind ItemsSource to the
                // named view model collection. The descriptor list must be assigned before
                // PopulateGridColumns builds columns from it.
                _itemsForSuggestionGrid = _container.Resolve<EntityGridControl<ServiceableStop>>();
                _itemsForSuggestionGrid.Name = "StopItemsForSuggestionGrid";
                _itemsForSuggestionGrid.DataContext = DataContext;

                var entityGridControl = _itemsForSuggestionGrid as EntityGridControl<ServiceableStop>;

                var suggestRouteStopPropertyDescriptorList = _container.Resolve<SuggestRouteStopPropertyDescriptorList>();
                entityGridControl.EntityPropertyDescriptorList = suggestRouteStopPropertyDescriptorList;
                entityGridControl.PopulateGridColumns();
                entityGridControl.SetItemsSourceBinding("Stops");
                entityGridControl.SetDataBindings();
                entityGridControl.MultiSelect = false;
                entityGridControl.ShowDefaultContextMenuItems = false;
                entityGridControl.AllowDragDrop = false;
            }
            else if (ViewModel.UnassignedOrderGroups != null && ViewModel.UnassignedOrderGroups.Count > 0)
            {
                _itemsForSuggestionType = typeof(UnassignedOrderGroup);
                _itemsForSuggestionGrid = _container.Resolve<EntityGridControl<UnassignedOrderGroup>>();
                _itemsForSuggestionGrid.Name = "UnassignedOrdersItemsForSuggestionsGrid";
                _itemsForSuggestionGrid.DataContext = DataContext;

                var entityGridControl = _itemsForSuggestionGrid as EntityGridControl<UnassignedOrderGroup>;

                var suggestRouteUnassignedOrderPropertyDescriptorList = _container.Resolve<SuggestRouteUnassignedOrderPropertyDescriptorList>();
                entityGridControl.EntityPropertyDescriptorList = suggestRouteUnassignedOrderPropertyDescriptorList;
                entityGridControl.PopulateGridColumns();
                entityGridControl.SetItemsSourceBinding("UnassignedOrderGroups");
                entityGridControl.SetDataBindings();
                entityGridControl.MultiSelect = false;
                entityGridControl.ShowDefaultContextMenuItems = false;
                entityGridControl.AllowDragDrop = false;
            }
            else
            {
                return;
            }

            // The two-way binding with the PropertyChanged trigger pushes each focus change in the
            // grid straight into ItemForSuggestion, and lets the view model move the focus in
            // turn.
            Binding focusedItemBinding = new Binding
            {
                Path = new PropertyPath("ItemForSuggestion"),
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            };

            _itemsForSuggestionGrid.TableView.SetBinding(DevExpress.Xpf.Grid.DataViewBase.FocusedRowProperty, focusedItemBinding);

            _itemsForSuggestionGrid.TableView.ShowAutoFilterRow = false;
            // A change of current item clears the previous item's suggestion results.
            _itemsForSuggestionGrid.TableView.DataControl.CurrentItemChanged += ItemsForSuggestionGrid_FocusedRowChanged;

            itemsForSuggestionGridPlaceholder.Content = _itemsForSuggestionGrid;

            _suggestionResultsGrid = FindName("SuggestionsResultsGrid") as BaseGridControl;
            _suggestionResultsGrid.AllowDragDrop = false;

            // Convert.ToBoolean returns false for a missing (null) setting, so the extra column
            // appears only when the value parses as true.
            if (Convert.ToBoolean(ConfigurationManager.AppSettings["DisplayAlgoScoring"]))
            {
                AddAlgoScoringColumns();
            }

            Binding suggestResultBinding = new Binding
            {
                Path = new PropertyPath("SelectedSuggestion"),
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            };

            _suggestionResultsGrid.TableView.SetBinding(DevExpress.Xpf.Grid.DataViewBase.FocusedRowProperty, suggestResultBinding);
            _suggestionResultsGrid.MouseDoubleClick += SuggestionResultsGrid_MouseDoubleClick;
            _suggestionResultsGrid.SelectionMode = DevExpress.Xpf.Grid.MultiSelectMode.None;
            _suggestionResultsGrid.TableView.ShowAutoFilterRow = false;

            // Restored before the first row is chosen, so a saved sort order decides which item
            // appears at visible index 0.
            RestoreLayout();

            // The item at visible index 0 under the current sort becomes the initial
            // ItemForSuggestion; with a restored descending sort this can be the collection's last
            // item.
            int firstRowHandle = _itemsForSuggestionGrid.GetRowHandleByVisibleIndex(0);
            ViewModel.ItemForSuggestion = _itemsForSuggestionGrid.GetRow(firstRowHandle) as DomainEntity;
        }

        /// <summary>
        /// Adds one read-only-filter column bound through the nested path Impact.Deltas.
        /// TryFindResource returns null when WrappedGridHeader is absent, which leaves the header
        /// template unset.
        /// </summary>
        private void AddAlgoScoringColumns()
        {
            DevExpress.Xpf.Grid.GridColumn sequenceGridColumn = new DevExpress.Xpf.Grid.GridColumn
            {
                FieldName = "Impact.Deltas.WeightedMissedTimeWindowMetric",
                Name = "route_weighted_missed_time_window_metric",
                AllowColumnFiltering = DevExpress.Utils.DefaultBoolean.False,
                Header = Views.Resources.SuggestRouteSuggestionsView.RouteDeltasWeightedMissedTimeWindowTitle,
                HeaderTemplate = (DataTemplate)_suggestionResultsGrid.TryFindResource("WrappedGridHeader")
            };

            _suggestionResultsGrid.Columns.Add(sequenceGridColumn);
        }

        /// <summary>
        /// Returns the Identifier of the descriptor whose ListColumnSortIndex is 0, for the list
        /// that matches the built grid type. It returns an empty string when no type was chosen or
        /// no descriptor has sort index 0.
        /// </summary>
        private string GetSortColumnIdentifier()
        {
            List<EntityPropertyDescriptor> entityPropertyDescriptorList = new List<EntityPropertyDescriptor>();

            if (_itemsForSuggestionType == typeof(ServiceableStop))
            {
                entityPropertyDescriptorList = _container.Resolve<SuggestRouteStopPropertyDescriptorList>();
            }
            else if (_itemsForSuggestionType == typeof(UnassignedOrderGroup))
            {
                entityPropertyDescriptorList = _container.Resolve<SuggestRouteUnassignedOrderPropertyDescriptorList>();
            }

            EntityPropertyDescriptor propertyDescriptor =
                entityPropertyDescriptorList.FirstOrDefault(d => d.ListColumnSortIndex == 0);

            if (propertyDescriptor == null)
            {
                return string.Empty;
            }

            return propertyDescriptor.Identifier;
        }

        /// <summary>
        /// Saves each part only if it was created. The rendered ActualHeight is stored in pixels,
        /// and layout XML is kept per entity type so that stop and order-group layouts do not
        /// overwrite each other.
        /// </summary>
        private void SaveLayout()
        {
            if (_itemForSuggestionGridRow != null)
            {
                _settings.ItemForSuggestionsGridRowHeight = _itemForSuggestionGridRow.ActualHeight;
            }

            if (_itemsForSuggestionGrid != null)
            {
                string gridLayoutXml = _itemsForSuggestionGrid.GetLayoutXML();

                if (_itemsForSuggestionType == typeof(ServiceableStop))
                {
                    _settings.ServiceableStopsSuggestionGridLayout = gridLayoutXml;
                }
                else if (_itemsForSuggestionType == typeof(UnassignedOrderGroup))
                {
                    _settings.UnassignedOrderGroupSuggestionsGridLayout = gridLayoutXml;
                }
            }

            if (_suggestionResultsGrid != null)
            {
                _settings.SuggestionResultsGridLayout = _suggestionResultsGrid.GetLayoutXML();
            }
        }

        /// <summary>
        /// A saved layout for the current entity type takes precedence, and the descriptor's
        /// default sort is applied only when there is none. The results grid layout is restored
        /// independently.
        /// </summary>
        private void RestoreLayout()
        {
            if (_settings.ItemForSuggestionsGridRowHeight.HasValue)
            {
                // GridLength(double) is a fixed pixel height, so the row returns to its last
                // rendered size rather than a star proportion.
                _itemForSuggestionGridRow.Height = new GridLength(_settings.ItemForSuggestionsGridRowHeight.Value);
            }

            if (_itemsForSuggestionType == typeof(ServiceableStop) && _settings.ServiceableStopsSuggestionGridLayout != null)
            {
                _itemsForSuggestionGrid.RestoreLayoutFromXML(_settings.ServiceableStopsSuggestionGridLayout, true);
            }
            else if (_itemsForSuggestionType == typeof(UnassignedOrderGroup) && _settings.UnassignedOrderGroupSuggestionsGridLayout != null)
            {
                _itemsForSuggestionGrid.RestoreLayoutFromXML(_settings.UnassignedOrderGroupSuggestionsGridLayout, true);
            }
            else
            {
                string sortColumnIdentifier = GetSortColumnIdentifier();

                if (!string.IsNullOrEmpty(sortColumnIdentifier))
                {
                    // The descriptor identifier is looked up as a column name among the columns
                    // PopulateGridColumns created.
                    _itemsForSuggestionGrid.Columns.GetColumnByName(sortColumnIdentifier).SortIndex = 0;
                }
            }

            if (_settings.SuggestionResultsGridLayout != null)
            {
                _suggestionResultsGrid.RestoreLayoutFromXML(_settings.SuggestionResultsGridLayout, true);
            }
        }

        /// <summary>
        /// Only moves focus; the focused-row binding then updates ItemForSuggestion, and
        /// CurrentItemChanged clears the old results.
        /// </summary>
        private void SkipCommandExecute()
        {
            if (_itemsForSuggestionGrid != null)
            {
                _itemsForSuggestionGrid.TableView.MoveNextRow();
            }
        }

        /// <summary>
        /// Allows skip only while the focused visible index is between 0 and Count − 2 of the
        /// matching view model collection. For example, with 3 stops and index 2 focused, 2 equals
        /// 3 − 1, so skip is disabled, and an index of -1 also disables it.
        /// </summary>
        private bool CanSkipCommandExecute()
        {
            if (_itemsForSuggestionGrid != null)
            {
                int focusedRowhandle = _itemsForSuggestionGrid.TableView.FocusedRowHandle;
                int visibleIndex = _itemsForSuggestionGrid.GetRowVisibleIndexByHandle(focusedRowhandle);

                if (_itemsForSuggestionType == typeof(ServiceableStop) && ViewModel.Stops != null)
                {
                    return visibleIndex != (ViewModel.Stops.Count - 1) && visibleIndex > -1;
                }
                else if (_itemsForSuggestionType == typeof(UnassignedOrderGroup) && ViewModel.UnassignedOrderGroups != null)
                {
                    return visibleIndex != (ViewModel.UnassignedOrderGroups.Count - 1) && visibleIndex > -1;
                }
            }

            return false;
        }

        private void ItemsForSuggestionGrid_FocusedRowChanged(object sender, DevExpress.Xpf.Grid.CurrentItemChangedEventArgs e)
        {
            // A null new item is cleared explicitly; for other items the focused-row binding sets
            // ItemForSuggestion.
            if (e.NewItem == null)
            {
                ViewModel.ItemForSuggestion = null;
            }

            // Runs on every change of current item, so results never outlive the item they were
            // made for.
            ViewModel.ClearSuggestionResults();
        }

        private void SuggestionResultsGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            BaseGridControl suggestionResultsGrid = e.Source as BaseGridControl;
            // The handle comes from the mouse position, so double-clicks on headers or empty space
            // give a handle that IsValidRowHandle rejects.
            int rowHandle = suggestionResultsGrid.TableView.GetRowHandleByMouseEventArgs(e);

            if (ViewModel != null && ViewModel.AcceptSuggestionCommand.CanExecute(null) && suggestionResultsGrid.IsValidRowHandle(rowHandle))
            {
                // Accept acts on SelectedSuggestion, which the focused-row binding set when the
                // click focused the row, not on rowHandle directly.
                ViewModel.AcceptSuggestionCommand.Execute(null);
            }

            // Marked handled in every case, including when nothing was accepted.
            e.Handled = true;
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // Layout is saved on each unload, so the stored values are those from the view's last
            // display.
            SaveLayout();
        }

        private void SuggestionsResultsGrid_OnCustomColumnSort(object sender, DevExpress.Xpf.Grid.CustomColumnSortEventArgs eventArgs)
        {
            // Passes true only for the column named impact_route_identifier; every other column is
            // sorted with false.
            bool keepZeroAtBottomForAscending = eventArgs.Column.Name == "impact_route_identifier";
            BaseGridControl.PerformCustomColumnSort(eventArgs, keepZeroAtBottomForAscending);
        }
    }
}
