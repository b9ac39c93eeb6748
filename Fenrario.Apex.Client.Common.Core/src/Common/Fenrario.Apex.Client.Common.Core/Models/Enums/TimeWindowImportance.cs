using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class TimeWindowImportanceExtensions
    {
        /// <summary>
        /// Get a localized string that represents TimeWindowImportance value.
        /// </summary>
        /// <param name="self">The TimeWindowImportance to be included in the string.</param>
        /// <returns>A localized string that represents TimeWindowImportance value.</returns>
        public static string ToLocalizedString(this TimeWindowImportance self)
        {
            // Unlike most enumerations here, an unlisted value gives an empty string, not the
            // unknown caption.
            switch (self)
            {
                case TimeWindowImportance.Higher: 
                    return ProjectResources.TimeWindowImportanceHigherCaption;
                case TimeWindowImportance.Highest: 
                    return ProjectResources.TimeWinodwImportanceHighestCaption;
                case TimeWindowImportance.Normal:
                    return ProjectResources.TimeWindowImportanceNormalCaption;
                case TimeWindowImportance.Lower: 
                    return ProjectResources.TimeWindowImportanceLowerCaption;
                case TimeWindowImportance.Lowest: 
                    return ProjectResources.TimeWindowImportanceLowestCaption;
                // The caption is returned regardless of permissions. IsValid, not this method,
                // limits MustMake to users with AdvancedRoutingMeetTimeWindows.
                case TimeWindowImportance.MustMake: 
                    return ProjectResources.TimeWindowImportanceMustMakeCaption;
                default: 
                    return string.Empty;
            }
        }

        /// <summary>
        /// Gets a Dictionary mapping TimeWindowImportance string representations to their corresponding enumeration values.
        /// </summary>
        public static Dictionary<string, TimeWindowImportance> TimeWindowImportanceCollection => EnumeratorTool.GetEnumeratorDictionary<TimeWindowImportance>(false, false, false);

        /// <summary>
        /// Returns if this time window importance may be assigned
        /// </summary>
        /// <param name="self">the time window importance being tested</param>
        /// <returns>if the menu option is enabled.</returns>
        public static bool IsValid(this TimeWindowImportance self)
        {
            // Always allow all options except for MustMake
            return self != TimeWindowImportance.MustMake ||
                // Only allow MustMake if the user has that option
                PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.AdvancedRoutingMeetTimeWindows);
        }
    }
}
