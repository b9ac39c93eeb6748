using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.WPF.Foundation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.Views
{
    /// <summary>
    ///     View for SuggestRouteTemplateSuggestionsView. User can use this view to pick definition (stop or service location)
    /// , check all possible suggestions and select (accept) the best one.
    /// </summary>
    public partial class SuggestRouteTemplateSuggestionsView : BaseView
    {
        /// <summary>
        ///     Dependency injection container
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        ///     Row container for dynamically constructed item gridcontrol
        /// </summary>
        private RowDefinition _itemsForSuggestionGridRow;

        /// <summary>
        ///     ItemsForSuggestionType
        /// </summary>
        private Type _itemsForSuggestionType;

        /// <summary>
        ///     Grid showing items in dynamic gridcontainer
        /// </summary>
        private BaseGridControl _itemsForSuggestionGrid;
        
        /// <summary>
        ///     Grid showing the route templates in the static gridcontainer
        /// </summary>
        private BaseGridControl _suggestionResultsGrid;

        /// <summary>
        ///     Persisted settings instance
        /// </summary>
        private SuggestRouteTemplateSuggestionsViewSettings _settings;

        private string _sortField = string.Empty;

        #region Constructor

        /// <summary>
        ///     Constructor
        /// </summary>
        public SuggestRouteTemplateSuggestionsView()
        {
            // Outside design mode only, so the designer can create the view without a container.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _container = ServiceLocator.Current.GetInstance<IUnityContainer>();
                var settings = _container.Resolve<RoutingPersistableSettings>();
                _settings = settings.SuggestRouteTemplateSuggestionsViewSettings;
            }

            InitializeComponent();

            DataContextChanged += SuggestRouteTemplateSuggestionsView_DataContextChanged;

            SkipCommand = new DelegateCommandEx(SkipCommandExecute, CanSkipCommandExecute, true);

            AllowHelp = false;
        }

        #endregion
        #region Viewmodel

        /// <summary>
        ///     Viewmodel for the view
        /// </summary>
        public SuggestRouteTemplateViewModel ViewModel
        {
            get
            {
                return DataContext as SuggestRouteTemplateViewModel;
            }
            set
            {
                DataContext = value;
            }
        }

        #endregion
        #region Commands

        /// <summary>
        /// Gets the SkipCommand property.
        /// Calls the SkipCommand method on the viewmodel
        /// </summary>
        public System.Windows.Input.ICommand SkipCommand { get; private set; }

        #endregion
        #region Methods (private)

        /// <summary>
        ///     Event handler for grid focused row changed to set selected item and update info message in the views
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ItemsForSuggestionGrid_FocusedRowChanged(object sender, CurrentItemChangedEventArgs e)
        {
            // A cleared focus sets the item explicitly to null. On any focus change the old
            // suggestions are cleared, because they belong to the previously focused item.
            if(e.NewItem == null)
            {
                ViewModel.ItemForSuggestion = null;
            }
            
            ViewModel.ClearSuggestionResults();
        }

        /// <summary>
        ///     Event handler for when viewmodel changes or set; only on this point the required argument (gridlayout type)
        /// is known to set viewmodel and initialize its data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SuggestRouteTemplateSuggestionsView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext is SuggestRouteTemplateViewModel)
            {
                InitializeControl();
            }
        }

        /// <summary>
        ///     Event method for unloading a user control. This is called when the user closes the
        ///     routing optimization tool.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            SaveLayout();
        }

        /// <summary>
        ///     Load the containing grid control and fill it with definitions/ items to suggest routing for
        /// Also connect listview SelectionChanged event to AcceptCommand if one is selected in gridcontrol list.
        /// Also constructs the static gridcontrol for suggestions
        /// </summary>
        private void InitializeControl()
        {
            // These names must exist in the XAML. RestoreLayout uses the row, and the method uses
            // the placeholder, without null checks.
            _itemsForSuggestionGridRow = FindName("ItemForSuggestionGridRow") as RowDefinition;
            var itemsForSuggestionGridPlaceHolder = FindName("ItemsForSuggestionGridPlaceholder") as ContentControl;

            // Stops take precedence: when both collections have items, only stops are offered.
            // With neither, the method returns before the results grid, layout restore and
            // first-row selection.
            if (ViewModel.TemplateServiceableStops != null && ViewModel.TemplateServiceableStops.Count > 0)
            {
                _itemsForSuggestionType = typeof(StopTemplate);
                _itemsForSuggestionGrid = _container.Resolve<EntityGridControl<StopTemplate>>();
                _itemsForSuggestionGrid.DataContext = DataContext;

                var stopsItemForSuggestionGrid = _itemsForSuggestionGrid as EntityGridControl<StopTemplate>;
                // The stops grid uses the suggest-specific descriptor list, and
                // GetSortColumnIdentifier resolves the same list for this type, so the default
                // sort column is one of the shown columns.
                var descriptorList = _container.Resolve<SuggestRouteTemplateStopTemplatePropertyDescriptorList>();
                stopsItemForSuggestionGrid.EntityPropertyDescriptorList = descriptorList;
                stopsItemForSuggestionGrid.PopulateGridColumns();
                stopsItemForSuggestionGrid.SetItemsSourceBinding("TemplateServiceableStops");
                stopsItemForSuggestionGrid.SetDataBindings();
                // Single selection keeps the focused row as the one item being suggested for.
                stopsItemForSuggestionGrid.MultiSelect = false;
                stopsItemForSuggestionGrid.ShowDefaultContextMenuItems = false;
                stopsItemForSuggestionGrid.AllowDragDrop = false;
            }
            else if (ViewModel.UnroutedServiceLocations != null && ViewModel.UnroutedServiceLocations.Count > 0)
            {
                _itemsForSuggestionType = typeof(ServiceLocation);
                _itemsForSuggestionGrid = _container.Resolve<EntityGridControl<ServiceLocation>>();
                _itemsForSuggestionGrid.DataContext = DataContext;

                var slItemForSuggestionGrid = _itemsForSuggestionGrid as EntityGridControl<ServiceLocation>;

                // This grid keeps its default descriptor list. GetSortColumnIdentifier uses
                // ServiceLocationPropertyDescriptorList for this type.
                slItemForSuggestionGrid.PopulateGridColumns();
                slItemForSuggestionGrid.SetItemsSourceBinding("UnroutedServiceLocations");
                slItemForSuggestionGrid.SetDataBindings();
                slItemForSuggestionGrid.MultiSelect = false;
                slItemForSuggestionGrid.ShowDefaultContextMenuItems = false;
                slItemForSuggestionGrid.AllowDragDrop = false;
            }
            else
            {
                // Without a grid, CanSkipCommandExecute always returns false and SaveLayout stores
                // no item layout.
                _itemsForSuggestionGrid = null;
                return;
            }

            // The two-way binding keeps ItemForSuggestion and the focused row in step in both
            // directions. Setting the view model property moves the grid focus.
            var itemGridBindings = new Binding
            {
                Path = new PropertyPath("ItemForSuggestion"),
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            };

            _itemsForSuggestionGrid.TableView.SetBinding(DataViewBase.FocusedRowProperty, itemGridBindings);
            // The CurrentItemChanged handler clears the suggestions whenever focus moves,
            // including moves made by Skip.
            _itemsForSuggestionGrid.TableView.DataControl.CurrentItemChanged += ItemsForSuggestionGrid_FocusedRowChanged;

            _itemsForSuggestionGrid.TableView.ShowTotalSummary = false;
            _itemsForSuggestionGrid.TableView.ShowAutoFilterRow = false;
            itemsForSuggestionGridPlaceHolder.Content = _itemsForSuggestionGrid;

            var suggestionsGridPlaceholder = FindName("SuggestionResultsGridPlaceholder") as ContentControl;
            _suggestionResultsGrid = _container.Resolve<EntityGridControl<RouteTemplate>>();
            _suggestionResultsGrid.DataContext = DataContext;

            var entitySuggestionResultsGrid = _suggestionResultsGrid as EntityGridControl<RouteTemplate>;
            var resultsDescriptorList = _container.Resolve<SuggestRouteTemplateSuggestionResultsPropertyDescriptorList>();
            entitySuggestionResultsGrid.EntityPropertyDescriptorList = resultsDescriptorList;

            entitySuggestionResultsGrid.PopulateGridColumns();
            entitySuggestionResultsGrid.SetItemsSourceBinding("SuggestionResults");
            entitySuggestionResultsGrid.SetDataBindings();
            entitySuggestionResultsGrid.MultiSelect = false;
            entitySuggestionResultsGrid.ShowDefaultContextMenuItems = false;
            entitySuggestionResultsGrid.TableView.ShowTotalSummary = false;
            entitySuggestionResultsGrid.AllowDragDrop = false;

            var resultsSelectionBindings = new Binding
            {
                Path = new PropertyPath("SelectedSuggestion"),
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            };

            // The focused result row is the SelectedSuggestion that AcceptSuggestionCommand acts
            // on.
            _suggestionResultsGrid.TableView.SetBinding(DataViewBase.FocusedRowProperty, resultsSelectionBindings);
            _suggestionResultsGrid.MouseDoubleClick += SuggestionResultsGrid_MouseDoubleClick;
            _suggestionResultsGrid.TableView.ShowAutoFilterRow = false;
            suggestionsGridPlaceholder.Content = _suggestionResultsGrid;

            // Restored before the first row is picked, so "first" follows the restored or default
            // sort order.
            RestoreLayout();

            // Visible index 0 is the top row after sorting. With stops A, B, C sorted descending,
            // C is picked, not A.
            int visibleFirstRowhandle = _itemsForSuggestionGrid.GetRowHandleByVisibleIndex(0);
            ViewModel.ItemForSuggestion = _itemsForSuggestionGrid.GetRow(visibleFirstRowhandle) as DomainEntity;
        }

        /// <summary>
        /// Event handler for double click on route result item. Double click on route result is equal to accept suggestion button press
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SuggestionResultsGrid_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            var grid = e.Source as BaseGridControl;
            int rowHandle = grid.TableView.GetRowHandleByMouseEventArgs(e);

            // IsValidRowHandle keeps a double click that does not land on a data row from
            // accepting a suggestion.
            if (ViewModel != null && ViewModel.AcceptSuggestionCommand.CanExecute(null) && grid.IsValidRowHandle(rowHandle))
            {
                ViewModel.AcceptSuggestionCommand.Execute(null);
            }

            // Always marked handled, so the double click does not reach parent elements.
            e.Handled = true;
        }

        /// <summary>
        /// Set the column name of the grid where the sorting with parameter 0 must be found. This column will be sorted with sortindex mark {0}
        /// to be used to sort the data when no saved layout is restored
        /// </summary>
        /// <returns>Has value when there is a column found with the sortindex {0}
        /// Has no value if there is no default sore column</returns>
        private string GetSortColumnIdentifier()
        {
            // For an unknown item type the list stays empty, which yields an empty identifier and
            // no default sort.
            var entityPropertyDescriptorCollection = new List<EntityPropertyDescriptor>();

            if (_itemsForSuggestionType == typeof(StopTemplate))
            {
                entityPropertyDescriptorCollection = _container.Resolve<SuggestRouteTemplateStopTemplatePropertyDescriptorList>().ToList();
            }
            else if (_itemsForSuggestionType == typeof(ServiceLocation))
            {
                entityPropertyDescriptorCollection = _container.Resolve<ServiceLocationPropertyDescriptorList>().ToList();
            }

            var sortProperty = entityPropertyDescriptorCollection.FirstOrDefault(d => d.ListColumnSortIndex == 0);

            if(sortProperty == null)
            {
                return string.Empty;
            }

            return sortProperty.Identifier;
        }


        /// <summary>
        ///     Save layout for the views. Not for regions, only for viewmodels
        /// </summary>
        private void SaveLayout()
        {
            if (_itemsForSuggestionGridRow != null)
            {
                // ActualHeight is the rendered pixel height. It is restored as an absolute
                // GridLength, so a proportional height becomes a fixed one after the first save.
                _settings.ItemForSuggestionsGridRowHeight = _itemsForSuggestionGridRow.ActualHeight;
            }

            if (_itemsForSuggestionGrid != null)
            {
                string layout = _itemsForSuggestionGrid.GetLayoutXML();

                // Stops and service locations show different columns, so each type keeps its own
                // saved layout.
                if (_itemsForSuggestionType == typeof(StopTemplate))
                {
                    _settings.TemplateServiceableStopsGridLayout = layout;
                }
                else if (_itemsForSuggestionType == typeof(ServiceLocation))
                {
                    _settings.UnroutedServiceLocationsGridLayout = layout;
                }
            }

            if (_suggestionResultsGrid != null)
            {
                _settings.SuggestionResultsGridLayout = _suggestionResultsGrid.GetLayoutXML();
            }
        }

        /// <summary>
        ///     Restore layout for the views
        /// from settings.
        /// </summary>
        private void RestoreLayout()
        {
            if (_settings.ItemForSuggestionsGridRowHeight.HasValue)
            {
                _itemsForSuggestionGridRow.Height = new GridLength(_settings.ItemForSuggestionsGridRowHeight.Value);
            }

            // Falls through to the default sort when no layout is saved for the current item type.
            if (_itemsForSuggestionType == typeof(StopTemplate) && _settings.TemplateServiceableStopsGridLayout != null)
            {
                _itemsForSuggestionGrid.RestoreLayoutFromXML(_settings.TemplateServiceableStopsGridLayout, true);
            }
            else if (_itemsForSuggestionType == typeof(ServiceLocation) && _settings.UnroutedServiceLocationsGridLayout != null)
            {
                _itemsForSuggestionGrid.RestoreLayoutFromXML(_settings.UnroutedServiceLocationsGridLayout, true);
            }
            else
            {
                //Get the column name of the sortcolumn when set. No saved layout so set the columns, mainly the sorting
                string firstSortIndex = GetSortColumnIdentifier();
                if (!string.IsNullOrEmpty(firstSortIndex))
                {
                    _itemsForSuggestionGrid.Columns.GetColumnByName(firstSortIndex).SortIndex = 0;
                }
            }

            if (_settings.SuggestionResultsGridLayout != null)
            {
                _suggestionResultsGrid.RestoreLayoutFromXML(_settings.SuggestionResultsGridLayout, true);
            }
        }

        /// <summary>
        /// Skip command execute. Just move the grid to the next item
        /// </summary>
        private void SkipCommandExecute()
        {
            if(_itemsForSuggestionGrid!= null)
            {
                // Moving focus updates ItemForSuggestion through the focused-row binding and
                // clears the old suggestions.
                _itemsForSuggestionGrid.TableView.MoveNextRow();
            }
        }

        /// <summary>
        /// Check if the skip command is enabled. When we cannot go to the next item, false otherwise true
        /// </summary>
        /// <returns></returns>
        private bool CanSkipCommandExecute()
        {
            if (_itemsForSuggestionGrid != null)
            {
                // Skipping stays disabled while the view model is busy.
                if (ViewModel.IsBusy)
                {
                    return false;
                }

                int focusedRowHandle = _itemsForSuggestionGrid.TableView.FocusedRowHandle;
                int visibleIndex = _itemsForSuggestionGrid.GetRowVisibleIndexByHandle(focusedRowHandle);

                if (_itemsForSuggestionType == typeof(StopTemplate) && ViewModel.TemplateServiceableStops != null)
                {
                    // Enabled only when a row is focused and it is not the last one. Example: with
                    // 5 stops and focus on visible index 4, this is false. An unfocused grid gives
                    // -1, which is also false.
                    return (visibleIndex != ViewModel.TemplateServiceableStops.Count - 1) && (visibleIndex > -1);
                }
                return _itemsForSuggestionType == typeof(ServiceLocation) && ViewModel.UnroutedServiceLocations != null && (visibleIndex != ViewModel.UnroutedServiceLocations.Count - 1) && (visibleIndex > -1);
            }

            return false;
        }


        #endregion
    }
}
