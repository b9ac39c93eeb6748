/*
 * Dialog view for the update planning cache view model. It sizes itself to its content, hides
 * help, binds the view model as its DataContext, and registers itself with the application status
 * service.
 */
using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning
{
    /// <summary>
    /// Interaction logic for UpdatePlanningCacheView.xaml
    /// </summary>
    public partial class UpdatePlanningCacheView : BaseDialogView
    {
        public UpdatePlanningCacheView(UpdatePlanningCacheViewModel viewModel, IApplicationStatusService statusService)
        {
            // The sizing mode is set before InitializeComponent, which builds the content.
            SizeToContentMode = SizeToContent.WidthAndHeight;

            InitializeComponent();

            AllowHelp = false;

            ViewModel = viewModel;
            
            // Registers the dialog with the status service, passing true as the second argument.
            statusService.RegisterView(this,true);
        }

        public UpdatePlanningCacheViewModel ViewModel
        {
            get { return DataContext as UpdatePlanningCacheViewModel; }
            set { DataContext = value; }
        }
    }
}
