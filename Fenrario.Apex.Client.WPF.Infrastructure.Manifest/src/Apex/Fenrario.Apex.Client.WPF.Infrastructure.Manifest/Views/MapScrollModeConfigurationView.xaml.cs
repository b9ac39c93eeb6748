using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Interaction logic for MapScrollModeConfigurationView.xaml
    /// </summary>
    public partial class MapScrollModeConfigurationView
    {
        #region Public Instance Constructors
        /// <summary>
        /// The view model is assigned before InitializeComponent, so the bindings created from the
        /// XAML find it as their DataContext when they first resolve.
        /// </summary>
        public MapScrollModeConfigurationView(MapScrollModeConfigurationViewModel viewModel)
        {
            // Set the view model
            ViewModel = viewModel;

            // Initialize all components
            InitializeComponent();
        }

        #endregion // Public Instance Constructors

        #region Public Instance Properties

        /// <summary>
        /// Provides quick access to the view model
        /// </summary>
        public MapScrollModeConfigurationViewModel ViewModel
        {
            // Returns null when DataContext is unset or holds another type.
            get { return DataContext as MapScrollModeConfigurationViewModel; }
            // Stores the value only in DataContext, so ViewModel and DataContext always agree.
            set { DataContext = value; }
        }

        #endregion // Public Instance Properties
    }
}
