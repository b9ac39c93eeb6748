/*
 * Code-behind for a dialog view of related entity display options: it loads its markup, sets a
 * default size and exposes its data context as a RelatedEntityDisplayOptionsViewModel.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Options.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Options.Views
{
    /// <summary>
    /// Interaction logic for RelatedEntityDisplayOptionsEditView.xaml
    /// </summary>
    public partial class RelatedEntityDisplayOptionsEditView : BaseDialogView
    {
        public RelatedEntityDisplayOptionsEditView() : base()
        {
            InitializeComponent();
            // Set after InitializeComponent; the values are width 555 and height 400 in WPF
            // device-independent units.
            DefaultSize = new System.Windows.Size(555, 400);
        }

        public RelatedEntityDisplayOptionsViewModel ViewModel
        {
            get { return DataContext as RelatedEntityDisplayOptionsViewModel; }
            set { DataContext = value; }
        }

    }
}
