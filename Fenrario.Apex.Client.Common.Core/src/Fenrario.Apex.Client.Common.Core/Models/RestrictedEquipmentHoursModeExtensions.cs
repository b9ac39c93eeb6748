/*
 * Gives the localized caption for a restricted equipment hours mode, and a string-keyed dictionary
 * of its values from EnumeratorTool.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class RestrictedEquipmentHoursModeExtensions
    {
        public static string ToLocalizedString(this RestrictedEquipmentHoursMode self)
        {
            switch (self)
            {
                case RestrictedEquipmentHoursMode.ConsiderDepotOpenCloseTimes:
                    return ProjectResources.ConsiderDepotOpenCloseTimes;
                case RestrictedEquipmentHoursMode.ConsiderRegionRestrictedOperatingTimes:
                    return ProjectResources.ConsiderRegionRestrictedOperatingTimes;
                // InsufficientDays has no case, so it shows the depot open/close caption, as does
                // any out-of-range value. Its text therefore matches ConsiderDepotOpenCloseTimes.
                default:
                    return ProjectResources.ConsiderDepotOpenCloseTimes;
            }
        }

        public static Dictionary<string, RestrictedEquipmentHoursMode> RestrictedEquipmentHoursModeCollection
        {
            get
            {
                return EnumeratorTool.GetEnumeratorDictionary<RestrictedEquipmentHoursMode>(false);
            }
        }
    }
}
