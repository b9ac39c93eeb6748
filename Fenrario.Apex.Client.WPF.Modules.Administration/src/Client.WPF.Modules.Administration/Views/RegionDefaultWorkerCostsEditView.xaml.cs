/*
 * Code-behind for the Region default worker costs edit view. It loads its XAML and exposes the
 * DataContext as a typed IEntityViewModel<Region>, taking its entity-view, resizing and closeable
 * roles from BaseEntityView and the listed interfaces.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.Views
{
    /// <summary>
    /// Interaction logic for RegionDefaultWorkerCostsEditView.xaml
    /// </summary>
    public partial class RegionDefaultWorkerCostsEditView : BaseEntityView, IEntityView<Region>, IResizingAwareView, ICloseableView
    {
        //Constructors
        public RegionDefaultWorkerCostsEditView()
        {
            InitializeComponent();
        }

        //Public properties
        public IEntityViewModel<Region> ViewModel
        {
            // The as cast gives null rather than throwing when a different object is the
            // DataContext.
            get { return DataContext as IEntityViewModel<Region>; }
            set { DataContext = value; }
        }
    }
}
