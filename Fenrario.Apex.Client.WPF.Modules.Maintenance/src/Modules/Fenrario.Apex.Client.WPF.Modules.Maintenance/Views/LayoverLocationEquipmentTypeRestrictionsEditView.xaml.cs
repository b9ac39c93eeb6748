/*
 * Code-behind for the layover location equipment-type restrictions edit view; it only loads its
 * XAML through InitializeComponent.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    /// <summary>
    /// Interaction logic for LayoverLocationEquipmentTypeRestrictionsEditView.xaml
    /// </summary>
    public partial class LayoverLocationEquipmentTypeRestrictionsEditView : BaseEntityView
    {
        public LayoverLocationEquipmentTypeRestrictionsEditView()
        {
            InitializeComponent();
        }
    }
}
