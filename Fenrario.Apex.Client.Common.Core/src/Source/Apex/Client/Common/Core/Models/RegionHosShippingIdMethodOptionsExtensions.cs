using System.Collections.Generic;
using System.Resources;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extensions for regions HOS shipping id method options enumerator
    /// </summary>
    public static class RegionHosShippingIdMethodOptionsExtensions
    {
        /// <summary>
        /// Converts the enumarator to the localized string
        /// </summary>
        /// <param name="self">Regions HOS shipping id method options enumerator</param>
        /// <returns>Localized string</returns>
        /// <exception cref="MissingManifestResourceException"/>
        public static string ToLocalizedString(this Region.HosShippingIdMethodOptions self)
            => self switch
            {
                Region.HosShippingIdMethodOptions.ManifestRouteShipperCommodity => ProjectResources.HosShippingIdMethodManifestRouteShipperCommodityCaption,
                Region.HosShippingIdMethodOptions.LoadId => ProjectResources.HosShippingIdMethodLoadIdCaption,
                _ => ProjectResources.UnknownCaption
            };

        /// <summary>
        /// Gets the collection of dictionaries' items
        /// </summary>
        public static Dictionary<string, Region.HosShippingIdMethodOptions> HosShippingIdMethodOptionsCollection =>
            EnumeratorTool.GetEnumeratorDictionary<Region.HosShippingIdMethodOptions>();
    }
}
