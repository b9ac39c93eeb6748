/*
 * Code-behind for the territory view map options panel, which mirrors the route view panel: the
 * injected territory view model becomes the data context, and the ViewModel property exposes it
 * through the shared layout interface.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Options.Views.MapOptions
{
    using Fenrario.Apex.Client.WPF.Foundation.Views;
    using Fenrario.Apex.Client.WPF.Modules.Options.ViewModels.MapOptions;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.MapOptions;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

    /// <summary>
    /// Interaction logic for TerritoryViewMapOptionsView.xaml
    /// </summary>
    public partial class TerritoryViewMapOptionsView : BaseView, ITerritoryViewMapOptionsView
    {
        public TerritoryViewMapOptionsView(TerritoryViewMapOptionsViewModel viewModel)
        {
            // Assigned ahead of InitializeComponent, so elements created from the XAML already see
            // the view model as their data context.
            ViewModel = viewModel;

            this.InitializeComponent();
        }

        public IMapOptionsLayoutViewModel ViewModel
        {
            // The setter takes any IMapOptionsLayoutViewModel, but this getter returns null unless
            // the data context is a TerritoryViewMapOptionsViewModel.
            get { return this.DataContext as TerritoryViewMapOptionsViewModel; }
            set { this.DataContext = value; }
        }
    }
}
