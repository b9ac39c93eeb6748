using Fenrario.Apex.Client.WPF.Foundation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views
{
    /// <summary>
    /// The route-based goals of a strategic pass, weighed against each other.
    /// </summary>
    public partial class StrategicRoutingGoalsRouteBasedGoalsEditView : BaseView
    {
        /// <summary>
        /// Only loads the XAML; no logic is declared in code-behind.
        /// </summary>
        public StrategicRoutingGoalsRouteBasedGoalsEditView()
        {
            InitializeComponent();
        }
    }
}
