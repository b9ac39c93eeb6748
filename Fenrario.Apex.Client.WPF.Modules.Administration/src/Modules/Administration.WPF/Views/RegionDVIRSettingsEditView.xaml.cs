/*
 * Code-behind for the region DVIR settings view: it builds the XAML content and reads and writes a
 * RegionDVIRSettingsViewModel through the DataContext, returning null when the DataContext holds
 * another type.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for RegionDVIRSettingsEditView.xaml
    /// </summary>
    public partial class RegionDVIRSettingsEditView
    {
        public RegionDVIRSettingsEditView()
        {
            InitializeComponent();
        }

        public Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels.RegionDVIRSettingsViewModel ViewModel
        {
            get
            {
                return DataContext as Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels.RegionDVIRSettingsViewModel;
            }

            set
            {
                DataContext = value;
            }
        }
    }
}
