using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Login.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Login.Views
{
    /// <summary>
    /// Interaction logic for SystemMessagesView.xaml
    /// </summary>
    public partial class SystemMessagesView : BaseDialogView
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="viewModel">Supplies the ViewModel for this View.</param>
        public SystemMessagesView(SystemMessagesViewModel viewModel)
        {
            // This is set before the XAML loads, so the dialog sizes itself to its content in both
            // width and height.
            this.SizeToContentMode = SizeToContent.WidthAndHeight;
            InitializeComponent();
            ViewModel = viewModel;
        }

        /// <summary>
        /// Supplies the ViewModel for this view.
        /// </summary>
        public SystemMessagesViewModel ViewModel
        {
            get
            {
                return DataContext as SystemMessagesViewModel;
            }

            set
            {
                DataContext = value;
            }
        }
    }
}
