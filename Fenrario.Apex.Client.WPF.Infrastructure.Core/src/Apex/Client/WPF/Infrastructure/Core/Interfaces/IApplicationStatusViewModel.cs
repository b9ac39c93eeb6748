using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Defines and represents a common ways of interacting with application status bar data.
    /// </summary>
    public interface IApplicationStatusViewModel
    {
        #region Members
        /// <summary>
        /// Gets or sets the view-model for the view that is currently active.
        /// </summary>
        IViewStatusViewModel CurrentViewViewModel { get; set; }

        /// <summary>
        /// Gets or sets the user session.
        /// </summary>
        UserSession UserSession { get; set; }

        /// <summary>
        /// Gets or Sets the active planning session.
        /// </summary>
        DailyRoutingSession ActivePlanningSession { get; set; }

        /// <summary>
        /// Gets or sets the active rolling session.
        /// </summary>
        DailyRoutingSession ActiveRollingSession { get; set; }

        /// <summary>
        /// Gets or sets the active strategic routing session.
        /// </summary>
        StrategicRoutingSession ActiveStrategicRoutingSession { get; set; }

        /// <summary>
        /// Gets or sets the current session type.
        /// </summary>
        System.Type CurrentSessionType { get; set; }
        #endregion
    }
}
