/*
 * Code-behind for the strategic routing session edit view. The injected entity view model is
 * stored as DataContext, and the ViewModel property reads it back with a type check.
 */
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Planning.Resources;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    /// <summary>
    /// Interaction logic for StrategicRoutingSessionEditView.xaml
    /// </summary>
    public partial class StrategicRoutingSessionEditView : BaseEntityView, IEntityView<Common.Core.Models.StrategicRoutingSession>, IResizingAwareView, ICloseableView
    {
        public StrategicRoutingSessionEditView(IEntityViewModel<Common.Core.Models.StrategicRoutingSession> viewModel)
        {
            // The XAML is loaded first and the view model is attached afterwards.
            this.InitializeComponent();
            this.ViewModel = viewModel;
        }

        public IEntityViewModel<Common.Core.Models.StrategicRoutingSession> ViewModel
        {
            // This yields null when DataContext is unset or of a different view model type.
            get { return (this.DataContext) as IEntityViewModel<Common.Core.Models.StrategicRoutingSession>; }
            set 
            {
                this.DataContext = value;               
            }
        }       
    }
}
