namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for RegionGeocodeOptionsView.xaml
    /// </summary>
    public partial class RegionGeocodeOptionsView
    {
        /// <summary>
        /// Declares no ViewModel accessor. Its DataContext comes from outside this class.
        /// </summary>
        public RegionGeocodeOptionsView()
        {
            InitializeComponent();
        }
    }
}
