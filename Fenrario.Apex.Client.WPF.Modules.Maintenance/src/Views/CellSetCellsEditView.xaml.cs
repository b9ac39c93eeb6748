/*
 * Code-behind for the cell set's cell assignment view. It turns off horizontal scrolling
 * virtualization on its assigned and unassigned grids whenever the children control's DataContext
 * changes.
 */
using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    /// <summary>
    /// Interaction logic for CellSetCellsEditView.xaml.
    /// </summary>
    public partial class CellSetCellsEditView : BaseEntityView
    {
        public CellSetCellsEditView()
        {
            InitializeComponent();
            CellSetEntityChildrenControl.DataContextChanged += CellSetEntityChildrenControl_DataContextChanged;
        }

        private void CellSetEntityChildrenControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Reapplied on every DataContext change and set on both grids alike, so the two lists
            // behave the same after each rebinding.
            CellSetEntityChildrenControl.AssignedEntitiesGrid.TableView.AllowHorizontalScrollingVirtualization = false;
            CellSetEntityChildrenControl.UnassignedEntitiesGrid.TableView.AllowHorizontalScrollingVirtualization = false;
        }
    }
}
