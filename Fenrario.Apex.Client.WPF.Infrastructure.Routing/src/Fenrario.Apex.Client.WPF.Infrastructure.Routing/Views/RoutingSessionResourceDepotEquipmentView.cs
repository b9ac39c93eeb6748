namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.Views
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Input;
    using Microsoft.Practices.ServiceLocation;
    using Microsoft.Practices.Unity;
    using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Resources;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Routing.Persistence;
    using Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
    using DevExpress.Xpf.Grid;

    /// <summary>
    /// Interaction logic for RoutingSessionResourceDepotEquipmentView.xaml
    /// </summary>
    public partial class RoutingSessionResourceDepotEquipmentView : BaseDialogView
    {
        /// <summary>
        /// The _container.
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// The _settings.
        /// </summary>
        private RoutingSessionResourceDepotEquipmentViewSettings _settings;

        /// <summary>
        /// Initializes a new instance of the <see cref="RoutingSessionResourceDepotEquipmentView"/> class.
        /// </summary>
        public RoutingSessionResourceDepotEquipmentView()
        {
            this.InitializeComponent();

            // Handlers are attached before the layout is restored, so selection changes raised
            // while restoring also reach GridControl_SelectionChanged.
            this.DepotEquipmentGrid.SelectionChanged += this.GridControl_SelectionChanged;
            this.DepotEquipmentGrid.TableView.PreviewMouseRightButtonUp += this.TableView_PreviewMouseRightButtonUp;
            this.DepotEquipmentGrid.TableView.ShowAutoFilterRow = false;
            // Focus moves by whole rows, not by cells.
            this.DepotEquipmentGrid.TableView.NavigationStyle = GridViewNavigationStyle.Row;


            // Restore Layout
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // In design mode _container and _settings stay null.
                this._container = ServiceLocator.Current.GetInstance<IUnityContainer>();

                var routingPersistableSettings = this._container.Resolve<RoutingPersistableSettings>();
                this._settings = routingPersistableSettings.RoutingSessionResourceDepotEquipmentViewSettings;
                this.RestoreLayout();
            }
        }

        /// <summary>
        /// The setter only assigns DataContext. Any non RoutingSessionResourceViewModel value makes
        /// the getter return null.
        /// </summary>
        public RoutingSessionResourceViewModel ViewModel
        {
            get
            {
                return this.DataContext as RoutingSessionResourceViewModel;
            }
            set
            {
                this.DataContext = value;
            }
        }

        

        /// <summary>
        /// Restores the layout of the forms objects
        /// </summary>
        private void RestoreLayout()
        {
            // Restore the position of the grid columns
            if (this._settings.DepotEquipmentGridLayout != null)
            {
                this.DepotEquipmentGrid.RestoreLayoutFromXML(this._settings.DepotEquipmentGridLayout, true);
            }
        }

        /// <summary>
        /// Saves the layout of the forms objects
        /// </summary>
        private void SaveLayout()
        {
            // Save the position of the grid columns
            this._settings.DepotEquipmentGridLayout = this.DepotEquipmentGrid.GetLayoutXML();
        }

        /// <summary>
        /// The user control_ unloaded.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // The grid layout is stored in the shared settings on every unload.
            this.SaveLayout();
        }

        /// <summary>
        /// Handles selection changed on the depot equipment grid control
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void GridControl_SelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            // SelectionChanged can fire before a view model is assigned, for example while the
            // layout is restored in the constructor.
            if (this.ViewModel == null)
            {
                //NOTE: Check if the ViewModel has been set
                return;
            }

            // The selection is rebuilt in full on each change, in the order of the grid's
            // SelectedItems.
            this.ViewModel.SelectedDepotEquipment.Clear();

            foreach (DepotEquipment d in this.DepotEquipmentGrid.SelectedItems)
            {
                ViewModel.SelectedDepotEquipment.Add(d);
            }
        }

        private void TableView_PreviewMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            TableView view = sender as TableView;
            // The menu opens only over a data row. Handles below zero get no menu.
            if (view.GetRowHandleByMouseEventArgs(e) >= 0)
            {
                var items = new List<IContextMenuItem>();
                var contextView = ServiceLocator.Current.GetInstance<IContextMenuView>();

                // A new item list is built on every right click and handed to the shared context
                // menu view.
                items.Add(new ContextMenuItem("DeleteResources", 
                ProjectResources.DeleteResourcesCaption, 
                ProjectResources.DeleteResourcesTooltip, 
                                                ViewModel.DeleteSelectedDepotEquipmentCommand));

                
                
                // Items are assigned before Show so the menu opens with this list.
                contextView.ViewModel.ContextMenuItems = items;
                contextView.Show();
            }
        }
    }
}
