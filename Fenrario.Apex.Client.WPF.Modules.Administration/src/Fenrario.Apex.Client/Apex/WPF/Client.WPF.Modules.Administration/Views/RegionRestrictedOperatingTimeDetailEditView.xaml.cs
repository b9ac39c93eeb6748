/*
 * Code-behind for the edit view of one RegionRestrictedOperatingTimeDetail. Unlike the
 * parameterless views, it receives its view model through the constructor and makes it the
 * DataContext once the XAML is loaded. Its entity-view, resizing and closeable roles come from
 * BaseEntityView and the listed interfaces.
 */
using System.CodeDom.Compiler;
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for RegionRestrictedOperatingTimeDetailEditView.xaml
    /// </summary>
    public partial class RegionRestrictedOperatingTimeDetailEditView : BaseEntityView, IEntityView<RegionRestrictedOperatingTimeDetail>, IResizingAwareView, ICloseableView
    {
        //Constructors

        public RegionRestrictedOperatingTimeDetailEditView(IEntityViewModel<RegionRestrictedOperatingTimeDetail> viewModel)
        {
            InitializeComponent();
            // This assignment follows InitializeComponent, so the given view model becomes the
            // DataContext of the already built element tree. A null argument sets the DataContext
            // to null.
            this.ViewModel = viewModel;
        }

        //Public properties

        public IEntityViewModel<RegionRestrictedOperatingTimeDetail> ViewModel
        {
            // The as cast returns null if the DataContext was later replaced with an object of
            // another type.
            get { return DataContext as IEntityViewModel<RegionRestrictedOperatingTimeDetail>; }
            set { DataContext = value; }
        }
    }
}
