/*
 * Partial code-behind that only builds the XAML-defined content of the advanced routing-goals
 * view.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views
{
    public partial class DailyPassAttributesRoutingGoalsAdvancedView
    {
        public DailyPassAttributesRoutingGoalsAdvancedView(): base()
        {
            InitializeComponent();
        }
    }
}
