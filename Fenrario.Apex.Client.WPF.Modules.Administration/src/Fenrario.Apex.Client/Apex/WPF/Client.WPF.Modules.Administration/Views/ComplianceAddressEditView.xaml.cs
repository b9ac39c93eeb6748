/*
 * Code-behind for the compliance address edit view. It loads its XAML and exposes the DataContext
 * as a ComplianceAddressViewModel.
 */
using System.CodeDom.Compiler;
using System.Windows;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for ComplianceAddressEditView.xaml
    /// </summary>
    public partial class ComplianceAddressEditView : BaseView
    {
        //Constructors

        public ComplianceAddressEditView()
        {
            InitializeComponent();
        }

        //Public properties

        public ComplianceAddressViewModel ViewModel
        {
            // Returns null when the DataContext is not a ComplianceAddressViewModel. The setter
            // swaps the DataContext the bindings use.
            get { return DataContext as ComplianceAddressViewModel; }
            set { DataContext = value; }
        }
    }
}
