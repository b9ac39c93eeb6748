/*
 * Code-behind for the Ifta settings edit view. It loads its XAML and exposes the DataContext as an
 * IftaSettingsViewModel.
 */
using System.CodeDom.Compiler;
using System.Windows;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for IftaSettingsEditView.xaml
    /// </summary>
    public partial class IftaSettingsEditView : BaseView
    {
        //Constructors

        public IftaSettingsEditView()
        {
            InitializeComponent();
        }

        //Public properties

        public IftaSettingsViewModel ViewModel
        {
            // Returns null if the DataContext is not an IftaSettingsViewModel. The setter replaces
            // the DataContext.
            get { return DataContext as IftaSettingsViewModel; }
            set { DataContext = value; }
        }
    }
}
