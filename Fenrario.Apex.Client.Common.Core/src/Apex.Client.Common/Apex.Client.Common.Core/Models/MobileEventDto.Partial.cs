/*
 * Builds a one-line, human-readable summary of a power-take-off event's engine readings by
 * appending each nullable value that has data, in a fixed order, each with its unit and label. For
 * example, EngineRpm 1200 and coolant temperature 90 with everything else null give "1200 RPM,
 * 90°C Coolant Temp".
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    public partial class PowerTakeOffResourceEvent
    {
        public string PtoEngineDetails
        {
            get
            {
                // Starting from an empty string means the getter returns an empty string, not
                // null, when no reading is present.
                var result = string.Empty;
                if (EngineRpm != null)
                {
                    result = EngineRpm.Value.ToString();
                    result += " RPM";
                }

                if (HydraulicTempCelcius != null)
                {
                    // A separator is added only if something was already written, so the text
                    // never starts with ", ".
                    if (result.Length > 0)
                        result += ", ";

                    result += HydraulicTempCelcius.Value.ToString();
                    result += "°C Hydraulic Temp";
                }

                if (HydraulicPressureKilopascals != null)
                {
                    if (result.Length > 0)
                        result += ", ";

                    result += HydraulicPressureKilopascals.Value.ToString();
                    result += " kPa Hydraulic Pressure";
                }

                if (FuelRateLitersPerHour != null)
                {
                    if (result.Length > 0)
                        result += ", ";

                    result += FuelRateLitersPerHour.Value.ToString();
                    result += " L/hr Fuel Rate";
                }

                if (EngineCoolantTemperatureCelcius != null)
                {
                    if (result.Length > 0)
                        result += ", ";

                    result += EngineCoolantTemperatureCelcius.Value.ToString();
                    result += "°C Coolant Temp";
                }

                if (EngineFluidLevel != null)
                {
                    if (result.Length > 0)
                        result += ", ";

                    // The fraction is scaled to a percentage, so 0.75 is shown as "75% Fluid
                    // Level".
                    result += (EngineFluidLevelFraction.Value * 100.0).ToString();
                    result += "% Fluid Level";
                }

                // Numbers use default ToString, so the decimal format follows the current culture.
                return result;
            }
        }
    }
}
