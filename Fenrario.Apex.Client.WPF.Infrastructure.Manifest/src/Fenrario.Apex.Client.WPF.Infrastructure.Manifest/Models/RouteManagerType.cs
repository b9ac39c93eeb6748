namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models
{
    /// <summary>
    /// Describes the options for route manager purpose in questionaire when opening routed view.
    /// </summary>
    public enum RouteManagerType
    {
        /// <summary>
        /// The route manager is opened to show or change route plan information
        /// </summary>
        Router = 0,

        /// <summary>
        /// The route manager is opened to show/change information for events that are happening against the plan.
        /// </summary>
        Dispatcher = 1
    }
}
