/*
 * Hosts an equipment grid that is passed in rather than declared in markup, keeps its row
 * selection in step both ways with the view model's SelectedEquipment collection, and keeps the
 * grid's column layout in routing settings taken from the container. The constructor sets up the
 * grid's columns and selection handler, then assigns the view model, which binds the grid and
 * subscribes to the view model's events. On Loaded the grid is placed into GridPlaceHolder, and on
 * Unloaded its layout is written back to the settings. Each selection handler detaches the
 * opposite handler while it works, so a change on one side does not echo back.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.Views
{
    using System.Collections.Generic;

    using DevExpress.Xpf.Grid;

    using Microsoft.Practices.ServiceLocation;
    using Microsoft.Practices.Unity;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Persistence;
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Windows;
    using Microsoft.Practices.Prism.ViewModel;
    using System.Windows.Controls;
    using DevExpress.Xpf.Grid.Native;

    /// <summary>
    /// Interaction logic for Equipment view
    /// </summary>
    public partial class DepotEquipmentEditView : BaseDialogView, IDepotEquipmentEditView
    {
        /// <summary>
        /// The settings.
        /// </summary>
        private DepotEquipmentEditViewSettings _settings;

        /// <summary>
        /// The _container.
        /// </summary>
        private readonly IUnityContainer _container;

        

        /// <summary>
        /// Created outside this view and handed in through the constructor; it only becomes visible
        /// once BaseEntityView_Loaded puts it into GridPlaceHolder.
        /// </summary>
        private EntityGridControl<Equipment> _equipmentGridControl;

        /// <summary>
        /// Initializes a new instance of the <see cref="DepotEquipmentEditView" /> class.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        public DepotEquipmentEditView(IRoutingSessionResourceDepotEquipmentViewModel viewModel,
                                                                                        EntityGridControl<Equipment> equipmentGridControl)
        {
            InitializeComponent();

            this._equipmentGridControl = equipmentGridControl;

            // Columns are built here, before RestoreLayout runs later in the constructor, so the
            // saved layout has columns to apply to.
            this._equipmentGridControl.PopulateGridColumns();
            this._equipmentGridControl.SelectionChanged += EquipmentGridControlOnSelectionChanged;
            this._equipmentGridControl.ShowDefaultContextMenuItems = false;
            
            // Must come after the grid field is assigned, because the setter sets the grid's
            // DataContext and binding; the setter also dereferences the view model, so a null
            // viewModel throws here.
            this.ViewModel = viewModel;

            // Restore Layout
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // Only outside the designer are the container and settings resolved; in design
                // mode no layout is restored.
                this._container = ServiceLocator.Current.GetInstance<IUnityContainer>();

                var routingPersistableSettings = this._container.Resolve<RoutingPersistableSettings>();
                // Layout changes are written into this settings object, so they reach whatever
                // holds the RoutingPersistableSettings returned by the container.
                this._settings = routingPersistableSettings.DepotEquipmentEditViewSettings;
                this.RestoreLayout();
            }

        }

        /// <summary>
        /// Typed view over DataContext; it returns null when DataContext holds anything that is not
        /// this view model interface.
        /// </summary>
        public IRoutingSessionResourceDepotEquipmentViewModel ViewModel
        {
            get
            {
                return this.DataContext as IRoutingSessionResourceDepotEquipmentViewModel;
            }

            set
            {
                this.DataContext = value;
                // These subscriptions carry view-model-side changes to the grid: a save request
                // and edits to the selected equipment collection.
                this.ViewModel.RequestSaveDepotEquipment += this.ViewModel_RequestSaveDepotEquipment;
                this.ViewModel.SelectedEquipment.CollectionChanged += this.SelectedEquipment_CollectionChanged;
                this._equipmentGridControl.DataContext = ViewModel;
                // Binds the grid rows by property name to AvailableEquipment on the view model
                // that was just set as its DataContext.
                this._equipmentGridControl.SetItemsSourceBinding("AvailableEquipment");
            }
        }

        /// <summary>
        /// Copies the grid selection into SelectedEquipment. The collection handler is detached
        /// first, because otherwise each Clear and Add would run
        /// SelectedEquipment_CollectionChanged, which reselects grid rows and fires this handler
        /// again.
        /// </summary>
        private void EquipmentGridControlOnSelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            this.ViewModel.SelectedEquipment.CollectionChanged -= this.SelectedEquipment_CollectionChanged;
            this.ViewModel.SelectedEquipment.Clear();
            
            foreach (Equipment item in this._equipmentGridControl.SelectedItems)
            {
                this.ViewModel.SelectedEquipment.Add(item);
            }

            // With no selected rows, the focused row is cleared too, so the grid shows no current
            // item.
            if (this._equipmentGridControl.SelectedItems.Count == 0)
                this._equipmentGridControl.CurrentItem = null;

            this.ViewModel.SelectedEquipment.CollectionChanged += this.SelectedEquipment_CollectionChanged;
            
        }


        /// <summary>
        /// When the view model asks to save, the first row in data-source order is selected. If the
        /// source is empty, the row handle is invalid and nothing is selected.
        /// </summary>
        private void ViewModel_RequestSaveDepotEquipment(DepotEquipment[] obj)
        {
            // List index 0 is converted to a grid row handle, because row handles follow the
            // grid's display order and can differ from source order once rows are sorted or
            // grouped.
            var rowHandle = this._equipmentGridControl.GetRowHandleByListIndex(0);
            if (rowHandle != DevExpress.Xpf.Grid.GridControl.InvalidRowHandle)
            {
                this._equipmentGridControl.SelectItem(rowHandle);
            }

        }

        /// <summary>
        /// Pushes the view model's selection onto the grid. The grid handler is detached first;
        /// otherwise UnselectAll would trigger a handler that clears SelectedEquipment while the
        /// loop below is enumerating it, which throws.
        /// </summary>
        private void SelectedEquipment_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this._equipmentGridControl.SelectionChanged -= this.EquipmentGridControlOnSelectionChanged;
            
            this._equipmentGridControl.UnselectAll();

            List<int> rowHandles = new List<int>();

            foreach (Equipment item in ViewModel.SelectedEquipment)
            {
                // The item's position in the bound source is looked up; for example, the third
                // source item gives index 2, which is then mapped to its grid row handle.
                int index = ((System.Collections.IList)this._equipmentGridControl.ItemsSource).IndexOf(item);
                int rowHandle = this._equipmentGridControl.GetRowHandleByListIndex(index);
                rowHandles.Add(rowHandle);
                
            }

            rowHandles.ForEach(rowHandle =>
            {
                this._equipmentGridControl.SelectItem(rowHandle);
            });

            this._equipmentGridControl.SelectionChanged += this.EquipmentGridControlOnSelectionChanged;
        }
        /// <summary>
        /// The depot equipment edit view_ on size changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void DepotEquipmentEditView_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Fits MainContentGrid inside MainBorder minus its border and margins. For example, a
            // border 400 wide with a thickness of 1 on each side and margins of 5 on each side
            // gives a width of 400 - 1 - 1 - 5 - 5 = 388.
            if (this.IsLoaded)
            {
                this.MainContentGrid.Width = MainBorder.ActualWidth
                                             - MainBorder.BorderThickness.Left
                                             - MainBorder.BorderThickness.Right
                                             - MainContentGrid.Margin.Left
                                             - MainContentGrid.Margin.Right;

                this.MainContentGrid.Height = MainBorder.ActualHeight
                                              - MainBorder.BorderThickness.Top
                                              - MainBorder.BorderThickness.Bottom
                                              - MainContentGrid.Margin.Top
                                              - MainContentGrid.Margin.Bottom;
            }
        }

        /// <summary>
        /// The user control_ unloaded.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="args">
        /// The args.
        /// </param>
        private void UserControl_Unloaded(object sender, RoutedEventArgs args)
        {
            // Leaving the view stores the grid's current layout XML in the shared settings object,
            // which RestoreLayout reads the next time the view is built.
            this.SaveLayout();
        }

        

        private void BaseEntityView_Loaded(object sender, RoutedEventArgs args)
        {
            // Puts the grid supplied to the constructor into the visual tree.
            this.GridPlaceHolder.Content = this._equipmentGridControl;
        }
        

        /// <summary>
        /// Restores the layout of the forms objects
        /// </summary>
        private void RestoreLayout()
        {
            // Restore the position of the grid columns
            if (this._settings.EquipmentGridLayout != null)
            {
                // A null layout means no layout has been saved yet, so the grid keeps the columns
                // built by PopulateGridColumns.
                this._equipmentGridControl.RestoreLayoutFromXML(this._settings.EquipmentGridLayout, true);
            }
           

        }

        /// <summary>
        /// Saves the layout of the forms objects
        /// </summary>
        private void SaveLayout()
        {
            // Save the position of the grid columns
            this._settings.EquipmentGridLayout = this._equipmentGridControl.GetLayoutXML();

            
        }
    }
}
