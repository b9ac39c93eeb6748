/*
 * Edit view for an EquipmentTypeCompartment whose ViewModel property is a typed view over
 * DataContext. Setting it replaces DataContext, and reading it returns that object cast to
 * IEntityViewModel<EquipmentTypeCompartment>.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    using System.Windows;
    using System.Windows.Controls;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Foundation.Extensions;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Extensions;

    /// <summary>
    /// Interaction logic for EquipmentTypeCompartmentEditView.xaml
    /// </summary>
    public partial class EquipmentTypeCompartmentEditView : BaseEntityView, IEntityView<EquipmentTypeCompartment>
    {
        public EquipmentTypeCompartmentEditView()
        {
            InitializeComponent();
        }

        #region Properties

        public IEntityViewModel<EquipmentTypeCompartment> ViewModel
        {
            get
            {
                // Null when DataContext holds anything other than that view model type, including
                // when it was set directly to another object.
                return DataContext as IEntityViewModel<EquipmentTypeCompartment>;
            }
            set
            {
                DataContext = value;
            }
        }
        #endregion // Properties
    }
}
