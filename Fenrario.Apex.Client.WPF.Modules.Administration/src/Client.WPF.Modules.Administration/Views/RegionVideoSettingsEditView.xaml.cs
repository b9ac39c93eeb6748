/*
 * Code-behind for the Region video settings edit view. It loads its XAML and exposes the
 * DataContext as a RegionVideoSettingsViewModel, which its bindings read.
 */
using System.CodeDom.Compiler;
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for RegionVideoSettingsEditView.xaml
    /// </summary>
    public partial class RegionVideoSettingsEditView : BaseView
    {
        //Constructors

        public RegionVideoSettingsEditView()
        {
            InitializeComponent();
        }

        //Public properties

        public RegionVideoSettingsViewModel ViewModel
        {
            // Returns null if the DataContext holds any other type. Setting this property replaces
            // the DataContext.
            get { return DataContext as RegionVideoSettingsViewModel; }
            set { DataContext = value; }
        }
    }
}
