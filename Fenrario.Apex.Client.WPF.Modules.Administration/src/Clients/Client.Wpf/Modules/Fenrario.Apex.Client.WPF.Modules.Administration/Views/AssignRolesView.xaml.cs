/*
 * A dialog view for assigning roles that takes its view model through the constructor and exposes
 * it as its DataContext, so its markup binds straight to that model.
 */
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for AssignRolesView.xaml
    /// </summary>
    public partial class AssignRolesView : BaseDialogView, IAssignRolesView, IResizingAwareView
    {
        #region Constructors

        public AssignRolesView(IAssignRolesViewModel viewModel)
        {
            // Requests that the dialog size to its content in both width and height rather than
            // use a fixed size.
            SizeToContentMode = System.Windows.SizeToContent.WidthAndHeight;

            // The view model is set before InitializeComponent, so bindings already have their
            // source when the markup builds its elements.
            ViewModel = viewModel;
            InitializeComponent();
        }

        #endregion

        #region Properties

        public IAssignRolesViewModel ViewModel
        {
            // Returns null when the DataContext is absent or of another type, because `as` never
            // throws.
            get { return DataContext as IAssignRolesViewModel; }
            set { DataContext = value; }
        }

        #endregion
    }
}
