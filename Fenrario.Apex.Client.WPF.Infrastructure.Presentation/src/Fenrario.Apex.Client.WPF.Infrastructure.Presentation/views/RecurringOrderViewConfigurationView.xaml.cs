/*
 * Configuration window for recurring order views. The base class receives the view model, and the
 * window shows a RecurringOrderViewConfigurationContentView bound to the same view model as its
 * content.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    public partial class RecurringOrderViewConfigurationView : EntityViewConfigurationView<RecurringOrder>
    {
        public RecurringOrderViewConfigurationView(RecurringOrderViewConfigurationViewModel viewModel)
            : base(viewModel)
        {
            var contentView = new RecurringOrderViewConfigurationContentView() { DataContext = viewModel };
            ContentView = contentView;
            ContentView.ParentView = this;
            // Minimums are copied once here; later changes to the content view's MinHeight or
            // MinWidth do not reach this window.
            this.MinHeight = ContentView.MinHeight;
            this.MinWidth = ContentView.MinWidth;
            this.Content = ContentView;
        }
    }
}
