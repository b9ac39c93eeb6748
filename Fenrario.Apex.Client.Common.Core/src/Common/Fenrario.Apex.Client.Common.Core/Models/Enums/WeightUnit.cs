using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extensions that can be applied to the WeightUnit enumeration.
    /// </summary>
    public static class WeightUnitExtensions
    {
        /// <summary>
        /// Get a localized string that represents the WeightUnit.
        /// </summary>
        /// <param name="self">The WeightUnit.</param>
        /// <returns>A localized string that represents the WeightUnit.</returns>
        public static string ToLocalizedString(this WeightUnit self)
        {
            // An unlisted unit gives an empty string rather than the unknown caption, so callers
            // see blank text instead of a placeholder.
            switch (self)
            {
                case WeightUnit.Grams: return ProjectResources.WeightUnitGramsCaption;
                case WeightUnit.Kilograms: return ProjectResources.WeightUnitKilogramsCaption;
                case WeightUnit.Ounces: return ProjectResources.WeightUnitOuncesCaption;
                case WeightUnit.Pounds: return ProjectResources.WeightUnitPoundsCaption;
                case WeightUnit.Tons: return ProjectResources.WeightUnitTonsCaption;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Gets a Dictionary mapping WeightUnit string representations to their corresponding enumeration values.
        /// </summary>
        public static Dictionary<string, WeightUnit> WeightUnitCollection => EnumeratorTool.GetEnumeratorDictionary<WeightUnit>(false, false, false);
    }
}
