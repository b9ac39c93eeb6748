using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models
{
    /// <summary>
    /// Route direction segment for a stop.
    /// </summary>
    public class RouteDirectionSegmentStop : IRouteDirectionSegment
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public RouteDirectionSegmentStop(Stop stop, RouteDirectionSegmentType segmentDirectionType, bool isServiceableStop = true)
        {
            Stop = stop;
            SegmentDirectionType = segmentDirectionType;
            // The isServiceableStop argument only holds for stops matching none of the type checks
            // below. Layover, maintenance and non-serviceable stops always end up with
            // IsServiceableStop false.
            IsServiceableStop = isServiceableStop;

            // The checks are an else-if chain, so a stop matching more than one type takes only
            // the first branch. After construction at most one of the three type flags is true.
            if (stop is LayoverStop)
            {
                IsServiceableStop = false;
                IsLayoverStop = true;
            }
            else if (stop is MaintenanceStop)
            {
                IsServiceableStop = false;
                IsLayoverStop = false;
                IsMaintenanceStop = true;
            }
            else if (stop is NonServiceableStop)
            {
                IsServiceableStop = false;
                IsLayoverStop = false;
                IsMaintenanceStop = false;
                IsNonServiceableStop = true;
            }
        }

        /// <summary>
        /// The segment direction type.
        /// </summary>
        public RouteDirectionSegmentType SegmentDirectionType { get; set; }

        /// <summary>
        /// The travel cost of the segment.
        /// </summary>
        public TravelCost SegmentTravelCost { get; set; }

        /// <summary>
        /// The stop.
        /// </summary>
        public Stop Stop { get; private set; }

        /// <summary>
        /// Whether the stop is serviceable.
        /// </summary>
        public bool IsServiceableStop { get; set; }

        /// <summary>
        /// Whether the stop is a layover.
        /// </summary>
        public bool IsLayoverStop { get; set; }

        /// <summary>
        /// Whether the stop is a maintenance stop.
        /// </summary>
        public bool IsMaintenanceStop { get; set; }

        /// <summary>
        /// Whether the stop is a non serviceable stop.
        /// </summary>
        public bool IsNonServiceableStop { get; set; }
    }
}
