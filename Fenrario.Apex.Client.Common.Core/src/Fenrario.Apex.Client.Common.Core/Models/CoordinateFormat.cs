using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Tools;
using ProjectResources=Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Maps each CoordinateFormat value to its resource caption and exposes the values as a
    /// name-keyed dictionary for selection lists.
    /// </summary>
    public static class CoordinateFormatExtensions
    {
        /// <summary>
        /// Returns a localized string representation of the given
        /// <paramref name="self"/> <see cref="CoordinateFormat"/>
        /// considering the current culture info.
        /// </summary>
        /// <param name="self">The <see cref="CoordinateFormat"/> to be
        /// converted to string.</param>
        /// <returns>A localized string representation of the 
        /// <see cref="CoordinateFormat"/>, considering the current culture.</returns>
        public static string ToLocalizedString(this CoordinateFormat self)
        {
            // Each named format has its own caption; a new CoordinateFormat member needs a
            // matching case here or it lands in the default branch.
            switch (self)
            {
                case CoordinateFormat.DecimalDegree:
                    return ProjectResources.CoordinateFormatDecimalDegreeCaption;
                case CoordinateFormat.DecimalDegreeMultiplyMillion:
                    return ProjectResources.CoordinateFormatDecimalDegreeMultiplyMillionCaption;
                case CoordinateFormat.DecimalDegreeMultiplyTenThousands:
                    return ProjectResources.CoordinateFormatDecimalDegreeMultiplyTenThousandsCaption;
                case CoordinateFormat.DegMinSec:
                    return ProjectResources.CoordinateFormatDegMinSecCaption;
                case CoordinateFormat.DegMinSecHsec:
                    return ProjectResources.CoordinateFormatDegMinSecHsecCaption;
                case CoordinateFormat.DegMinTenThousandsOfMin:
                    return ProjectResources.CoordinateFormatDegMinTenThousandsOfMinCaption;

                default:
                    return ProjectResources.ServiceTimeUnitHundredThousandthsOfMinutesCaption;
            }
        }

        /// <summary>
        /// Gets the dictionary of coordinate formats. This is primarily used to populate
        /// a system parameters combo box
        /// </summary>
        /// <value>The coordinate format collection.</value>
        public static Dictionary<string, CoordinateFormat> CoordinateFormatCollection
        {
            // Uses the same three flags as the other enum collections in this namespace, and
            // EnumeratorTool is called again on every read.
            get { return EnumeratorTool.GetEnumeratorDictionary<CoordinateFormat>(false, false, false); }
        }
    }
}
