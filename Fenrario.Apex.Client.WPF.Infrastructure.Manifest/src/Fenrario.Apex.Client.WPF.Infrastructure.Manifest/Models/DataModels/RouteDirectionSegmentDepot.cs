using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models
{
    /// <summary>
    /// Route direction segment for a depot.
    /// </summary>
    public class RouteDirectionSegmentDepot : IRouteDirectionSegment
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public RouteDirectionSegmentDepot(Depot depot, RouteDirectionSegmentType segmentDirectionType, bool isMidRouteDepot = false)
        {
            // SegmentTravelCost is not set here and stays at its default until assigned. Callers
            // that omit isMidRouteDepot get a depot that is not mid route.
            Depot = depot;
            SegmentDirectionType = segmentDirectionType;
            IsMidRouteDepot = isMidRouteDepot;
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
        /// The depot.
        /// </summary>
        public Depot Depot { get; private set; }

        /// <summary>
        /// Whether the depot is visited mid route.
        /// </summary>
        public bool IsMidRouteDepot { get; private set; }
    }
}
