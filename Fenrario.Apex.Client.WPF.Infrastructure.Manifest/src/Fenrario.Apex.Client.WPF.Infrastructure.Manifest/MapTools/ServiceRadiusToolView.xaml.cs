using Fenrario.Apex.Client.WPF.Mapping.MapTools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.MapTools
{
    /// <summary>
    /// View for <see cref="ServiceRadiusToolViewModel"/>
    /// </summary>
    public partial class ServiceRadiusToolView
    {
        /// <summary>
        /// Creates a new <see cref="ServiceRadiusToolView"/>
        /// </summary>
        /// <param name="viewModel">Default view model property</param>
        public ServiceRadiusToolView(ServiceRadiusToolViewModel viewModel)
        {
            InitializeComponent();
            // This goes through the shadowing property, which stores the value in base.ViewModel.
            ViewModel = viewModel;
        }

        /// <summary>
        /// View model property
        /// </summary>
        public new ServiceRadiusToolViewModel ViewModel
        {
            // The "as" cast returns null if base.ViewModel holds another type set through the base
            // property.
            get { return base.ViewModel as ServiceRadiusToolViewModel; }
            set { base.ViewModel = value; }
        }
    }
}
