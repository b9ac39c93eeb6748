/*
 * Maps each Elevation value, from five levels above ground down to five below, to its localized
 * resource caption, and gives any other value a shared unknown caption instead of an empty string
 * or an exception. It also exposes a name-to-value dictionary of the enum, built by EnumeratorTool
 * each time the property is read.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// A set of extension methods for the Elevation enumeration
    /// </summary>
    public static class ElevationExtensions
    {
        /// <summary>
        /// Converts the Elevation to and returns a localized string associated with it
        /// </summary>
        /// <param name="self"></param>
        /// <returns>Localized string of the Elevation</returns>
        public static string ToLocalizedString(this Elevation self)
        {
            // Each of the eleven named levels has its own resource entry, so adding a level to
            // Elevation needs both a new case here and a new caption, or it will show as unknown.
            switch (self)
            {
                case Elevation.PlusFiveAboveGround:
                    return ProjectResources.ElevationPlusFiveAboveGround;
                case Elevation.PlusFourAboveGround:
                    return ProjectResources.ElevationPlusFourAboveGround;
                case Elevation.PlusThreeAboveGround:
                    return ProjectResources.ElevationPlusThreeAboveGround;
                case Elevation.PlusTwoAboveGround:
                    return ProjectResources.ElevationPlusTwoAboveGround;
                case Elevation.PlusOneAboveGround:
                    return ProjectResources.ElevationPlusOneAboveGround;
                case Elevation.GroundLevel:
                    return ProjectResources.ElevationGroundLevel;
                case Elevation.MinusOneBelowGround:
                    return ProjectResources.ElevationMinusOneBelowGround;
                case Elevation.MinusTwoBelowGround:
                    return ProjectResources.ElevationMinusTwoBelowGround;
                case Elevation.MinusThreeBelowGround:
                    return ProjectResources.ElevationMinusThreeBelowGround;
                case Elevation.MinusFourBelowGround:
                    return ProjectResources.ElevationMinusFourBelowGround;
                case Elevation.MinusFiveBelowGround:
                    return ProjectResources.ElevationMinusFiveBelowGround;
                // Reached by any value not named above, for example an integer cast to Elevation
                // that the enum does not define.
                default:
                    return ProjectResources.ElevationUnknownCaption;
            }
        }

        /// <summary>
        /// Gets a read-only elevation collection.
        /// </summary>
        public static Dictionary<string, Elevation> ElevationCollection
        {
            // The getter calls EnumeratorTool on every access rather than storing the result, so
            // callers reading it in a loop build the dictionary each time.
            get { return EnumeratorTool.GetEnumeratorDictionary<Elevation>(); }
        }
	}
}
