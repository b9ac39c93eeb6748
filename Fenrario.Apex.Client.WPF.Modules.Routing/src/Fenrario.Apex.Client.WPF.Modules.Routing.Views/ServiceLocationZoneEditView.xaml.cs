/*
 * ServiceLocationZoneEditView is a dialog view for editing service location zones. The constructor
 * places the injected view model straight into DataContext, and the ViewModel property reads and
 * writes that same slot. Unlike the other dialogs, it neither registers with a status service nor
 * overrides Close.
 */
using System.Windows;
using Microsoft.Practices.Prism.Regions;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Routing.ViewModels;


namespace Fenrario.Apex.Client.WPF.Modules.Routing.Views
{
	/// <summary>
	/// Interaction logic for ServiceLocationZoneEditView.xaml
	/// </summary>
	public partial class ServiceLocationZoneEditView : BaseDialogView, IDialogView, IResizingAwareView
    {

        #region - construction -

        public ServiceLocationZoneEditView(ServiceLocationZoneEditViewModel viewModel)
        {
            InitializeComponent();
            // Writing DataContext directly has the same effect as assigning through ViewModel.
            DataContext = viewModel;
        }

        #endregion

        #region - properties -

        public ServiceLocationZoneEditViewModel ViewModel
        {
            get { return DataContext as ServiceLocationZoneEditViewModel; }
            set { DataContext = value; }
        }

        #endregion

        
	}
}
