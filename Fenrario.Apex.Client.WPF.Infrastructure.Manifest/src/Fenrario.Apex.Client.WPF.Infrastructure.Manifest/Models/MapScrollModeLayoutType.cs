namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models
{
    using System.ComponentModel;

    /// <summary>
    /// Defines the layout guidelines for paired up viewable objects when Map Scroll Mode is active.
    /// Typically an actual route stop list and map are featured together providing a ride-along experience.
    /// </summary>
    public enum MapScrollModeLayoutType
    {
        /// <summary>
        /// Route Stops (list view) are shown on the top half,
        /// directly below that is the map view.
        /// </summary>
        [Description("Stops Below Road Map - Vertical Grid Layout")]
        VerticalRouteStopsMap = 0,

        /// <summary>
        /// The map is shown on the top half of the UI, and then the route stops take up
        /// the bottom 1/3.
        /// </summary>
        [Description("Stops Below Road Map - Vertical Tabbed Layout")]
        VerticalRouteMapStops = 1,

        /// <summary>
        /// The map is shown on the top half of the UI,
        /// and then the route stops take up the bottom half of the UI.
        /// </summary>
        [Description("Road Map Below Stops")]
        VerticalMapRouteStops = 2,

        /// <summary>
        /// Route Stops (list view) is shown on the 1/3 left and the maps take up to 2/3 on the right.
        /// </summary>
        [Description("Stops on Left Road Map on Right")]
        RouteStopsOnLeftMapOnRight = 3,

        /// <summary>
        /// The map is shown on the 1/3 left and the route stops take up 2/3 on the right.
        /// </summary>
        [Description("Road Map on Left Stops on Right")]
        MapOnLeftRouteStopsOnRight = 4
    }
}
