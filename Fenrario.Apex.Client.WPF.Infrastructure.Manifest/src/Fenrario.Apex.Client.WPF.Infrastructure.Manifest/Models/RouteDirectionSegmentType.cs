namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models
{
    /// <summary>
    /// Describes the type of route direction result segment.
    /// </summary>
    public enum RouteDirectionSegmentType
    {
        /// <summary>
        /// A segment that presents locations departed from.
        /// </summary>
        DepartFrom = 0,

        /// <summary>
        /// A segment that presents stops and drivers' breaks.
        /// </summary>
        ArriveAt = 1
    }
}
