/*
 * Lookup dialog for picking a single Depot from a grid. The constructor configures the injected
 * grid, binds it to the lookup view model's list view model, and places it inside a
 * DepotLookupContentView that becomes this view's content. The list view model's
 * ItemsSourceModified event drives rebinding and layout restore. Grid selection is mirrored into
 * the list view model's SelectedItems, and a double-click on a row runs the select command. Layout
 * XML is saved on Unload and restored on each rebind. It is keyed by entity name plus InstanceID,
 * so several lookup instances can keep separate layouts.
 */
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Microsoft.Practices.Prism.Regions;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
	/// <summary>
	/// Interaction logic for DepotLookupView.xaml
	/// </summary>
    public partial class DepotLookupView : EntityLookupView<Depot>, IEntityLookupView<Depot>
    {
        private EntityGridControl<Depot> _gridControl;
        private IApplicationStatusService _statusService;
        private IUnityContainer _container;
        /// <summary>
        /// Persistent store of lookup layouts, shared between lookup views and keyed by
        /// LookupViewLayoutIdentifier.
        /// </summary>
        private EntityLookupViewSettings _settings;

        public DepotLookupView(IEntityLookupViewModel<Depot> viewModel, IEntityLookupContentView lookupContentView,
            EntityGridControl<Depot> gridControl, IApplicationStatusService statusService,
            PresentationPersistableSettings presentationPresistableSettings, IUnityContainer container)
            : base(viewModel, lookupContentView, gridControl, statusService, presentationPresistableSettings, container)
        {
            _container = container;
            _statusService = statusService;
            ViewModel = viewModel;
            ((IBaseListViewModel<Depot>)ViewModel.ListViewModel).ItemsSourceModified += OnItemsSourceModified;
            _gridControl = gridControl;
            // Setting the grid's DataContext to the list view model is what lets the "ItemsSource"
            // binding path in SetItemsSource resolve against it.
            _gridControl.DataContext = viewModel.ListViewModel;
            _gridControl.SetDataBindings(new EntityGridBindingOptions { ShowTotalSummaryInNonPagedMode = false });
            _gridControl.ShowAutoFilterRow = false;
            _gridControl.AllowDragDrop = false;
            _settings = presentationPresistableSettings.EntityLookupViewSettings;

            // A new content view is built here around the configured grid and assigned as Content.
            // It shares the lookup view model as its DataContext.
            var lookupView = new DepotLookupContentView
                                 {
                                     DataContext = viewModel
                                 };
            _gridControl.MultiSelect = false;
            _gridControl.ShowDefaultContextMenuItems = false;
            _gridControl.MouseDoubleClick += gridControl_MouseDoubleClick;
            _gridControl.SelectedItemChanged += SelectedItemChanged;
            _gridControl.CurrentItemChanged += CurrentItemChanged;
            _gridControl.StartSorting += GridControl_StartSorting;
            Loaded += DepotLookupView_Loaded;
            Unloaded += DepotLookupView_Unloaded;
            lookupView.SetGridControl(gridControl);
            Content = lookupView;
        }

        public void RegisterWithStatusService()
        {
            _statusService.RegisterView(this, true);
        }

        private void gridControl_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var gridControl = e.Source as BaseGridControl;

            // A double-click on headers or empty space gives a handle that fails IsValidRowHandle,
            // so the select command runs only for rows.
            int rowHandle = gridControl.TableView.GetRowHandleByMouseEventArgs(e);

            if (gridControl.IsValidRowHandle(rowHandle))
            {
                ViewModel.SelectItemCommand.Execute(null);
            }

            // Marked handled in every case, so the double-click does not travel further up the
            // element tree.
            e.Handled = true;
        }

        private void SelectedItemChanged(object sender, SelectedItemChangedEventArgs e)
        {
            // The view model's selection is rebuilt from scratch each time, so it always mirrors
            // the grid's current SelectedItems.
            ViewModel.ListViewModel.SelectedItems.Clear();

            var selectedItems = _gridControl.SelectedItems.Cast<Depot>().ToList();

            ViewModel.ListViewModel.SelectedItems.AddRange(selectedItems, false);
        }

        private void CurrentItemChanged(object sender, CurrentItemChangedEventArgs e)
        {
            // When the auto-filter row has any selection state, the view model's selection is
            // cleared, so no item stays selected while the filter row is involved.
            if (_gridControl.TableView.AutoFilterRowData.SelectionState != SelectionState.None)
            {
                ViewModel.ListViewModel.SelectedItems.Clear();
            }
        }

        private void GridControl_StartSorting(object sender, System.Windows.RoutedEventArgs e)
        {
            // The sort is forwarded to the list view model's working view, and the event is marked
            // handled.
            ViewModel.ListViewModel.ApplySortDetailsToWorkingView(_gridControl.SortInfo);
            e.Handled = true;
        }

        private void OnItemsSourceModified(object sender, System.EventArgs e)
        {
            SetItemsSource();
        }

        private void SetItemsSource()
        {
            // The sort handler is detached while rebinding and restoring layout. Any StartSorting
            // raised during those steps is therefore not forwarded to the view model. The handler
            // is reattached at the end.
            _gridControl.StartSorting -= GridControl_StartSorting;

            _gridControl.SetItemsSourceBinding("ItemsSource");

            _gridControl.ApplyAutoRowFilterProperties(AutoRowFilterUpdateType.Immediate);

            RestoreLayout();

            _gridControl.StartSorting += GridControl_StartSorting;
        }

        private void DepotLookupView_Unloaded(object sender, RoutedEventArgs e)
        {
            SaveLayout();
        }
        private void DepotLookupView_Loaded(object sender, RoutedEventArgs e)
        {
            // If no columns exist yet, for example when no layout was restored before Loaded, the
            // default canned view configuration supplies them.
            if (!_gridControl.Columns.Any())
            {
                _gridControl.PopulateGridColumns(ViewModel.ListViewModel.GetDefaultCannedViewConfiguration());
            }
        }
        private void RestoreLayout()
        {
            // A saved layout wins. Without one, columns are built from the default canned view
            // configuration instead.
            var lookupViewLayout = _settings.GetLayout(LookupViewLayoutIdentifier);
            if (lookupViewLayout != null)
            {
                _gridControl.RestoreLayoutFromXML(lookupViewLayout, true);
            }
            else
            {
                _gridControl.PopulateGridColumns(ViewModel.ListViewModel.GetDefaultCannedViewConfiguration());
            }
        }

        private void SaveLayout()
        {
            _settings.SaveLayout(LookupViewLayoutIdentifier, _gridControl.GetLayoutXML());
        }

        private string LookupViewLayoutIdentifier
        {
            // For example, InstanceID 3 gives "Depot_3". An InstanceID that is never set stays 0,
            // giving "Depot_0", so unset instances share one layout.
            get {return string.Format("{0}_{1}", typeof(Depot).Name, InstanceID); }
        }

        public IEntityLookupViewModel<Depot> ViewModel
        {
            get { return DataContext as IEntityLookupViewModel<Depot>; }
            set { DataContext = value; }
        }

        public int InstanceID { get; set; }

        IEntityLookupViewModel<Depot> IEntityLookupView<Depot>.ViewModel
        {
            get { return DataContext as IEntityLookupViewModel<Depot>; }
            set { DataContext = value; }
        }

        public override void Close()
        {
            // The view unregisters from the status service after the base close, then disposes its
            // view model.
            base.Close();
            _statusService.UnregisterView(this);
			ViewModel.Dispose();
        }
	}
}
