using System.CodeDom.Compiler;
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for RegionOperationalSettingsEditView.xaml
    /// </summary>
    public partial class RegionOperationalSettingsEditView : BaseEntityView, IEntityView<Region>, IResizingAwareView, ICloseableView
    {
        //Constructors

        public RegionOperationalSettingsEditView()
        {
            // Subscribed before InitializeComponent so that a DataContext assigned or inherited
            // during initialization also raises the handler.
            DataContextChanged += RegionViewOnDataContextChanged;
            InitializeComponent();
        }

        //Public properties

        public IEntityViewModel<Region> ViewModel
        {
            get { return DataContext as IEntityViewModel<Region>; }
            set { DataContext = value; }
        }

        //Private member functions

        private void RegionViewOnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only a RegionViewModel exposes BulkThresholdOverrideViewModel, so other DataContext
            // types are ignored.
            if (e.NewValue is RegionViewModel)
            {
                (e.NewValue as RegionViewModel).PropertyChanged += SetBulkThresholdOverrideOnPropertyChanged; 
            }
        }

        // The RegionViewModel.BulkThresholdOverrideViewModel is only instantiated after there is a valid value 
        // selected for the BulkPerformance range override selection so this method allows the listening for when it
        // is created.
        private void SetBulkThresholdOverrideOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The property is matched by its string name, so renaming it on the view model
            // silently stops this update.
            if(e.PropertyName == "BulkThresholdOverrideViewModel")
            {
                // Reads the current DataContext rather than sender; the two are the same object as
                // long as the DataContext has not changed since subscribing.
                var viewModel = (RegionViewModel)ViewModel;
                BulkThresholdControl.OverrideViewModel = viewModel.BulkThresholdOverrideViewModel;
            }
        }
    }
}
