/*
 * UserGroup editing view; the constructor builds the XAML content, and ViewModel exposes
 * DataContext typed as IEntityViewModel<UserGroup>.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for UserGroupEditView.xaml
    /// </summary>
    public partial class UserGroupEditView : BaseEntityView, IEntityView<UserGroup>
    {
        public UserGroupEditView()
        {
            InitializeComponent();
        }

        public IEntityViewModel<UserGroup> ViewModel
        {
            get { return this.DataContext as IEntityViewModel<UserGroup>; }
            set
            {
                // Setting this replaces the source for every binding in the view that inherits
                // DataContext.
                this.DataContext = value;
            }
        }
    }
}
