namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.Views
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;

    using Microsoft.Practices.ServiceLocation;
    using Microsoft.Practices.Unity;
    using DevExpress.Xpf.Grid;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Foundation.Commands;
    using Fenrario.Apex.Client.WPF.Foundation.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
    using Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels;

    /// <summary>
    /// Interaction logic for SuggestTerritorySuggestionsView.xaml
    /// </summary>
    public partial class SuggestTerritorySuggestionsView : BaseView
    {
        #region members

        private readonly IUnityContainer _container;
        private BaseGridControl _itemsForSuggestionGrid;
        private BaseGridControl _suggestionResultsGrid;
        private RowDefinition _itemForSuggestionGridRow;
        private Type _itemsForSuggestionType;

        #endregion

        #region constructors

        /// <summary>
        /// Basic Constructor
        /// </summary>
        public SuggestTerritorySuggestionsView()
        {
            // Only outside design mode, so the designer can create the view without a service
            // locator.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _container = ServiceLocator.Current.GetInstance<IUnityContainer>();
            }
            InitializeComponent();

            DataContextChanged += SuggestTerritorySuggestionsView_DataContextChanged;

            SkipCommand = new DelegateCommandEx(SkipCommandExecute,
                CanSkipCommandExecute, true);
        }
        #endregion

        #region properties

        /// <summary>
        /// ViewModel instance bound to this view
        /// </summary>
        public SuggestTerritoryViewModel ViewModel
        {
            get { return DataContext as SuggestTerritoryViewModel; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Skip Command
        /// </summary>
        public ICommand SkipCommand { get; private set; }

        #endregion

        #region event handler

        /// <summary>
        /// Method which is invoked in response to the change of the DataContext value
        /// </summary>
        /// <param name="sender">object which fired the event</param>
        /// <param name="e">event arguments</param>
        private void SuggestTerritorySuggestionsView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext is SuggestTerritoryViewModel)
            {
                InitializeControl();
            }
        }

        /// <summary>
        /// Method which is invoked when the focus of the ItemsForSuggestionGrid is changed.
        /// </summary>
        /// <param name="sender">object which fired the event</param>
        /// <param name="e">event arguments</param>
        private void ItemsForSuggestionGrid_FocusedRowChanged(object sender, CurrentItemChangedEventArgs e)
        {
            // A cleared focus explicitly clears the selected order before the old suggestions are
            // discarded.
            if (e.NewItem == null)
            {
                ViewModel.ItemForSuggestion = null;
            }

            ViewModel.ClearSuggestionResults();
        }

        /// <summary>
        /// Method which is invoked when the mouse is double clicked on a row in the suggestion results grid.  Invokes the Accept Suggestion command if it can execute
        /// </summary>
        /// <param name="sender">object which fired the event</param>
        /// <param name="e">event arguments</param>
        private void SuggestionResultsGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var grid = e.Source as BaseGridControl;
            if (grid != null)
            {
                int rowHandleByMouseEventArgs = grid.TableView.GetRowHandleByMouseEventArgs(e);
                // A double click that does not land on a data row does not accept a suggestion.
                if (ViewModel != null && ViewModel.AcceptSuggestionCommand.CanExecute(null) && grid.IsValidRowHandle(rowHandleByMouseEventArgs))
                {
                    ViewModel.AcceptSuggestionCommand.Execute(null);
                }
            }
            // Marked handled even when nothing runs, so the click does not bubble to parent
            // elements.
            e.Handled = true;
        }
        #endregion

        #region methods

        /// <summary>
        /// Method which create RecurringOrderGridControl
        /// </summary>
        private void InitializeControl()
        {
            _itemForSuggestionGridRow = FindName("ItemForSuggestionGridRow") as RowDefinition;

            ContentControl itemsForSuggestionGridPlaceholder = FindName("ItemsForSuggestionGridPlaceholder") as ContentControl;
            // Only recurring orders produce an items grid. Without them, setup continues only if a
            // grid was created earlier.
            if (ViewModel.RecurringOrders != null && ViewModel.RecurringOrders.Count > 0)
            {
                _itemsForSuggestionType = typeof(RecurringOrder);
                _itemsForSuggestionGrid = _container.Resolve<EntityGridControl<RecurringOrder>>();
                _itemsForSuggestionGrid.DataContext = DataContext;

                EntityGridControl<RecurringOrder> recurringOrderGrid = _itemsForSuggestionGrid as EntityGridControl<RecurringOrder>;
                recurringOrderGrid.PopulateGridColumns();
                recurringOrderGrid.SetItemsSourceBinding("RecurringOrders");
                recurringOrderGrid.SetDataBindings();
                recurringOrderGrid.MultiSelect = false;
                recurringOrderGrid.ShowDefaultContextMenuItems = false;
                recurringOrderGrid.AllowDragDrop = false;
            }

            if (_itemsForSuggestionGrid == null)
            {
                return;
            }

            var focusedRowBinding = new Binding
            {
                Path = new PropertyPath("ItemForSuggestion"),
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
            };
            // The two-way binding ties the focused row to ItemForSuggestion, so setting the
            // property moves the focus.
            _itemsForSuggestionGrid.TableView.SetBinding(DataViewBase.FocusedRowProperty, focusedRowBinding);
            _itemsForSuggestionGrid.TableView.ShowAutoFilterRow = false;
            // Any focus change clears the suggestions, because they belong to the previously
            // focused order.
            _itemsForSuggestionGrid.TableView.DataControl.CurrentItemChanged += ItemsForSuggestionGrid_FocusedRowChanged;
            if (itemsForSuggestionGridPlaceholder != null)
            {
                itemsForSuggestionGridPlaceholder.Content = _itemsForSuggestionGrid;
            }

            // Unlike the items grid, the results grid is declared in XAML. If it is not found,
            // results get no selection binding or double-click accept.
            _suggestionResultsGrid = FindName("SuggestionResultsGrid") as BaseGridControl;
            if (_suggestionResultsGrid != null)
            {
                _suggestionResultsGrid.AllowDragDrop = false;
                var selectedResultBinding = new Binding
                {
                    Path = new PropertyPath("SelectedSuggestion"),
                    Mode = BindingMode.TwoWay,
                    UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                };
                _suggestionResultsGrid.TableView.SetBinding(DataViewBase.FocusedRowProperty, selectedResultBinding);
                _suggestionResultsGrid.MouseDoubleClick += SuggestionResultsGrid_MouseDoubleClick;
                // Single selection keeps SelectedSuggestion to one result.
                _suggestionResultsGrid.SelectionMode = MultiSelectMode.None;
                _suggestionResultsGrid.TableView.ShowAutoFilterRow = false;
            }

            // Visible index 0 is the first row in the grid's current sort, not the first item of
            // RecurringOrders.
            int currentHandle = _itemsForSuggestionGrid.GetRowHandleByVisibleIndex(0);
            ViewModel.ItemForSuggestion = _itemsForSuggestionGrid.GetRow(currentHandle) as RecurringOrder;
        }

        /// <summary>
        /// Method which is used to configure the data grid based upon the column that is marked to be sorted.  This column will be marked
        /// as the SortIndex so that when the data grid is bound it shows the correct sort order on bootstrap.
        /// </summary>
        private void ConfigureLayout()
        {
            // An empty identifier means no descriptor has sort index 0, and the grid sort is left
            // unchanged.
            string columnSortIdentifier = GetColumnSortIdentifier();
            if (!string.IsNullOrEmpty(columnSortIdentifier))
            {
                _itemsForSuggestionGrid.Columns.GetColumnByName(columnSortIdentifier).SortIndex = 0;
            }
        }

        /// <summary>
        /// Retrieve the identifier (field name) of the column which is to be sorted first in the grid.
        /// </summary>
        /// <returns></returns>
        private string GetColumnSortIdentifier()
        {
            RecurringOrderPropertyDescriptorList recurringOrderPropertyDescriptorList = _container.Resolve<RecurringOrderPropertyDescriptorList>();
            // The first descriptor with ListColumnSortIndex 0 is the default primary sort column.
            EntityPropertyDescriptor entityPropertyDescriptor = recurringOrderPropertyDescriptorList.FirstOrDefault(d => d.ListColumnSortIndex == 0);
            if (entityPropertyDescriptor == null) return string.Empty;
            return entityPropertyDescriptor.Identifier;
        }

        /// <summary>
        /// Invokes the skip from the click as a validation that the skipping can be performed
        /// </summary>
        private void SkipCommandExecute()
        {
            // Moving focus drives ItemForSuggestion through the binding and clears the old
            // suggestions.
            _itemsForSuggestionGrid?.TableView.MoveNextRow();
        }

        /// <summary>
        /// Validation of the skip command on where the command can and can not be invoked.
        /// </summary>
        /// <returns>true if the skip command can invoked; otherwise, false.</returns>
        private bool CanSkipCommandExecute()
        {
            if (_itemsForSuggestionGrid != null)
            {
                int focusedRowHandle = _itemsForSuggestionGrid.TableView.FocusedRowHandle;
                int focusedLocalRowIndex = _itemsForSuggestionGrid.GetRowVisibleIndexByHandle(focusedRowHandle);
                // Enabled only for a focused row that is not the last. Example: with 3 orders and
                // focus on visible index 2, this is false. No focus gives -1, which is also false.
                return _itemsForSuggestionType == typeof(RecurringOrder) && ViewModel.RecurringOrders != null && focusedLocalRowIndex != ViewModel.RecurringOrders.Count - 1 && focusedLocalRowIndex > -1;
            }

            return false;
        }

        private void SuggestionResultsGrid_OnCustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            // True is passed only for the column named territory_id. Every other column gets
            // false.
            bool containsArrivalTimeColumn = e.Column.Name == "territory_id";
            BaseGridControl.PerformCustomColumnSort(e, containsArrivalTimeColumn);
        }

        #endregion
    }
}
