/*
 * Code-behind for the cell properties editor; it only adjusts layout after loading its XAML.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Views.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    /// <summary>
    /// Interaction logic for CellPropertiesEditView.xaml.
    /// </summary>
    public partial class CellPropertiesEditView : BaseEntityView
    {
        public CellPropertiesEditView()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the named EquipmentTypeRestrictions element
            // exists only once the XAML is loaded.
            EquipmentTypeRestrictions.EquipmentTypeChildControl.Orientation = Orientation.Horizontal;
        }
    }
}
