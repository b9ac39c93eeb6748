/*
 * Code-behind for a DevExpress grid of depot equipment type quantities that keeps the pass
 * attributes view model in step with the grid. The constructor wires the grid events. Outside the
 * designer it then resolves the shared persistable settings from the Unity container and restores
 * any saved grid layout, and unloading writes the layout back into that same settings object.
 * Selection changes are copied into the view model's selected collection, and cell edits are
 * posted at once and reported to the view model. A right click on a data row opens a shared
 * context menu whose single item runs the view model's delete command.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views
{
    /// <summary>
    /// Interaction logic for PassAttributesDepotEquipmentTypeQuantitiesView.xaml
    /// </summary>
    public partial class PassAttributesDepotEquipmentTypeQuantitiesView : BaseView
    {
        /// <summary>
        /// Resolved only at run time; in the designer it stays null and no settings are loaded.
        /// </summary>
        private readonly IUnityContainer _container;
        /// <summary>
        /// Settings object held by the resolved PassesPersistableSettings; layout XML written here
        /// on unload is what the next instance's constructor reads back.
        /// </summary>
        PassAttributesDepotEquipmentTypeQuantitiesViewSettings _settings;

        public PassAttributesDepotEquipmentTypeQuantitiesView()
        {
            bool inDesignMode = DesignerProperties.GetIsInDesignMode(this);

            InitializeComponent();

            ResourcesGrid.SelectionChanged += GridControl_SelectionChanged;
            ResourcesGrid.TableView.CellValueChanging += GridControl_CellValueChanging;
            ResourcesGrid.TableView.ShowingEditor += TableView_ShowingEditor;
            ResourcesGrid.TableView.HiddenEditor += TableView_HiddenEditor;
            ResourcesGrid.TableView.PreviewMouseRightButtonUp += TableView_PreviewMouseRightButtonUp;

            ResourcesGrid.TableView.ShowAutoFilterRow = false;
            ResourcesGrid.TableView.NavigationStyle = GridViewNavigationStyle.Cell;

            if (inDesignMode == false)
            {
                _container = ServiceLocator.Current.GetInstance<IUnityContainer>();

                var passesPersistableSettings = _container.Resolve<PassesPersistableSettings>();
                _settings = passesPersistableSettings.PassAttributesDepotEquipmentTypeQuantitiesViewSettings;
                
                // Runs after InitializeComponent, because the grid must exist before a saved
                // layout can be applied to it.
                RestoreLayout();
            }
        }

		public PassAttributesViewModel ViewModel
		{
			get { return DataContext as PassAttributesViewModel; }
			set { DataContext = value; }
		}

		#region Helper Methods

        private void RestoreLayout()
        {
            // With no saved layout the grid keeps the columns defined in XAML.
            if (_settings.ResourcesGridLayout != null)
            {
                ResourcesGrid.RestoreLayoutFromXML(_settings.ResourcesGridLayout, true);
            }
        }

        private void SaveLayout()
        {
            _settings.ResourcesGridLayout = ResourcesGrid.GetLayoutXML();
        }

        #endregion

        #region Event Handlers

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            SaveLayout();
        }
        
        private void GridControl_SelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            // Clears and refills the view model's collection so it matches the grid's current
            // selection exactly; with no view model the selection is not copied anywhere.
            if (ViewModel != null)
            {
                ViewModel.SelectedDepotEquipmentTypeQuantities.Clear();

                foreach (DepotEquipmentTypeQuantity selectedItem in ResourcesGrid.SelectedItems)
                {
                    ViewModel.SelectedDepotEquipmentTypeQuantities.Add(selectedItem);
                }
            }
        }

        private void GridControl_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            (sender as TableView).PostEditor();

            ViewModel.FireDepotEquipmentTypeQuantitiesPropertyChanged();
        }

        private void TableView_ShowingEditor(object sender, ShowingEditorEventArgs e)
        {
            // The Delete shortcut is removed while a cell editor is open so that pressing Delete
            // edits the cell text instead of deleting the selected rows; the hidden-editor handler
            // puts the shortcut back.
            DeleteSelectedItemsBarButton.KeyGesture = null;
        }

        private void TableView_HiddenEditor(object sender, EditorEventArgs e)
        {
            DeleteSelectedItemsBarButton.KeyGesture = new KeyGesture(Key.Delete);
        }

        private void TableView_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            var rowHandle = (sender as TableView).GetRowHandleByMouseEventArgs(e);
            // Negative handles, such as group rows or a click outside any row, open no menu.
            if (rowHandle >= 0)
            {
                List<IContextMenuItem> contextMenuItems = new List<IContextMenuItem>();
                var contextMenuView = ServiceLocator.Current.GetInstance<IContextMenuView>();

                contextMenuItems.Add(new ContextMenuItem(
                    "DeleteResources",
                    ProjectResources.DeleteResourcesCaption,
                    ProjectResources.DeleteResourcesTooltip,
                    ViewModel.DeleteSelectedDepotEquipmentTypeQuantitiesCommand));

                contextMenuView.ViewModel.ContextMenuItems = contextMenuItems;
                contextMenuView.Show();
            }
        }

        #endregion
    }
}
