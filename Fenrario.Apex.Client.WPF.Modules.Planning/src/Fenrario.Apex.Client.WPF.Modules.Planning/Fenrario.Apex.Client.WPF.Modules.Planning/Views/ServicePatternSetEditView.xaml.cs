/*
 * Code-behind for the service pattern set edit view. It binds the view to its entity view model by
 * storing the model as the DataContext, which the XAML bindings read.
 */
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Planning.Resources;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    /// <summary>
    /// Interaction logic for ServicePatternSetEditView.xaml
    /// </summary>
    public partial class ServicePatternSetEditView : BaseEntityView, IEntityView<Common.Core.Models.ServicePatternSet>, IResizingAwareView, ICloseableView
    {
        public ServicePatternSetEditView(IEntityViewModel<Common.Core.Models.ServicePatternSet> viewModel)
        {
            // InitializeComponent runs before the view model is assigned here, so the XAML content
            // is built first and only then given its DataContext.
            this.InitializeComponent();
            this.ViewModel = viewModel;
        }

        public IEntityViewModel<Common.Core.Models.ServicePatternSet> ViewModel
        {
            // The "as" cast returns null while DataContext is unset or holds some other type.
            get { return (this.DataContext) as IEntityViewModel<Common.Core.Models.ServicePatternSet>; }
            set 
            {
                this.DataContext = value;               
            }
        }       
    }
}
