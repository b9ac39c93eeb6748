using System.Collections.Generic;

using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extension helpers that turn LengthUnit values into display text and a name-to-value list.
    /// </summary>
    public static class LengthUnitExtensions
    {
        /// <summary>
        /// Returns selected <see cref="LengthUnit"/> in localized string representation.
        /// </summary>
        /// <param name="self">The self.</param>
        /// <returns><see cref="LengthUnit"/> string representation based on default clients culture.</returns>
        public static string ToLocalizedString(this LengthUnit self)
        {
            switch (self)
            {
                case LengthUnit.Centimeters:
                    return ProjectResources.LengthUnitCentimetersCaption;
                case LengthUnit.Inches:
                    return ProjectResources.LengthUnitInchesCaption;
                default:
                    // A unit without a case here shows as an empty caption instead of throwing, so
                    // a new LengthUnit member displays blank until a caption is added.
                    return string.Empty;
            }
        }

        public static Dictionary<string, LengthUnit> LengthUnitCollection
        {
            get { return Tools.EnumeratorTool.GetEnumeratorDictionary<LengthUnit>(); }
        }
    }
}
