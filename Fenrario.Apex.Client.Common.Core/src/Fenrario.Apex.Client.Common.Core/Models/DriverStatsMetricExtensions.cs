using Fenrario.Apex.Client.Common.Core.Resources;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Tools;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region DriverStatsMetric

    /// <summary>
    /// Extension methods for DriverStatsMetric.
    /// </summary>
    public static class RegionDriverStatsMetricExtensions
    {
        /// <summary>
        /// Returns a localized description of the DriverStatsMetric.
        /// </summary>
        public static string ToLocalizedString(this Region.DriverStatsMetric self)
        {
            // These metric captions lack the Caption suffix used by the DVIR resources, so new
            // entries must match the actual ProjectResources names.
            switch (self)
            {

            // None has its own caption, DriverStatsMetricNone, and is distinct from the
            // UnknownCaption used for unmapped values.
            case Region.DriverStatsMetric.None:
                return ProjectResources.DriverStatsMetricNone;
            case Region.DriverStatsMetric.StopsCompletedVsPlan:
                return ProjectResources.DriverStatsMetricStopsCompletedVsPlan;
            case Region.DriverStatsMetric.ProjectedCompleteVsPlan:
                return ProjectResources.DriverStatsMetricProjectedCompleteVsPlan;
            // Values outside the three listed members return UnknownCaption rather than null.
            default:
                return ProjectResources.UnknownCaption;
            }
        }

        /// <summary>
        /// Returns a collection of descriptions and values of the DriverStatsMetric enumerator.
        /// </summary>
        public static Dictionary<string,Region.DriverStatsMetric> DriverStatsMetricCollection => 
            EnumeratorTool.GetEnumeratorDictionary<Region.DriverStatsMetric>();

    }
    #endregion
}
