using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models
{
    /// <summary>
    /// Map scroll mode configuration values
    /// </summary>
    public class MapScrollModeConfiguration
    {
        /// <summary>
        /// Map panel ratios start at 1, while the list panel ratios are not set and start at 0.
        /// Secondary routes are hidden by default.
        /// </summary>
        public MapScrollModeConfiguration()
        {
            HideSecondaryRoutesOnMap = true;
            ScrollModeLayoutType = MapScrollModeLayoutType.VerticalRouteMapStops;
            MapPanelHeightGridLengthRatio = 1d;
            MapPanelWidthGridLengthRatio = 1d;
        }

        /// <summary>
        /// Determines whether secondary routes are hidden on the map
        /// </summary>
        [DataMember]
        public bool HideSecondaryRoutesOnMap { get; set; }

        /// <summary>
        /// The layout type of the scroll mode
        /// </summary>
        [DataMember]
        public MapScrollModeLayoutType ScrollModeLayoutType { get; set; }

        /// <summary>
        /// Height ratio of the map panel
        /// </summary>
        [DataMember]
        public double MapPanelHeightGridLengthRatio { get; set; }

        /// <summary>
        /// Width ratio of the map panel
        /// </summary>
        [DataMember]
        public double MapPanelWidthGridLengthRatio { get; set; }

        /// <summary>
        /// Height ratio of the list panel
        /// </summary>
        [DataMember]
        public double ListPanelHeightGridLengthRatio { get; set; }

        /// <summary>
        /// Width ratio of the list panel
        /// </summary>
        [DataMember]
        public double ListPanelWidthGridLengthRatio { get; set; }
    }
}
