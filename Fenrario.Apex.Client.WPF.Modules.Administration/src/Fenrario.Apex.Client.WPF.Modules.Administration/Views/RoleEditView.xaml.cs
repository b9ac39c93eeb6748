/*
 * Code-behind for the role editing view: the constructor builds the XAML content and then stores
 * the given role view model as the DataContext.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for RoleEditView.xaml
    /// </summary>
    public partial class RoleEditView : IEntityView<Role>,
        IResizingAwareView
    {
        public RoleEditView(IEntityViewModel<Role> viewModel)
        {
            InitializeComponent();
            ViewModel = viewModel;
        }

        public IEntityViewModel<Role> ViewModel
        {
            get
            {
                // Reads the view model back from DataContext, so it is null whenever the
                // DataContext holds an object that isn't an IEntityViewModel<Role>.
                return DataContext as IEntityViewModel<Role>;
            }

            set
            {
                DataContext = value;
            }
        }
    }
}
