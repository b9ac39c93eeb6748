using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Navigation;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Login.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Login.Views
{
    /// <summary>
    /// Interaction logic for AboutView.xaml
    /// </summary>
    public partial class AboutView : BaseDialogView
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="viewModel">Supplies the ViewModel for this View.</param>
        public AboutView(AboutViewModel viewModel)
        {
            InitializeComponent();
            ViewModel = viewModel;
        }

        /// <summary>
        /// Supplies the ViewModel for this view.
        /// </summary>
        public AboutViewModel ViewModel
        {
            get
            {
                return DataContext as AboutViewModel;
            }

            set
            {
                DataContext = value;
            }
        }

        /// <summary>
        /// Process.Start opens the link outside this dialog, and marking the event handled stops
        /// the dialog from navigating to it itself.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }
    }
}
