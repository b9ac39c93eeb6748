/*
 * Code-behind for the map options dialog, which builds its XAML content, binds it to an injected
 * view model through the data context, and sizes the window to fit that content.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Options.Views.MapOptions
{
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
    using System.Windows;

    /// <summary>
    /// Interaction logic for MapOptionsView.xaml
    /// </summary>
    public partial class MapOptionsView : BaseDialogView, IMapOptionsView
    {
        public MapOptionsView(IMapOptionsViewModel viewModel)
        {
            InitializeComponent();

            ViewModel = viewModel;

            SizeToContentMode = SizeToContent.WidthAndHeight;
        }

        public IMapOptionsViewModel ViewModel
        {
            // Yields null when the data context holds anything that is not an
            // IMapOptionsViewModel.
            get { return DataContext as IMapOptionsViewModel; }
            set { DataContext = value; }
        }
    }
}
