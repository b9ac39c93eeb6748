/*
 * Gives localized captions for rush-hour override choices, and a dictionary of those choices
 * filtered by the current user's purchased features.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class RushHourOverridesExtensions
    {
        public static string ToLocalizedString(this RushHourOverrides self)
        {
            switch (self)
            {
                 case RushHourOverrides.Historic:
                      return  ProjectResources.RegionRushHourOverridesHistoricCaption;
                case RushHourOverrides.NoRushHour:
                      return  ProjectResources.RegionRushHourOverridesNoRushHourCaption;
                 case RushHourOverrides.None:
                      return  ProjectResources.RegionRushHourOveridesNoneCaption;
                 default:
                     return ProjectResources.UnknownCaption;
             }
        }
        public static Dictionary<string, RushHourOverrides> RushHourOverridesCollection
        {
            get
            {
                var rushHourOverrides =  EnumeratorTool.GetEnumeratorDictionary<RushHourOverrides>(false);
                // Entries are removed by the caption ToLocalizedString returns, so the filter only
                // works where the dictionary's keys are those captions. None is never removed.
                if (!PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.TravelRulesCustomizeableRushHourArea))
                {
                    rushHourOverrides.Remove(ToLocalizedString(RushHourOverrides.NoRushHour));
                }
                // A user with historical speeds but not customizable rush-hour areas keeps
                // Historic and None but loses NoRushHour.
                if (!PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.TravelRulesHistoricalSpeeds))
                {
                    rushHourOverrides.Remove(ToLocalizedString(RushHourOverrides.Historic));
                }
                return rushHourOverrides;
            }
        }
    }
}
