/*
 * Code-behind for the ID assignment dialog. The constructor loads the XAML, sizes the dialog to
 * its content, turns resizing off, and sets the view model as the data context. Once the control
 * has loaded, it moves keyboard focus to one of two edit boxes based on the view model's state.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public partial class AssignIDsEditView : BaseDialogView
    {
        public AssignIDsEditView(AssignIDsEditViewModel viewModel)
        {
            InitializeComponent();
            SizeToContentMode = SizeToContent.WidthAndHeight;
            IsResizingAllowed = false;
            ViewModel = viewModel;
        }

        public AssignIDsEditViewModel ViewModel
        {
            get { return DataContext as AssignIDsEditViewModel; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Needs a view model and both named edit boxes to exist. Focus goes to the prefix box when
        /// the view model reports new route IDs to assign. Otherwise it goes to the start-ID box.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (ViewModel.HasNewAssignRouteIds)
            {
                PrefixEdit.Focus();
            }
            else
            {
                StartIDEdit.Focus();
            }
        }
    }
}
