using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    /// <summary>
    /// Implements a routing session lookup control
    /// </summary>
    public class StrategicRoutingSessionLookupControl : EntityLookupControl
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="StrategicRoutingSessionLookupControl"/> class
        /// </summary>
        public StrategicRoutingSessionLookupControl()
        {
            // Pages hold 40 entries. Unlike the rolling session control, no IsRollingSession
            // filter is applied.
            PageSize = 40;
            EntityType = typeof(StrategicRoutingSession);
            IsReadOnly = true;
        }
        #endregion
    }
}
