/*
 * Hosts three entity list grids (territories, workers, equipment) in placeholders and shows a row
 * as assigned by giving it a different row template. The constructor configures each list view and
 * stores it in a field. Setting ViewModel then links the three child list view models, installs a
 * template selector on each grid's TableView and subscribes to the view model's three assigned
 * collections. When an assigned collection changes, the matching handler refreshes only the
 * affected rows, or the whole grid on a reset, so the selector runs again and the row's look
 * follows the collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning
{
    /// <summary>
    /// Interaction logic for AssignWorkersAndEquipmentView.xaml
    /// </summary>
    public partial class AssignWorkersAndEquipmentView
    {
        /// <summary>
        /// These list views are read by the ViewModel setter and by all three change handlers, so
        /// they must be assigned before ViewModel is set.
        /// </summary>
        private readonly IEntityListView<Territory> _territoryListView;
        private readonly IEntityListView<Equipment> _equipmentListView;
        private readonly IEntityListView<Worker> _workerListView;

        public AssignWorkersAndEquipmentView(AssignWorkersAndEquipmentViewModel viewModel,
            IEntityListView<Territory> territoryListView, IEntityListView<Equipment> equipmentListView,
            IEntityListView<Worker> workerListView)
        {
            InitializeComponent();
            // Configure and place Territory list view
            _territoryListView = territoryListView;
            _territoryListView.AutoSelectFirstItem = false;
            _territoryListView.EntityGridControl.AllowDragDrop = false;
            _territoryListView.EntityGridControl.ShowDefaultContextMenuItems = false;
            _territoryListView.EntityGridControl.ShowTotalSummary = false;
            // The cast through object turns the list view's view model into the concrete territory
            // view model; if it is some other type, the cast throws InvalidCastException.
            var territoryListViewModel = (TerritoryListViewModel)(object)_territoryListView.ViewModel;
            territoryListViewModel.ViewType = TerritoryListViewModel.TerritoryListViewType.AssignWorkersAndEquipment;
            TerritoryListViewPlaceholder.Content = _territoryListView;

            // Configure and place Worker list view
            _workerListView = workerListView;
            _workerListView.AutoSelectFirstItem = false;
            _workerListView.EntityGridControl.ShowTotalSummary = false;
            // Worker and equipment view models are initialized here before being shown, while the
            // territory view model only gets its ViewType.
            _workerListView.ViewModel.Initialize();
            WorkerListViewPlaceholder.Content = _workerListView;
            
            // Configure and place Equipment list view
            _equipmentListView = equipmentListView;
            _equipmentListView.AutoSelectFirstItem = false;
            _equipmentListView.EntityGridControl.ShowTotalSummary = false;
            _equipmentListView.ViewModel.Initialize();
            EquipmentListViewPlaceholder.Content = _equipmentListView;

            // This must come after all three fields are set, because the setter dereferences each
            // of them and would throw NullReferenceException otherwise.
            ViewModel = viewModel;
            ViewModel.TerritoryListViewModel = territoryListViewModel;
        }

        /// <summary>
        /// Hides the base ViewModel and keeps the view model in DataContext; the getter returns
        /// null when DataContext holds any other type.
        /// </summary>
        public new AssignWorkersAndEquipmentViewModel ViewModel
        {
            get { return DataContext as AssignWorkersAndEquipmentViewModel; }
            set
            {
                // The value must not be null, since every following line dereferences it.
                DataContext = value;
                // Set the data row template selector to determine when a row should appear as 'assigned'
                value.TerritoryListViewModel = _territoryListView.ViewModel;
                value.EquipmentListViewModel = _equipmentListView.ViewModel;
                value.WorkerListViewModel = _workerListView.ViewModel;
                ((TableView)_territoryListView.EntityGridControl.View).DataRowTemplateSelector =
                    new AssignWorkersAndEquipmentTemplateSelector(value);
                ((TableView)_workerListView.EntityGridControl.View).DataRowTemplateSelector =
                    new AssignWorkersAndEquipmentTemplateSelector(value);
                ((TableView)_equipmentListView.EntityGridControl.View).DataRowTemplateSelector =
                    new AssignWorkersAndEquipmentTemplateSelector(value);
                // After these subscriptions, any change to an assigned collection refreshes the
                // matching grid's rows so their template is chosen again.
                value.AssignedTerritoryCollection.CollectionChanged += AssignedTerritoryCollectionChanged;
                value.AssignedWorkerCollection.CollectionChanged += AssignedWorkerCollectionChanged;
                value.AssignedEquipmentCollection.CollectionChanged += AssignedEquipmentCollectionChanged;
            }
        }

        /// <summary>
        /// One instance is created per grid, and all of them read the same view model's assigned
        /// collections.
        /// </summary>
        public class AssignWorkersAndEquipmentTemplateSelector : System.Windows.Controls.DataTemplateSelector
        {
            private readonly AssignWorkersAndEquipmentViewModel _viewModel;
            /// <summary>
            /// Cached after the first successful lookup so the resource is not searched for on
            /// every row.
            /// </summary>
            private System.Windows.DataTemplate _dataTemplate;

            public AssignWorkersAndEquipmentTemplateSelector(AssignWorkersAndEquipmentViewModel viewModel)
            {
                _viewModel = viewModel;
            }

            /// <summary>
            /// Compares the data row's underlying model and the view model's assigned lists in order to determine
            /// if the row should appear assigned.
            /// </summary>
            public override System.Windows.DataTemplate SelectTemplate(object item,
                System.Windows.DependencyObject container)
            {
                // TryFindResource searches upward from the row container. If nothing is found, the
                // base result (null for DataTemplateSelector) is stored, so the lookup runs again
                // on the next call.
                if (_dataTemplate == null)
                {
                    var element = container as System.Windows.FrameworkElement;
                    if (element != null)
                    {
                        _dataTemplate = (System.Windows.DataTemplate)element.TryFindResource("AssignedDataTemplate");
                    }
                    if (_dataTemplate == null)
                    {
                        _dataTemplate = base.SelectTemplate(item, container);
                    }
                }
                // Grid rows arrive as RowData wrapping the model. The type checks run in order
                // (Territory, Worker, Equipment), and only the collection for the matching type is
                // searched with Contains.
                var rowData = item as DevExpress.Xpf.Grid.RowData;
                if (rowData != null)
                {
                    var territory = rowData.Row as Territory;
                    if (territory != null)
                    {
                        if (_viewModel.AssignedTerritoryCollection.Contains(territory))
                        {
                            return _dataTemplate;
                        }
                    }
                    else
                    {
                        var worker = rowData.Row as Worker;
                        if (worker != null)
                        {
                            if (_viewModel.AssignedWorkerCollection.Contains(worker))
                            {
                                return _dataTemplate;
                            }
                        }
                        else
                        {
                            var equipment = rowData.Row as Equipment;
                            if (equipment != null)
                            {
                                if (_viewModel.AssignedEquipmentCollection.Contains(equipment))
                                {
                                    return _dataTemplate;
                                }
                            }
                        }
                    }
                }
                // Unassigned rows and unrecognised items get the base result, which leaves the
                // grid's default row template in place.
                return base.SelectTemplate(item, container);
            }
        }

        /// <summary>
        /// Passes the territories straight to the view model, which fills its territory collection.
        /// </summary>
        public void Populate(IEnumerable<Territory> territories)
        {
            ViewModel.Populate(territories);
        }



        /// <summary>
        /// A Reset carries no item lists, so the whole grid is refreshed. Any other action
        /// refreshes each added and removed territory row; a Replace, for example, refreshes both
        /// the new item and the old one.
        /// </summary>
        private void AssignedTerritoryCollectionChanged(object sender,
            System.Collections.Specialized.NotifyCollectionChangedEventArgs eventArgs)
        {
            if (eventArgs.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
            {
                _territoryListView.EntityGridControl.RefreshData();
                return;
            }
            // NewItems is null for a Remove and OldItems is null for an Add, so an empty array
            // stands in and the concatenation still works.
            foreach (var territory in (eventArgs.NewItems ?? new Territory[0]).Cast<Territory>()
                .Concat((eventArgs.OldItems ?? new Territory[0]).Cast<Territory>()))
            {
                // The territory's position comes from the view model's TerritoryCollection. It is
                // then turned into a row handle, because sorting or grouping can make a row handle
                // differ from the list index.
                var index = ViewModel.TerritoryCollection.IndexOf(territory);
                var handle = _territoryListView.EntityGridControl.GetRowHandleByListIndex(index);
                _territoryListView.EntityGridControl.RefreshRow(handle);
            }
        }

        private void AssignedWorkerCollectionChanged(object sender,
            System.Collections.Specialized.NotifyCollectionChangedEventArgs eventArgs)
        {
            if (eventArgs.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
            {
                _workerListView.EntityGridControl.RefreshData();
                return;
            }
            foreach (var worker in (eventArgs.NewItems ?? new Worker[0]).Cast<Worker>()
                .Concat((eventArgs.OldItems ?? new Worker[0]).Cast<Worker>()))
            {
                // The worker's position is taken from the worker list view model's entity index
                // and not from the view model's collections, then mapped to a grid row handle.
                var index = _workerListView.ViewModel.EntitiesIndex(worker);
                var handle = _workerListView.EntityGridControl.GetRowHandleByListIndex(index);
                _workerListView.EntityGridControl.RefreshRow(handle);
            }
        }

        private void AssignedEquipmentCollectionChanged(object sender,
            System.Collections.Specialized.NotifyCollectionChangedEventArgs eventArgs)
        {
            if (eventArgs.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
            {
                _equipmentListView.EntityGridControl.RefreshData();
                return;
            }
            foreach (var equipment in (eventArgs.NewItems ?? new Equipment[0]).Cast<Equipment>()
                .Concat((eventArgs.OldItems ?? new Equipment[0]).Cast<Equipment>()))
            {
                // Same as the worker handler: the equipment's entity index is mapped to a row
                // handle, and only that row is redrawn.
                var index = _equipmentListView.ViewModel.EntitiesIndex(equipment);
                var handle = _equipmentListView.EntityGridControl.GetRowHandleByListIndex(index);
                _equipmentListView.EntityGridControl.RefreshRow(handle);
            }
        }
    }
}
