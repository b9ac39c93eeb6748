/*
 * Rush-hour choices; a zero-initialized value is HistoricalTrafficData, not None.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Mapping.Models
{
    public enum RushHourMode
    {
        HistoricalTrafficData,
        CustomRushHour,
        None
    }
}
