/*
 * Code-behind for a BaseView tied to the concrete RegionMeasurementUnitsViewModel. Its constructor
 * only loads the XAML, so ViewModel must be set afterwards for the bindings to see data.
 */
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for RegionMeasurementUnitsEditView.xaml
    /// </summary>
    public partial class RegionMeasurementUnitsEditView : BaseView
    {
        #region  Construction/Destruction  
        public RegionMeasurementUnitsEditView()
        {
            InitializeComponent();
        } 
        #endregion

        #region  Support Properties  
        public RegionMeasurementUnitsViewModel ViewModel
        {
            get
            {
                // Returns null if the DataContext is unset or is not a
                // RegionMeasurementUnitsViewModel.
                return DataContext as RegionMeasurementUnitsViewModel;
            }
            set
            {
                //set data context of the view
                DataContext = value;
            }
        }
        #endregion
    }
}
