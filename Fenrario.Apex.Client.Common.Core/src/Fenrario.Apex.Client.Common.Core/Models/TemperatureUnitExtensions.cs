/*
 * Turns a temperature unit into a full or abbreviated caption, converts it to the
 * Fenrario.Base.Measurement unit aliased as BaseTemperatureUnit, and exposes a string-keyed
 * dictionary of the units.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Base.Measurement;
using BaseTemperatureUnit = Fenrario.Base.Measurement.TemperatureUnit;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class TemperatureUnitExtensions
    {
        public static string ToLocalizedString( this TemperatureUnit self )
        {
            switch ( self )
            {
                case TemperatureUnit.Celsius:
                    return ProjectResources.TemperatureUnitCelsiusCaption;

                case TemperatureUnit.Fahrenheit:
                    return ProjectResources.TemperatureUnitFahrenheitCaption;

                case TemperatureUnit.Kelvin:
                    return ProjectResources.TemperatureUnitKelvinCaption;

                // Unmatched values yield an empty string rather than the unknown caption.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reads the abbreviated resource strings for the same three units and returns empty text
        /// for any other value.
        /// </summary>
        public static string ToAbbreviatedLocalizedString( this TemperatureUnit self )
        {
            switch ( self )
            {
                case TemperatureUnit.Celsius:
                    return ProjectResources.TemperatureUnitAbreviatedCelsiusCaption;

                case TemperatureUnit.Fahrenheit:
                    return ProjectResources.TemperatureUnitFahrenheitAbreviatedCaption;

                case TemperatureUnit.Kelvin:
                    return ProjectResources.TemperatureUnitKelvinAbreviatedCaption;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Matches members by name, so Celsius, Fahrenheit and Kelvin map one to one. An unmatched
        /// value becomes Fahrenheit instead of throwing; for example, an integer cast outside the
        /// defined members returns Fahrenheit.
        /// </summary>
        public static BaseTemperatureUnit ToBaseTemperatureUnit( this TemperatureUnit self )
        {
            switch ( self )
            {
                case TemperatureUnit.Celsius:
                    return BaseTemperatureUnit.Celsius;

                case TemperatureUnit.Fahrenheit:
                    return BaseTemperatureUnit.Fahrenheit;

                case TemperatureUnit.Kelvin:
                    return BaseTemperatureUnit.Kelvin;

                default:
                    return BaseTemperatureUnit.Fahrenheit;
            }
        }

        /// <summary>
        /// EnumeratorTool recomputes this on each read.
        /// </summary>
        public static Dictionary<string, TemperatureUnit> TemperatureUnitCollection => EnumeratorTool.GetEnumeratorDictionary<TemperatureUnit>();
    }
}
