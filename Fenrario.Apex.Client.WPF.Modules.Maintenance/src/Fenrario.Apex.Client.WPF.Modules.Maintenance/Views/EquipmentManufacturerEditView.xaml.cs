/*
 * Code-behind for an equipment manufacturer edit view that exposes its DataContext as the entity
 * view model and reports fixed display settings. The constructor sets standard describable and
 * identifier visible to true once, and leaves the identifier caption at its default of null.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

    /// <summary>
    /// Interaction logic for EquipmentManufacturerEditView.xaml
    /// </summary>
    public partial class EquipmentManufacturerEditView : IStandardEntityView<EquipmentManufacturer>
    {
        public EquipmentManufacturerEditView()
        {
            this.InitializeComponent();
            this.IsStandardDescribable = true;
            this.IsIdentifierVisible = true;
        }

        public global::Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces.IEntityViewModel<EquipmentManufacturer> ViewModel
        {
            // Returns null when the DataContext is not an IEntityViewModel of
            // EquipmentManufacturer, because the as cast does not throw.
            get { return this.DataContext as global::Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces.IEntityViewModel<EquipmentManufacturer>; }
        }

        public bool IsStandardDescribable { get; private set; }

        public string IdentifierCaption { get; private set; }

        public bool IsIdentifierVisible { get; private set; }
    }
}
