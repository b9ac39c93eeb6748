using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Interaction logic for UpdatePreferredRouteIdsView.xaml: the preferred route identifiers of the locations of the
    /// chosen routes or stops, previewed, then updated.
    /// </summary>
    public partial class UpdatePreferredRouteIdsView : BaseDialogView
    {
        public UpdatePreferredRouteIdsView(UpdatePreferredRouteIdsViewModel viewModel)
        {
            InitializeComponent();
            ViewModel = viewModel;
        }

        public UpdatePreferredRouteIdsViewModel ViewModel
        {
            get { return DataContext as UpdatePreferredRouteIdsViewModel; }
            set { DataContext = value; }
        }

        public void Populate(List<Route> routes)
        {
            ViewModel.Populate(routes);
        }

        public void Populate(List<ServiceableStop> stops)
        {
            ViewModel.Populate(stops);
        }
    }
}
