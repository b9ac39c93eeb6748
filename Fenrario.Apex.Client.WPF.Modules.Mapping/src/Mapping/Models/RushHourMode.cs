/*
 * Maps each RushHourMode to its localized display text from the project resources.
 */
using Fenrario.Apex.Client.WPF.Modules.Mapping.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.Models
{
    public static class RushHourModeExtensions
    {
        public static string ToLocalizedString(this RushHourMode self)
        {
            switch (self)
            {
                case RushHourMode.HistoricalTrafficData:
                    return ProjectResources.RushHourModeHistoricalTrafficData;
                case RushHourMode.CustomRushHour:
                    return ProjectResources.RushHourModeCustomRushHour;
                
                // None by default
                default:
                    // Any value other than the two named modes, including undefined enum values,
                    // shows the None text.
                    return ProjectResources.RushHourModeNone;
            }
        }
    }
}
