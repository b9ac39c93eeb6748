/*
 * Builds a single-select lookup view over a grid of T and keeps the grid and the list view model
 * in step. The constructor sets up the grid, binds it to viewModel.ListViewModel, hooks the grid's
 * double-click, selection, current-item and sorting events, and places the grid inside the content
 * view. Each ItemsSourceModified from the list rebinds the grid and restores the saved column
 * layout for this type and InstanceID, or builds default columns. The layout is saved again on
 * Unloaded. Close unregisters the view from the status service and disposes the view model.
 */
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Persistence;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    public class EntityLookupView<T> : BaseView, IEntityLookupView<T> where T : Common.Core.Models.DomainEntity
    {
        EntityGridControl<T> _gridControl;
        IApplicationStatusService _statusService;
        IUnityContainer _container;
        EntityLookupViewSettings _settings;
        public EntityLookupView(IEntityLookupViewModel<T> viewModel, IEntityLookupContentView contentView,
            EntityGridControl<T> gridControl, IApplicationStatusService statusService, PresentationPersistableSettings presentationPresistableSettings,
            IUnityContainer container)
        {
            _container = container;
            _statusService = statusService;
            this.ViewModel = viewModel;
            viewModel.ListViewModel.ItemsSourceModified += OnItemsSourceModified;
            _gridControl = gridControl;
            this._gridControl.DataContext = viewModel.ListViewModel;
            // The grid is set up as a plain single-choice list: no total summary in non-paged
            // mode, no auto filter row, no drag and drop, no multi-select and no default context
            // menu items.
            this._gridControl.SetDataBindings(new EntityGridBindingOptions() { ShowTotalSummaryInNonPagedMode = false });
            this._gridControl.ShowAutoFilterRow = false;
            this._gridControl.AllowDragDrop = false;
            this._settings = presentationPresistableSettings.EntityLookupViewSettings;
            _gridControl.MultiSelect = false;
            _gridControl.ShowDefaultContextMenuItems = false;
            _gridControl.MouseDoubleClick +=
                new MouseButtonEventHandler(gridControl_MouseDoubleClick);
            _gridControl.SelectedItemChanged +=
                (new SelectedItemChangedEventHandler(SelectedItemChanged));
            _gridControl.CurrentItemChanged +=
                (new CurrentItemChangedEventHandler(CurrentItemChanged));
            _gridControl.StartSorting +=
                (new RoutedEventHandler(GridControl_StartSorting));
            this.Loaded += new RoutedEventHandler(EntityLookupView_Loaded);
            this.Unloaded += new RoutedEventHandler(EntityLookupView_Unloaded);

            contentView.DataContext = viewModel;
            contentView.SetGridControl<T>(gridControl);
            this.Content = contentView;
        }

        public IEntityLookupViewModel<T> ViewModel
        {
            get
            {
                return DataContext as IEntityLookupViewModel<T>;
            }
            set
            {
                DataContext = value;
            }
        }

        public void RegisterWithStatusService()
        {
            _statusService.RegisterView(this, true);
        }

        /// <summary>
        /// The event source is read as a BaseGridControl to reach its table view, and the mouse
        /// position is turned into a row handle. Only a handle that the grid reports as valid runs
        /// SelectItemCommand. The event is marked handled in every case.
        /// </summary>
        private void gridControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var view = e.Source as Infrastructure.Controls.BaseGridControl;
            int hand = view.TableView.GetRowHandleByMouseEventArgs(e);
            if (view.IsValidRowHandle(hand))
                this.ViewModel.SelectItemCommand.Execute(null);
            e.Handled = true;
        }

        /// <summary>
        /// Copies the grid's selection into the view model. The view model's collection is cleared
        /// first and then refilled with one AddRange call, so it never keeps items that the grid no
        /// longer has selected.
        /// </summary>
        private void SelectedItemChanged(object sender, SelectedItemChangedEventArgs e)
        {
            ViewModel.ListViewModel.SelectedItems.Clear();
            var selectedItems = new System.Collections.Generic.List<T>();
            foreach (T item in _gridControl.SelectedItems)
            {
                selectedItems.Add(item);
            }
            ViewModel.ListViewModel.SelectedItems.AddRange(selectedItems, false);
        }

        private void CurrentItemChanged(object sender, CurrentItemChangedEventArgs e)
        {
            // The state checked is that of the auto filter row, not of the new current item. Any
            // state other than None clears the view model's selected items.
            if(_gridControl.TableView.AutoFilterRowData.SelectionState != DevExpress.Xpf.Grid.SelectionState.None)
                ViewModel.ListViewModel.SelectedItems.Clear();
        }

        void GridControl_StartSorting(object sender, RoutedEventArgs e)
        {
            // The grid's SortInfo is passed to the view model's working view. The routed event is
            // then marked handled so it goes no further.
            this.ViewModel.ListViewModel.ApplySortDetailsToWorkingView(this._gridControl.SortInfo);
            e.Handled = true;
        }

        void OnItemsSourceModified(object sender, EventArgs e)
        {
            this.SetItemsSource();
        }

        void SetItemsSource()
        {
            // do this so that the StartSorting event doesn't get fired when we set the sort order
            this._gridControl.StartSorting -= GridControl_StartSorting;
            // The grid is rebound by property name to the view model's ItemsSource, and the auto
            // row filter properties are applied immediately, before the layout is restored.
            this._gridControl.SetItemsSourceBinding("ItemsSource");
            this._gridControl.ApplyAutoRowFilterProperties(AutoRowFilterUpdateType.Immediate);
            RestoreLayout();
            this._gridControl.StartSorting += GridControl_StartSorting;
        }
        
        private void EntityLookupView_Unloaded(object sender, RoutedEventArgs e)
        {
           SaveLayout();
        }

        private void EntityLookupView_Loaded(object sender, RoutedEventArgs e)
        {
            // Default columns are built here only when the grid has none yet. A grid that already
            // has columns, for example from an earlier RestoreLayout, keeps them.
            if (!this._gridControl.Columns.Any())
            {
                this._gridControl.PopulateGridColumns(ViewModel.ListViewModel.GetDefaultCannedViewConfiguration());
            }
        }
        
        private void RestoreLayout()
        {
            // A null result means no layout has been saved under this key, so the view model's
            // default canned view configuration supplies the columns.
            var xml = _settings.GetLayout(LookupViewLayoutIdentifier);
            if (xml != null)
            {
                this._gridControl.RestoreLayoutFromXML(xml, true);
            }
            else
            {
                this._gridControl.PopulateGridColumns(ViewModel.ListViewModel.GetDefaultCannedViewConfiguration());
            }
        }
        private void SaveLayout()
        {
            _settings.SaveLayout(LookupViewLayoutIdentifier, _gridControl.GetLayoutXML());
        }
        private string LookupViewLayoutIdentifier
        {
            // Example: a T named Customer with InstanceID 2 gives the key "Customer_2". Lookups of
            // one type with different InstanceID values therefore keep separate layouts, and unset
            // instances share the key ending in "_0".
            get { return string.Format("{0}_{1}", typeof(T).Name, InstanceID); }
        }
        
        public int InstanceID
        {
            get;
            set;
        }
        /// <summary>
        /// Reverses RegisterWithStatusService, which callers must invoke themselves. The view model
        /// is disposed last, after the base close has run.
        /// </summary>
        public override void Close()
        {
            base.Close();
            _statusService.UnregisterView(this);
            this.ViewModel.Dispose();
        }
    }
}
