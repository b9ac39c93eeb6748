using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning
{
    /// <summary>
    /// Interaction logic for AssignTerritoryIDsEditView.xaml: the identifiers of the selected territories assigned in
    /// sequence from the identifier entered.
    /// </summary>
    public partial class AssignTerritoryIDsEditView : BaseDialogView
    {
        public AssignTerritoryIDsEditView(AssignTerritoryIDsEditViewModel viewModel)
        {
            InitializeComponent();
            SizeToContentMode = SizeToContent.WidthAndHeight;
            IsResizingAllowed = false;
            ViewModel = viewModel;
        }

        public AssignTerritoryIDsEditViewModel ViewModel
        {
            get { return DataContext as AssignTerritoryIDsEditViewModel; }
            set { DataContext = value; }
        }
    }
}
