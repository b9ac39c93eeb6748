/*
 * Code-behind for the route view map options panel, where the injected view model becomes the data
 * context and the ViewModel property reads that context back only as the concrete route view type.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Options.Views.MapOptions
{
    using Fenrario.Apex.Client.WPF.Foundation.Views;
    using Fenrario.Apex.Client.WPF.Modules.Options.ViewModels.MapOptions;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.MapOptions;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

    /// <summary>
    /// Interaction logic for RouteViewMapOptionsView.xaml
    /// </summary>
    public partial class RouteViewMapOptionsView : BaseView, IRouteViewMapOptionsView
    {
        public RouteViewMapOptionsView(RouteViewMapOptionsViewModel viewModel)
        {
            // Set before InitializeComponent, so the data context is already in place when the
            // XAML elements are built.
            ViewModel = viewModel;

            this.InitializeComponent();
        }

        public IMapOptionsLayoutViewModel ViewModel
        {
            // Any other IMapOptionsLayoutViewModel given to the setter reads back as null, because
            // the cast targets the concrete RouteViewMapOptionsViewModel.
            get { return this.DataContext as RouteViewMapOptionsViewModel; }
            set { this.DataContext = value; }
        }
    }
}
