/*
 * Code-behind for an options editing view that loads its markup and exposes its data context typed
 * as an AdvancedOptionsViewModel.
 */
using Fenrario.Apex.Client.WPF.Modules.Options.ViewModels;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Modules.Options.Views
{
    /// <summary>
    /// Interaction logic for AdvancedOptionsEditView.xaml
    /// </summary>
    public partial class AdvancedOptionsEditView : Foundation.Views.BaseView
    {
        public AdvancedOptionsEditView()
        {
            InitializeComponent();
        }

        public AdvancedOptionsViewModel ViewModel
        {
            // The as cast yields null when the data context is unset or holds another type.
            get { return DataContext as AdvancedOptionsViewModel; }
            set { DataContext = value; }
        }
    }
}
