using Fenrario.Apex.Client.Common.Core.Tools;
using ProjectResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extensions for translating the data quality represented 
    /// in the database to the qualified client-side enumeration.
    /// </summary>
    public static class DataQualityExtensions
    {
        /// <summary>
        /// Converts a <see cref="DataQuality"/> to <see cref="DataQuality"/>.
        /// </summary>
        /// <param name="self">Should be from <see cref="DataQuality"/></param>
        /// <returns>The related <see cref="DataQuality"/> of 
        /// the provided <paramref name="self"/>.</returns>
        public static DataQuality ToQuantityDataQuality(this DataQuality self)
        {
            // Only NotSet and Projected keep their own value. Every other quality collapses to
            // AutoCaptured, including AssumedFromProjection, Computed and DispatcherEntered; for
            // example, DispatcherEntered returns AutoCaptured.
            switch (self)
            {
                case DataQuality.NotSet:
                    return DataQuality.NotSet;
                case DataQuality.Projected:
                    return DataQuality.Projected;
                default:
                    return DataQuality.AutoCaptured;
            }
        }

        /// <summary>
        /// Returns a localized string representation of the given
        /// <paramref name="self"/> <see cref="DataQuality"/>
        /// considering the current culture info.
        /// </summary>
        /// <param name="self">The <see cref="DataQuality"/> to be
        /// converted to string.</param>
        /// <returns>A localized string representation of the 
        /// <see cref="DataQuality"/>, considering the current culture.</returns>
        public static string ToLocalizedString(this DataQuality self)
        {
            // Every DataQuality member needs its own case here. A member without one gets no
            // caption and renders as an empty string.
            switch (self)
            {
                case DataQuality.NotSet:
                    return ProjectResources.DataQualityNotSetCaption;
                case DataQuality.AssumedFromProjection:
                    return ProjectResources.DataQualityAssumedFromProjectionCaption;
                case DataQuality.AutoCaptured:
                    return ProjectResources.DataQualityAutoCapturedCaption;
                case DataQuality.AutoCapturedGroup:
                    return ProjectResources.DataQualityAutoCapturedGroupCaption;
                case DataQuality.ComplianceSystem:
                    return ProjectResources.DataQualityComplianceSystemCaption;
                case DataQuality.Computed:
                    return ProjectResources.DataQualityComputedCaption;
                case DataQuality.DispatcherEntered:
                    return ProjectResources.DataQualityDispatcherEnteredCaption;
                case DataQuality.GeoComputed:
                    return ProjectResources.DataQualityGeoComputedCaption;
                case DataQuality.GeoComputedCluster:
                    return ProjectResources.DataQualityGeoComputedClusterCaption;
                case DataQuality.Projected:
                    return ProjectResources.DataQualityProjectedCaption;
                case DataQuality.TimeCaptured:
                    return ProjectResources.DataQualityTimeCapturedCaption;                
                case DataQuality.OdometerComputed:
                    return ProjectResources.DataQualityOdometerComputedCaption;
                case DataQuality.IgnitionComputed:
                    return ProjectResources.DataQualityIgnitionComputedCaption;
                case DataQuality.IgnitionComputedCluster:
                    return ProjectResources.DataQualityIgnitionComputedClusterCaption;
                // Unmapped values return an empty string rather than an unknown caption, so
                // callers must handle an empty result.
                default:
                    return string.Empty;
            }
        }
    }
}
