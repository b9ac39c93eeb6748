namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Only ServiceLocation, CoordinateOverride, PriorityOverride and IncreaseQuantities are
    /// settable through this interface; the two override arrays are get-only here, so implementers
    /// choose how they are filled.
    /// </summary>
    public interface ISimpleTask
    {
        /// <summary>
        /// Gets the service location associated with this task
        /// </summary>
        ServiceLocation ServiceLocation { get; set; }

        /// <summary>
        /// Gets a collection of any open/close overrides for durations
        /// </summary>
        /// <remarks>
        /// If null, then any time is valid
        /// </remarks>
        TaskOpenCloseOverrideDetail[] OpenCloseOverrides { get; }

        /// <summary>
        /// Gets a collection of service window overrides for durations
        /// </summary>
        TaskServiceWindowOverrideDetail[] ServiceWindowOverrides { get; }

        /// <summary>
        /// Gets or sets the (optional) task coordinate override
        /// </summary>
        Coordinate CoordinateOverride { get; set; }

        /// <summary>
        /// Gets or sets the (optional) priority override
        /// </summary>
        int? PriorityOverride { get; set; }

        /// <summary>
        /// Gets or sets the quantities to be increased
        /// </summary>
        /// <remarks>
        /// Will not be used if Routing service is called
        /// </remarks>
        Quantities IncreaseQuantities { get; set; }
    }
}
