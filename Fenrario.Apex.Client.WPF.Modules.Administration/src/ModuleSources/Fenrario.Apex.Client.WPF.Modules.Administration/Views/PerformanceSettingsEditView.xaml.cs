/*
 * Code-behind for a BaseView tied to the concrete PerformanceSettingsViewModel rather than an
 * interface. Its ViewModel property sets and reads the DataContext.
 */
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for PerformanceSettingsEditView.xaml
    /// </summary>
    public partial class PerformanceSettingsEditView : BaseView
    {
        #region  Construction/Destruction  
        public PerformanceSettingsEditView()
        {
            InitializeComponent();
        }
        #endregion

        #region  Support Properties  
        public PerformanceSettingsViewModel ViewModel
        {
            get
            {
                // Returns null when the DataContext is some other type, because the as cast does
                // not throw.
                return DataContext as PerformanceSettingsViewModel;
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
