/*
 * Code-behind that only loads the view's XAML through InitializeComponent.
 */
using Fenrario.Apex.Client.WPF.Foundation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views
{
    public partial class CreateTerritoriesRoutingGoalsTerritoryBasedGoalsEditView
    {
        public CreateTerritoriesRoutingGoalsTerritoryBasedGoalsEditView()
        {
            InitializeComponent();
        }
    }
}
