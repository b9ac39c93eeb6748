/*
 * Plain property bag pairing a territory suggestion with the suggested territory, its delivery
 * days as day flags and its delivery weeks as text.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    public class SuggestTerritorySuggestionInfo
    {
        public SuggestTerritorySuggestionInfo() { }
        public SuggestTerritoryResult.Suggestion Suggestion { get; set; }
        public Territory SuggestedTerritory { get; set; }
        public DayOfWeekFlags DeliveryDays { get; set; }
        public string DeliveryWeeks { get; set; }
    }
}
