/*
 * Code-behind for a further Role editing view; it adds nothing beyond building the XAML content
 * and mapping the IEntityView<Role> ViewModel onto DataContext.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for RolePermissionsEditView.xaml
    /// </summary>
    public partial class RolePermissionsEditView : BaseEntityView, IEntityView<Role>
    {
        public RolePermissionsEditView()
        {
            InitializeComponent();
        }

        public IEntityViewModel<Role> ViewModel
        {
            // The as cast makes this null until a matching view model has been assigned.
            get { return this.DataContext as IEntityViewModel<Role>; }
            set
            {
                this.DataContext = value;
            }
        }
    }
}
