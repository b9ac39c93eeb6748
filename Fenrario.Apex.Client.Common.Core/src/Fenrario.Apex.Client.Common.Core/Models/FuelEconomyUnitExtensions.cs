/*
 * Gives each fuel economy unit from Fenrario.Base.Measurement its caption text and exposes a
 * string-keyed dictionary of the units.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class FuelEconomyUnitExtensions
    {
        public static string ToLocalizedString( this FuelEconomyUnit self )
        {
            switch ( self )
            {
                case FuelEconomyUnit.MilesPerGallon:
                    return ProjectResources.MilesPerGallonCaption;

                case FuelEconomyUnit.LitersPerHundredKilometers:
                    return ProjectResources.LitersPerHundredKilometersCaption;

                case FuelEconomyUnit.ImperialMilesPerGallon:
                    return ProjectResources.ImperialMilesPerGallonCaption;

                // Unlike most enums here, an unmatched value yields an empty string, not the
                // unknown caption, so callers get blank text.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// EnumeratorTool recomputes this on every read.
        /// </summary>
        public static Dictionary<string, FuelEconomyUnit> FuelEconomyUnitCollection => EnumeratorTool.GetEnumeratorDictionary<FuelEconomyUnit>();
    }
}
