/*
 * Edit view for a Cell's equipment that loads its XAML in the constructor and exposes DataContext,
 * typed as IEntityViewModel<Cell>, through ViewModel.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    using System.Windows;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Foundation.Extensions;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Extensions;

    /// <summary>
    /// Interaction logic for CellEquipmentEditView.xaml
    /// </summary>
    public partial class CellEquipmentEditView : BaseEntityView, IEntityView<Cell>
    {
        /// <summary>
        /// Takes no view model, so bindings have no source of their own until ViewModel or
        /// DataContext is assigned.
        /// </summary>
        public CellEquipmentEditView()
        {
            InitializeComponent();
        }

        #region Properties

        public IEntityViewModel<Cell> ViewModel
        {
            get
            {
                // Null when DataContext is unset or of another type.
                return DataContext as IEntityViewModel<Cell>;
            }
            set
            {
                DataContext = value;
            }
        }
        #endregion // Properties

    }
}
