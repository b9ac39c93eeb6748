/*
 * Gives each liquid volume unit from Fenrario.Base.Measurement its caption text and exposes a
 * string-keyed dictionary of the units.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class LiquidVolumeUnitExtensions
    {
        public static string ToLocalizedString( this LiquidVolumeUnit self )
        {
            switch ( self )
            {
                case LiquidVolumeUnit.Gallons:
                    return ProjectResources.LiquidVolumeUnitGallonsCaption;

                case LiquidVolumeUnit.Liters:
                    return ProjectResources.LiquidVolumeUnitLitersCaption;

                case LiquidVolumeUnit.ImperialGallons:
                    return ProjectResources.LiquidVolumeUnitImperialGallonsCaption;

                // An unmatched value yields an empty string rather than the unknown caption, the
                // same as the fuel economy mapping.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// EnumeratorTool builds this anew on each read of the property.
        /// </summary>
        public static Dictionary<string, LiquidVolumeUnit> LiquidVolumeUnitCollection => EnumeratorTool.GetEnumeratorDictionary<LiquidVolumeUnit>();
    }
}
