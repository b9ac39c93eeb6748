/*
 * Code-behind for the Hos settings edit view. It loads its XAML and exposes the DataContext as a
 * HosSettingsViewModel.
 */
using System.CodeDom.Compiler;
using System.Windows;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for HosSettingsEditView.xaml
    /// </summary>
    public partial class HosSettingsEditView : BaseView
    {
        //Constructors

        public HosSettingsEditView()
        {
            InitializeComponent();
        }

        //Public properties

        public HosSettingsViewModel ViewModel
        {
            // Returns null when the DataContext is of another type. Setting it replaces the
            // DataContext the XAML binds to.
            get { return DataContext as HosSettingsViewModel; }
            set { DataContext = value; }
        }
    }
}
