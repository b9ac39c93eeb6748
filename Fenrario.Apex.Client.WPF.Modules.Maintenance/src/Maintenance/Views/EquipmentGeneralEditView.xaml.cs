/*
 * Minimal code-behind for the general equipment edit view: it only loads the XAML and declares no
 * view model accessor, so its bindings use whatever DataContext it is given or inherits.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    using System.Windows;

    using Fenrario.Apex.Client.Common.Foundation.Extensions;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Extensions;

    /// <summary>
    /// Interaction logic for EquipmentGeneralEditView.xaml
    /// </summary>
    public partial class EquipmentGeneralEditView : BaseEntityView
    {
        public EquipmentGeneralEditView()
        {
            InitializeComponent();
        }
    }
}
