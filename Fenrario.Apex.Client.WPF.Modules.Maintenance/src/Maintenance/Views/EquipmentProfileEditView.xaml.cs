/*
 * Tabbed edit view for an EquipmentProfile. It exposes the standard-describable and identifier
 * flags of IStandardEntityView and, through ITabbed, the DXTabControl declared in its XAML.
 * SelectDefaultTab moves the selection to the first tab, and TabControl hands out the same control
 * for direct use.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    using System.Windows;

    using DevExpress.Xpf.Core;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Foundation.Extensions;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Extensions;

    /// <summary>
    /// Interaction logic for EquipmentProfileEditView.xaml
    /// </summary>
    public partial class EquipmentProfileEditView : BaseEntityView, IStandardEntityView<EquipmentProfile>, ITabbed
    {
        public EquipmentProfileEditView()
        {
            InitializeComponent();

            // Assigned after InitializeComponent; IdentifierCaption is not set and stays null.
            IsStandardDescribable = true;
            IsIdentifierVisible = true;
        }

        #region Properties

        public IEntityViewModel<EquipmentProfile> ViewModel
        {
            get { return DataContext as IEntityViewModel<EquipmentProfile>; }
        }

        public bool IsStandardDescribable { get; private set; }

        public string IdentifierCaption { get; private set; }

        public bool IsIdentifierVisible { get; private set; }
        #endregion // Properties
        #region ITabbed implementation

        public void SelectDefaultTab()
        {
            // With no tabs the selection is left untouched, so an empty control is never given
            // index 0.
            if (tabControl.HasItems)
            {
                tabControl.SelectedIndex = 0;
            }
        }

        public DXTabControl TabControl { get { return tabControl; } }

        #endregion // ITabbed implementation
    }
}
