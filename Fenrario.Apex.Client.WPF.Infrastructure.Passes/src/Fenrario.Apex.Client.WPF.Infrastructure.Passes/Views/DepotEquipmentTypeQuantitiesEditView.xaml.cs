/*
 * Dialog view where the user picks equipment types in an injected grid and types a quantity. Two
 * handlers keep the grid's selection and the view model's SelectedEquipmentTypes in step in both
 * directions. Each handler detaches the opposite one while it writes, then reattaches it, so a
 * change does not echo back. Outside the designer, the grid layout is restored from persisted pass
 * settings at construction and written back on unload. When the view model raises
 * RequestSaveQuantities, focus returns to the quantity box and the first row is selected.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views
{
    public partial class DepotEquipmentTypeQuantitiesEditView : BaseDialogView, IDepotEquipmentTypeQuantitiesEditView
    {
        #region Fields

        /// <summary>
        /// Supplied by the caller rather than declared in XAML, and put into GridPlaceHolder only
        /// when the view loads.
        /// </summary>
        private readonly EntityGridControl<EquipmentType> _equipmentTypeGridControl;
        private readonly IUnityContainer _container;
        /// <summary>
        /// Layout section of PassesPersistableSettings, left unassigned in design mode.
        /// </summary>
        private DepotEquipmentTypeQuantitiesEditViewSettings _settings;

        #endregion

        #region Constructor

        public DepotEquipmentTypeQuantitiesEditView(
            IPassAttributesDepotEquipmentTypeQuantitiesViewModel viewModel,
            EntityGridControl<EquipmentType> equipmentTypesGridControl)
        {
            InitializeComponent();
            _equipmentTypeGridControl = equipmentTypesGridControl;
            // Columns are built before any saved layout is restored onto them.
            _equipmentTypeGridControl.PopulateGridColumns();
            _equipmentTypeGridControl.SelectionChanged += EquipmentType_SelectionChanged;
            _equipmentTypeGridControl.ShowDefaultContextMenuItems = false;
            // Must follow the assignment of _equipmentTypeGridControl, because the ViewModel
            // setter binds that grid and would otherwise dereference a null field.
            ViewModel = viewModel;

            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _container = ServiceLocator.Current.GetInstance<IUnityContainer>();
                var settings = _container.Resolve<PassesPersistableSettings>();
                _settings = settings.DepotEquipmentTypeQuantitiesEditViewSettings;
                RestoreLayout();
            }
        }

        #endregion
        
        #region IDepotEquipmentTypeQuantitiesEditView Implementation

        public IPassAttributesDepotEquipmentTypeQuantitiesViewModel ViewModel
        {
            get => DataContext as IPassAttributesDepotEquipmentTypeQuantitiesViewModel;
            set
            {
                DataContext = value;
                ViewModel.RequestSaveQuantities += ViewModel_RequestSaveQuantities;
                ViewModel.SelectedEquipmentTypes.CollectionChanged += SelectedEquipmentTypes_CollectionChanged;
                _equipmentTypeGridControl.DataContext = ViewModel;
                // Rows come from the view model's AvailableEquipmentTypes, bound by property name
                // on the grid's DataContext.
                _equipmentTypeGridControl.SetItemsSourceBinding("AvailableEquipmentTypes");
            }
        }
        
        private void ViewModel_RequestSaveQuantities(DepotEquipmentTypeQuantity[] obj)
        {
            SetTextBoxFocus();

            // select the first row
            int firstRowHandle = _equipmentTypeGridControl.GetRowHandleByListIndex(0);

            if (firstRowHandle != DataControlBase.InvalidRowHandle)
            {
                _equipmentTypeGridControl.SelectItem(firstRowHandle);
            }
        }

        #endregion

        #region Private Methods

        private void SetTextBoxFocus()
        {
            QuantityTextBox.Focus();
        }

        private void RestoreLayout()
        {
            // A null layout means nothing has been saved yet, so the grid keeps the columns from
            // PopulateGridColumns.
            if (_settings.EquipmentTypeGridLayout != null)
            {
                _equipmentTypeGridControl.RestoreLayoutFromXML(_settings.EquipmentTypeGridLayout, true);
            }
        }

        private void SaveLayout()
        {
            // Overwrites the stored layout with the grid's current state on every unload.
            _settings.EquipmentTypeGridLayout = _equipmentTypeGridControl.GetLayoutXML();
        }

        #endregion

        #region Event Handlers

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            SaveLayout();
        }

        private void BaseEntityView_Loaded(object sender, RoutedEventArgs e)
        {
            // Focus is set only after the grid is placed, once the view is loaded into the visual
            // tree.
            GridPlaceHolder.Content = _equipmentTypeGridControl;
            SetTextBoxFocus();
        }

        private void EquipmentType_SelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            // Detached so the Clear and Add calls below do not trigger
            // SelectedEquipmentTypes_CollectionChanged, which would rewrite the grid selection
            // while it is being read.
            ViewModel.SelectedEquipmentTypes.CollectionChanged -= SelectedEquipmentTypes_CollectionChanged;
            ViewModel.SelectedEquipmentTypes.Clear();
            // For example, if rows A and C are selected, the collection ends up holding exactly A
            // and C, in the grid's SelectedItems order.
            foreach (var equipmentType in _equipmentTypeGridControl.SelectedItems)
            {
                ViewModel.SelectedEquipmentTypes.Add((EquipmentType)equipmentType);
            }

            if (_equipmentTypeGridControl.SelectedItems.Count == 0)
            {
                // If we do not unselect the item, the grid will return the first
                // row just to appease the binding.  This will not do nicely when
                // we want to show the proper selected status here.
                _equipmentTypeGridControl.CurrentItem = null;
            }

            ViewModel.SelectedEquipmentTypes.CollectionChanged += SelectedEquipmentTypes_CollectionChanged;
        }

        private void SelectedEquipmentTypes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Detached because UnselectAll and SelectItem would otherwise run
            // EquipmentType_SelectionChanged. That handler clears and refills
            // SelectedEquipmentTypes while the loop below is enumerating it, which throws.
            _equipmentTypeGridControl.SelectionChanged -= EquipmentType_SelectionChanged;
            _equipmentTypeGridControl.UnselectAll();
            var handles = new List<int>();
            // If ItemsSource is not an IList, every lookup gives -1 and no row ends up selected.
            var items = _equipmentTypeGridControl.ItemsSource as System.Collections.IList;
            foreach (var equipmentType in ViewModel.SelectedEquipmentTypes)
            {
                // Items missing from the source are skipped. If the collection holds X and Y but
                // only Y is available, only Y's row is selected.
                var index = items != null ? items.IndexOf(equipmentType) : -1;
                if (index < 0)
                {
                    continue;
                }
                // The grid selects by row handle, which can differ from the source index once rows
                // are sorted, so each list index is converted first.
                var rowHandle = _equipmentTypeGridControl.GetRowHandleByListIndex(index);
                handles.Add(rowHandle);
            }

            // All handles are gathered first and then selected in one pass, with the grid's own
            // selection event still detached.
            handles.ForEach(rowHandle =>
            {
                _equipmentTypeGridControl.SelectItem(rowHandle);
            });
            _equipmentTypeGridControl.SelectionChanged += EquipmentType_SelectionChanged;

        }

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Before loading, ActualWidth and ActualHeight are not yet meaningful, so resizing is
            // skipped.
            if (IsLoaded)
            {
                // The content grid fills the border's inner area. For example, a width of 600 with
                // 1-pixel borders and 10-pixel margins gives 600 - 1 - 1 - 10 - 10 = 578.
                MainContentGrid.Width = MainBorder.ActualWidth - MainBorder.BorderThickness.Left - MainBorder.BorderThickness.Right -
                                        MainContentGrid.Margin.Left - MainContentGrid.Margin.Right;
                MainContentGrid.Height = MainBorder.ActualHeight - MainBorder.BorderThickness.Top - MainBorder.BorderThickness.Bottom -
                                         MainContentGrid.Margin.Top - MainContentGrid.Margin.Bottom;
            }
        }

        #endregion
    }
}
