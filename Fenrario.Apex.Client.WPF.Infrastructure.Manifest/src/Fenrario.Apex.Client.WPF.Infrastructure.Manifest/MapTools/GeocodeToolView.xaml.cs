using Fenrario.Apex.Client.WPF.Mapping.MapTools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.MapTools
{
    /// <summary>
    /// View for <see cref="GeocodeToolViewModel"/>
    /// </summary>
    public partial class GeocodeToolView
    {
        /// <summary>
        /// Creates a new <see cref="GeocodeToolView"/>
        /// </summary>
        /// <param name="viewModel">Default view model property</param>
        public GeocodeToolView(GeocodeToolViewModel viewModel)
        {
            InitializeComponent();
            // This goes through the shadowing property, which stores the value in base.ViewModel.
            ViewModel = viewModel;
        }

        /// <summary>
        /// View model property
        /// </summary>
        public new GeocodeToolViewModel ViewModel
        {
            // The "as" cast returns null if base.ViewModel was set to another type through the
            // base property.
            get { return base.ViewModel as GeocodeToolViewModel; }
            set { base.ViewModel = value; }
        }
    }
}
