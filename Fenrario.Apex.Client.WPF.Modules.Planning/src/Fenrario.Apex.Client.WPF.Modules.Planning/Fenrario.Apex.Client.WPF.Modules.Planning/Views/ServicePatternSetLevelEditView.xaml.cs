/*
 * Code-behind for the service pattern level edit view. It exposes its entity view model through
 * DataContext, so the ViewModel property and the XAML bindings share one object.
 */
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Planning.Resources;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    /// <summary>
    /// Interaction logic for ServicePatternSetLevelEditView.xaml
    /// </summary>
    public partial class ServicePatternSetLevelEditView : BaseEntityView, IEntityView<Common.Core.Models.ServicePatternLevel>, IResizingAwareView, ICloseableView
    {
        public ServicePatternSetLevelEditView(IEntityViewModel<Common.Core.Models.ServicePatternLevel> viewModel)
        {
            // Unlike the sibling edit views, this view assigns the DataContext before
            // InitializeComponent, so the view model is already present when the XAML content is
            // created.
            this.ViewModel = viewModel;
            this.InitializeComponent();
        }

        public IEntityViewModel<Common.Core.Models.ServicePatternLevel> ViewModel
        {
            // This returns null if DataContext holds anything other than a ServicePatternLevel
            // view model.
            get { return (this.DataContext) as IEntityViewModel<Common.Core.Models.ServicePatternLevel>; }
            set 
            {
                this.DataContext = value;               
            }
        }
    }
}
