/*
 * Code-behind for the Region planning options edit view. It loads its XAML and exposes the
 * DataContext as a RegionPlanningOptionsViewModel.
 */
using System.CodeDom.Compiler;
using System.Windows;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for RegionPlanningOptionsEditView.xaml
    /// </summary>
    public partial class RegionPlanningOptionsEditView : BaseView
    {
        //Constructors

        public RegionPlanningOptionsEditView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Typed access to the DataContext: reading it gives null for any other type, and writing
        /// it replaces what the bindings read.
        /// </summary>
        public RegionPlanningOptionsViewModel ViewModel
        {
            get { return DataContext as RegionPlanningOptionsViewModel; }
            set { DataContext = value; }
        }
    }
}
