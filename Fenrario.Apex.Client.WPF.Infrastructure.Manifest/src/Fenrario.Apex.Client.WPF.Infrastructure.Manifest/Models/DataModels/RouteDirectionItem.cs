using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models
{
    /// <summary>
    /// A single direction step of a route direction segment.
    /// </summary>
    public class RouteDirectionItem
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public RouteDirectionItem(IRouteDirectionSegment directionsSegment, TravelDirectionsStep step)
        {
            // IsFirstStep and IsLastStep are left to the caller and stay false until set. A
            // single-step segment needs both set explicitly.
            DirectionsSegment = directionsSegment;
            Step = step;
        }

        /// <summary>
        /// The segment the step belongs to.
        /// </summary>
        public IRouteDirectionSegment DirectionsSegment { get; private set; }

        /// <summary>
        /// The direction step.
        /// </summary>
        public TravelDirectionsStep Step { get; private set; }

        /// <summary>
        /// Whether this is the first step of the segment.
        /// </summary>
        public bool IsFirstStep { get; set; }

        /// <summary>
        /// Whether this is the last step of the segment.
        /// </summary>
        public bool IsLastStep { get; set; }
    }
}
