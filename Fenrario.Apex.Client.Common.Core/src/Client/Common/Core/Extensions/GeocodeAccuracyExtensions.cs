using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Defines a set of methods and properties to extends the <see cref="GeocodeAccuracy" /> feature.
    /// </summary>
    public static class GeocodeAccuracyExtensions
    {
        /// <summary>               
        /// Converts a <see cref="GeocodeAccuracy"/> into a <see cref="string"/>.
        /// </summary>
        /// <param name="self">
        /// Instance of the <see cref="GeocodeAccuracy"/> being extended.
        /// </param>
        /// <returns>
        /// Localized <see cref="string"/>, representing the <see cref="GeocodeAccuracy"/>.
        /// </returns>
        public static string ToLocalizedString(this GeocodeAccuracy self)
        {
            // Each street, rooftop, postal and city grade has its own caption. A new member needs
            // a case here, or it shows as unknown.
            switch (self)
            {
                // NotApplicable has its own caption, separate from the unknown fallback.
                case GeocodeAccuracy.NotApplicable:
                    return ProjectResources.GeocodeAccuracyNotApplicableCaption;
                case GeocodeAccuracy.StreetExact:
                    return ProjectResources.GeocodeAccuracyStreetExactCaption;
                case GeocodeAccuracy.StreetHigh:
                    return ProjectResources.GeocodeAccuracyStreetHighCaption;
                case GeocodeAccuracy.StreetMedium:
                    return ProjectResources.GeocodeAccuracyStreetMediumCaption;
                case GeocodeAccuracy.StreetLow:
                    return ProjectResources.GeocodeAccuracyStreetLowCaption;
                case GeocodeAccuracy.PostalDetail:
                    return ProjectResources.GeocodeAccuracyPostalDetailCaption;
                case GeocodeAccuracy.Postal:
                    return ProjectResources.GeocodeAccuracyPostalCaption;
                case GeocodeAccuracy.City:
                    return ProjectResources.GeocodeAccuracyCityCaption;
                case GeocodeAccuracy.RooftopExact:
                    return ProjectResources.GeocodeAccuracyRooftopExactCaption;
                case GeocodeAccuracy.RooftopHigh:
                    return ProjectResources.GeocodeAccuracyRooftopHighCaption;
                case GeocodeAccuracy.RooftopMedium:
                    return ProjectResources.GeocodeAccuracyRooftopMediumCaption;
                case GeocodeAccuracy.RooftopLow:
                    return ProjectResources.GeocodeAccuracyRooftopLowCaption;
                default:
                    // The fallback is a geocode-specific unknown caption, not the shared
                    // UnknownCaption used by other enum extensions.
                    return ProjectResources.GeocodeAccuracyUnknownCaption;
            }
        }

        /// <summary>
        /// Retrieve a dictionary of all possible instances of <see cref="GeocodeAccuracy"/>.
        /// </summary>
        public static Dictionary<string, GeocodeAccuracy> GeocodeAccuracyCollection
        {
            // Unlike the other collections, this one passes three explicit false arguments to the
            // enumerator tool. Check that tool's parameters before copying this call.
            get { return EnumeratorTool.GetEnumeratorDictionary<GeocodeAccuracy>(false, false, false); }
        }
    }
}
