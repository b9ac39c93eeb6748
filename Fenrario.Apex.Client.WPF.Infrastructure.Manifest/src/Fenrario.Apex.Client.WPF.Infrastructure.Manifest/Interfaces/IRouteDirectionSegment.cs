namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces
{
    using Models;
    using Fenrario.Apex.Client.Common.Core.Models;

    /// <summary>
    /// Describes a model containing route direction results that can indicate which segment of a route should be highlighted on arrive or depart.
    /// </summary>
    public interface IRouteDirectionSegment
    {
        /// <summary>
        /// Gets or sets whether this segment is shown when the user chooses depart from or arrive at.
        /// </summary>
        RouteDirectionSegmentType SegmentDirectionType { get; set; }

        /// <summary>
        /// Gets or sets the total travel time / distance to include in the table of travel costs for this segment.
        /// </summary>
        TravelCost SegmentTravelCost { get; set; }
    }
}
