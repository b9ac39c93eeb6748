using System.Collections.Generic;
using System.Resources;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extensions for regions IFTA (International Fuel Tax Agreement) report filing frequency options enumerator
    /// </summary>
    public static class RegionIftaReportFilingFrequencyOptionsExtensions
    {
        /// <summary>
        /// Converts the enumarator to the localized string
        /// </summary>
        /// <param name="self">Regions IFTA (International Fuel Tax Agreement) report filing frequency options enumerator</param>
        /// <returns>Localized string</returns>
        /// <exception cref="MissingManifestResourceException"/>
        public static string ToLocalizedString(this Region.IftaReportFilingFrequencyOptions self)
        {
            // Only NotFiled and Quarterly have captions. Any other value, including one cast from
            // an unmapped integer, shows the unknown caption. Reading a caption may throw
            // MissingManifestResourceException.
            switch (self)
            {
               case Region.IftaReportFilingFrequencyOptions.NotFiled:
                    return ProjectResources.IftaOptionsNotFiledCaption;
                case Region.IftaReportFilingFrequencyOptions.Quarterly:
                    return ProjectResources.IftaOptionsQuarterlyCaption;
                default:
                    return ProjectResources.UnknownCaption;
            }
        }

        /// <summary>
        /// Gets the collection of dictionaries' items
        /// </summary>
        public static Dictionary<string, Region.IftaReportFilingFrequencyOptions> IftaReportFilingFrequencyOptionsCollection =>
            EnumeratorTool.GetEnumeratorDictionary<Region.IftaReportFilingFrequencyOptions>();
    }
}
