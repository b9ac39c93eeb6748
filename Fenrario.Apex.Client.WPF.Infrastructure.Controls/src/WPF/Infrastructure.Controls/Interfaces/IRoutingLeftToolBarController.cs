namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces
{
    /// <summary>
    /// Provides contract of the controller of the planner's left toolbar: the tool the user has selected on it.
    /// </summary>
    public interface IRoutingLeftToolBarController
    {
        PlannerToolType SelectedToolType { get; set; }
    }

    /// <summary>
    /// The tools of the planner's left toolbar.
    /// </summary>
    public enum PlannerToolType
    {
        /// <summary>
        /// None comes first, so it is the default value and the controller starts with no tool
        /// selected.
        /// </summary>
        None,
        UnassignStop
    }

    /// <summary>
    /// Holds the tool selected on the planner's left toolbar; no tool until one is selected.
    /// </summary>
    public class RoutingLeftToolBarController : IRoutingLeftToolBarController
    {
        public PlannerToolType SelectedToolType { get; set; }
    }
}
