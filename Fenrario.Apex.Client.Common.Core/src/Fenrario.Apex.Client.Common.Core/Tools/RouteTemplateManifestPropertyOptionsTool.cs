using System;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.Common.Core.Tools
{
    /// <summary>
    /// A utility class holding pre-defined lists of Route property sets used by Apex.
    /// </summary>
    public static class RouteTemplateManifestPropertyOptionsTool
    {
        /// <summary>
        /// Defines a set of route properties which includes all route properties.
        /// </summary>
        public static RouteTemplatePropertyOptions RoutesWithAllProperties
        {
            // Each read builds a new object, so callers can modify the result without affecting
            // later reads.
            get
            {
                RouteTemplatePropertyOptions routPropertyOptions = new RouteTemplatePropertyOptions();
                // "Stops" is passed here; RoutesWithStops turns Stops on and sets its stop options
                // itself.
                routPropertyOptions.EnableAllProperties(new String[] { "Stops" });

                return routPropertyOptions;
            }
        }

        /// <summary>
        /// Defines a set of route properties which include all Route and Stop.
        /// </summary>
        public static RouteTemplatePropertyOptions RoutesWithStops
        {
            get
            {
                // The getter returns a fresh object, so setting Stops here leaves
                // RoutesWithAllProperties unchanged.
                RouteTemplatePropertyOptions routPropertyOptions = RoutesWithAllProperties;
                routPropertyOptions.Stops = true;
                routPropertyOptions.StopsPropertyOptions = StopsWithAllProperties;

                return routPropertyOptions;
            }
        }

        /// <summary>
        /// Defines a set of Stop properties which includes all stop properties.
        /// </summary>
        public static StopTemplatePropertyOptions StopsWithAllProperties
        {
            get
            {
                StopTemplatePropertyOptions routPropertyOptions = new StopTemplatePropertyOptions();
                routPropertyOptions.EnableAllProperties(null);

                return routPropertyOptions;
            }
        }

    }
}
