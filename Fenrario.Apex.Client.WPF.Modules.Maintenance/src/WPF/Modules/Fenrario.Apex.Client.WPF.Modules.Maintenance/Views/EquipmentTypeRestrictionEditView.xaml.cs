/*
 * Code-behind for the equipment type restriction view that only loads its XAML content.
 */
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    public partial class EquipmentTypeRestrictionEditView : UserControl
    {
        public EquipmentTypeRestrictionEditView()
        {
            InitializeComponent();
        }
    }
}
