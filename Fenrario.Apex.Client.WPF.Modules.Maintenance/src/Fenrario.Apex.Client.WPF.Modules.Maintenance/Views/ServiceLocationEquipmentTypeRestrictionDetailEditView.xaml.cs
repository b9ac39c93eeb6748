/*
 * Code-behind for a detail editor of one service location equipment type restriction. The view
 * model is passed to the constructor and stored as the DataContext, so the XAML bindings resolve
 * against it.
 */
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    /// <summary>
    /// Interaction logic for ServiceLocationEquipmentTypeRestrictionDetailEditView.xaml
    /// </summary>
    public partial class ServiceLocationEquipmentTypeRestrictionDetailEditView : BaseEntityView, IEntityView<ServiceLocationEquipmentTypeRestriction>, IResizingAwareView, ICloseableView
    {
        public ServiceLocationEquipmentTypeRestrictionDetailEditView(IEntityViewModel<ServiceLocationEquipmentTypeRestriction> viewModel)
        {
            InitializeComponent();
            // Assigned after InitializeComponent, so the loaded XAML elements take this
            // DataContext.
            ViewModel = viewModel;
        }

        public IEntityViewModel<ServiceLocationEquipmentTypeRestriction> ViewModel
        {
            // Returns null when DataContext is not an IEntityViewModel of this entity type.
            get { return DataContext as IEntityViewModel<ServiceLocationEquipmentTypeRestriction>; }
            set { DataContext = value; }
        }
    }
}
