namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Defines the view kind of route scoreboard.
    /// </summary>
    public enum RouteScoreboardType
    {
        /// <summary>
        /// The route scoreboard is only shown in daily operations view.
        /// </summary>
        Daily = 0,

        /// <summary>
        /// The route scoreboard is only shown in strategic planning view.
        /// </summary>
        Strategic = 1
    }
}
