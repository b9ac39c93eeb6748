/*
 * Shows a cell set on a map and builds a right-click context menu for it. When the right button is
 * released, the handler hit-tests the map at the cursor and adds one submenu for each Cell found
 * there, holding remove and edit entries tied to that cell. It then appends create-new-cell and
 * edit-all-cells entries. The commands come from the DataContext cast to CellSetViewModel, and the
 * finished list goes to a context menu view obtained from the service locator. Close shuts the
 * base map before the base view.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    /// <summary>
    /// Interaction logic for CellSetMapView.xaml.
    /// </summary>
    public partial class CellSetMapView : BaseEntityView
    {
        /// <summary>
        /// Resolved from the service locator only outside design mode, so it stays null in the
        /// designer, where no right-click handler is attached either.
        /// </summary>
        private readonly IContextMenuView _contextMenuView;
        public CellSetMapView()
        {
            InitializeComponent();
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                BaseMapView.MouseRightButtonUp += MouseRightButtonUpHandler;
                _contextMenuView = ServiceLocator.Current.GetInstance<IContextMenuView>();
            }
            // Applied in both design and run mode, so the map's options button is hidden.
            BaseMapView.ShowMapOptionsButton = false;
        }

        public override void Close()
        {
            BaseMapView.Close();
            base.Close();
        }

        #region ViewModel

        /// <summary>
        /// Gets or sets the ViewModel.
        /// </summary>
        public IEntityViewModel<CellSet> ViewModel
        {
            get { return DataContext as IEntityViewModel<CellSet>; }
            set { DataContext = value; }
        }

        #endregion //ViewModel

        /// <summary>
        /// Handles the MouseRightButtonUp event of the Mapview control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The  <see cref="System.Windows.Input.RoutedEventArgs"/> instance containing the event data.</param>
        private void MouseRightButtonUpHandler(object sender, MouseButtonEventArgs e)
        {
            List<IContextMenuItem> menuItems = new List<IContextMenuItem>();

            // The click position is taken relative to BaseMapView, and OfType skips any mappable
            // that is not a Cell. For example, two overlapping cells under the cursor yield two
            // submenus.
            foreach (Cell cell in BaseMapView.GetMappablesAtScreenPoint(e.GetPosition(BaseMapView)).OfType<Cell>())
            {
                menuItems.Add(GetMapContextMenuItem(cell));
            }

            // Each command lookup assumes the DataContext is a CellSetViewModel; any other type
            // makes the as cast null and this line throws a NullReferenceException.
            var createNewCellCommandMenuItem = new ContextMenuItem("CreateNewCellItem", ProjectResources.CreateNewCellCaption, null, (ViewModel as CellSetViewModel).AddCellCommand, true);
            menuItems.Add(createNewCellCommandMenuItem);

            var editAllCellsCommandMenuItem = new ContextMenuItem("EditAllCellsItem", ProjectResources.EditAllCellsCaption, null, (ViewModel as CellSetViewModel).EditAllCellsCommand, false);
            menuItems.Add(editAllCellsCommandMenuItem);

            if (menuItems.Count > 0)
            {
                // Replaces the menu view's items before showing it; marking the event handled
                // stops it from routing further.
                _contextMenuView.ViewModel.ContextMenuItems = menuItems;
                _contextMenuView.Show();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Gets the map context menu item.
        /// </summary>
        /// <param name="cell">the cell.</param>
        /// <returns>An <see cref="IContextMenuItem"/> instance containing context menu items.</returns>
        private IContextMenuItem GetMapContextMenuItem(Cell cell)
        {
            List<IContextMenuItem> menuItems = new List<IContextMenuItem>();
            // Both entries are built with this cell, which ties them to the clicked cell.
            var removeCellMenuItem = new ContextMenuItem("RemoveCellItem", ProjectResources.RemoveCellCaption, null, (ViewModel as CellSetViewModel).RemoveCellCommand, false, cell);
            menuItems.Add(removeCellMenuItem);
            var editCellMenuItem = new ContextMenuItem("EditCellItem", ProjectResources.EditCellCaption, null, (ViewModel as CellSetViewModel).EditCellCommand, false, cell);
            menuItems.Add(editCellMenuItem);
            // The submenu is captioned with the cell's MapDescription and holds the remove and
            // edit entries as its children.
            var cellMapContextMenuItem = new ContextMenuItem("MapContextMenuItem", cell.MapDescription, menuItems);

            return cellMapContextMenuItem;
        }
    }
}
