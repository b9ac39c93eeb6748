/*
 * Converts between a Region domain object and the string-based RegionContextInfo. UpdateFromRegion
 * writes enum settings as their ToString text, and the To... methods parse text back into enums
 * with Enum.TryParse. TimeZone, BusinessWeek and RoutingSessionDay, which the converters read, are
 * among the fields UpdateFromRegion fills; the unit strings used by ToMeasurementOptions are not
 * set here. No converter reports a parse failure: null, empty or unknown text leaves the target at
 * its enum's zero value.
 */
using Fenrario.Base.TimeZone;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Regions context info extentions
    /// </summary>
    public static class RegionContextInfoExtentions
    {
        /// <summary>
        /// To time zone converter
        /// </summary>
        /// <param name="regionContextInfo">Coneext info instance</param>
        /// <returns>Time zone value</returns>
        public static WorldTimeZone? ToWorldTimeZone(this RegionContextInfo regionContextInfo)
        {
            // The TryParse result is ignored, and on failure result stays default(WorldTimeZone).
            // That value is returned wrapped in the nullable, so a null or unknown TimeZone string
            // still produces a value rather than null.
            System.Enum.TryParse(regionContextInfo.TimeZone, out WorldTimeZone result);

            return result;
        }

        /// <summary>
        /// To business week converter
        /// </summary>
        /// <param name="regionContextInfo">Coneext info instance</param>
        /// <returns>Business week value</returns>
        public static DayOfWeekFlags ToBusinessWeek(this RegionContextInfo regionContextInfo)
        {
            // Enum.TryParse accepts comma-separated member names and numeric text. A combined
            // value that BusinessWeek.ToString() wrote in UpdateFromRegion as two names joined by
            // a comma therefore parses back to the same combined value.
            System.Enum.TryParse(regionContextInfo.BusinessWeek, out DayOfWeekFlags result);

            return result;
        }

        /// <summary>
        /// To routingSession day converter
        /// </summary>
        /// <param name="regionContextInfo">Coneext info instance</param>
        /// <returns>Routing session day value</returns>
        public static Region.RoutingSessionDay ToRoutingSessionDay(this RegionContextInfo regionContextInfo)
        {
            // This TryParse overload is case-sensitive, so the stored text must match a
            // Region.RoutingSessionDay member name exactly, or be its numeric value.
            System.Enum.TryParse(regionContextInfo.RoutingSessionDay, out Region.RoutingSessionDay result);

            return result;
        }

        /// <summary>
        /// To measurement options converter
        /// </summary>
        /// <param name="regionContextInfo">Coneext info instance</param>
        /// <returns>Measurement options enum value</returns>
        public static MeasurementOptions ToMeasurementOptions(this RegionContextInfo regionContextInfo)
        {
            // Each unit is parsed on its own, so a failed parse leaves only that unit at its
            // enum's zero value while the others keep their parsed values. No failure stops the
            // options object from being built.
            System.Enum.TryParse(regionContextInfo.DistanceUnit, out DistanceUnit distanceUnit);
            System.Enum.TryParse(regionContextInfo.DistanceUnit, out LengthUnit lenghtUnit);
            System.Enum.TryParse(regionContextInfo.DistanceUnit, out SpeedUnit speedUnit);
            System.Enum.TryParse(regionContextInfo.WeightUnit, out WeightUnit weightUnit);
            System.Enum.TryParse(regionContextInfo.LiquidVolumeUnit, out LiquidVolumeUnit liquidVolumeUnit);
            System.Enum.TryParse(regionContextInfo.FuelEconomyUnit, out FuelEconomyUnit fuelEconomyUnit);
            System.Enum.TryParse(regionContextInfo.TemperatureUnit, out TemperatureUnit temperatureUnit);

            return new MeasurementOptions
            {
                DistanceUnit = distanceUnit,
                LengthUnit = lenghtUnit,
                SpeedUnit = speedUnit,
                WeightUnit = weightUnit,
                LiquidVolumeUnit = liquidVolumeUnit,
                FuelEconomyUnit = fuelEconomyUnit,
                TemperatureUnit = temperatureUnit
            };
        }

        /// <summary>
        /// Updates region context from region model
        /// </summary>
        /// <param name="regionContextInfo">Coneext info instance</param>
        /// <param name="region">Region domain instance</param>
        public static void UpdateFromRegion(this RegionContextInfo regionContextInfo, Region region)
        {
            // region must be non-null, and so must region.Defaults and region.RoutingSessions,
            // because they are dereferenced without checks. Only StrategicPlanning may be null.
            regionContextInfo.EntityKey = region.EntityKey;
            regionContextInfo.Version = region.Version;
            regionContextInfo.Identifier = region.Identifier;
            regionContextInfo.Description = region.Description;
            // Enum settings are stored as ToString text so the To... converters can parse them
            // back. Changing this format breaks that round trip.
            regionContextInfo.TimeZone = region.Defaults.TimeZone.ToString();
            regionContextInfo.AutoCreateRoutingSession = region.AutoGenerateRoutingSession;
            // A missing StrategicPlanning section falls back to false here and to empty aliases
            // below.
            regionContextInfo.UseSPAlias = region.StrategicPlanning?.UseSPAlias ?? false;
            regionContextInfo.BusinessWeek = region.BusinessWeek.ToString();
            regionContextInfo.RoutingSessionDay = region.RoutingSessions.Day.ToString();
            // GetValueOrDefault turns an absent default key into the key type's default value, 0
            // for a numeric key. As a result, none of these three keys is ever null in the
            // context.
            regionContextInfo.DefaultEquipmentTypePkey = region.Defaults.EquipmentTypeEntityKey.GetValueOrDefault();
            regionContextInfo.DefaultDepotPkey = region.Defaults.DepotEntityKey.GetValueOrDefault();
            regionContextInfo.DefaultOrderClassPkey = region.Defaults.OrderClassEntityKey.GetValueOrDefault();
            regionContextInfo.SPSize1Alias = region.StrategicPlanning?.SPSize1Alias ?? "";
            regionContextInfo.SPSize2Alias = region.StrategicPlanning?.SPSize2Alias ?? "";
            regionContextInfo.SPSize3Alias = region.StrategicPlanning?.SPSize3Alias ?? "";
        }
    }
}
