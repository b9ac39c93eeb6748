/*
 * Maps ActiveAlertMessageTypeFlags values to localized titles and exposes the enum as a dictionary
 * keyed by string. Unlike the accessory and action mappings, this one never returns null.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class ActiveAlertMessageTypeFlagsExtensions
    {
        /// <summary>
        /// The switch matches exact values only. A combined flags value that equals no listed
        /// member falls to default and returns an empty string, as None and All also do. The Window
        /// members map to resource names that say Time instead, for example
        /// InitialServiceStartWindow gives ActiveAlertMessageTypeFlagsInitialServiceStartTimeTitle.
        /// Unserviceable maps to a resource spelled UnServiceable.
        /// </summary>
        public static string ToLocalizedString(this ActiveAlertMessageTypeFlags self)
        {
            switch (self)
            {
                case ActiveAlertMessageTypeFlags.None:
                    return string.Empty;
                case ActiveAlertMessageTypeFlags.Arrived:
                    return ProjectResources.ActiveAlertMessageTypeFlagsArrivedTitle;
                case ActiveAlertMessageTypeFlags.BeforeServiceStartTime:
                    return ProjectResources.ActiveAlertMessageTypeFlagsBeforeServiceStartTimeTitle;
                case ActiveAlertMessageTypeFlags.Cancelled:
                    return ProjectResources.ActiveAlertMessageTypeFlagsCancelledTitle;
                case ActiveAlertMessageTypeFlags.InitialServiceStartWindow:
                    return ProjectResources.ActiveAlertMessageTypeFlagsInitialServiceStartTimeTitle;
                case ActiveAlertMessageTypeFlags.MissedServiceWindow:
                    return ProjectResources.ActiveAlertMessageTypeFlagsMissedServiceTimeTitle;
                case ActiveAlertMessageTypeFlags.Rescheduled:
                    return ProjectResources.ActiveAlertMessageTypeFlagsRescheduledTitle;
                case ActiveAlertMessageTypeFlags.Scheduled:
                    return ProjectResources.ActiveAlertMessageTypeFlagsScheduledTitle;
                case ActiveAlertMessageTypeFlags.Serviced:
                    return ProjectResources.ActiveAlertMessageTypeFlagsServicedTitle;
                case ActiveAlertMessageTypeFlags.ServiceStartWindowChanged:
                    return ProjectResources.ActiveAlertMessageTypeFlagsServiceStartTimeChangedTitle;
                case ActiveAlertMessageTypeFlags.Unserviceable:
                    return ProjectResources.ActiveAlertMessageTypeFlagsUnServiceableTitle;
                case ActiveAlertMessageTypeFlags.All:
                    return string.Empty;
                default:
                    return string.Empty;
            }
        }

        public static Dictionary<string, ActiveAlertMessageTypeFlags> ActiveAlertMessageTypeFlagsCollection
        {
            get
            {
                // The three flags passed here (true, false, true) differ from the all-false call
                // in AccessoryStateExtensions, so the two dictionaries are built under different
                // options.
                return EnumeratorTool.GetEnumeratorDictionary<ActiveAlertMessageTypeFlags>(true, false, true);
            }
        }
    }
}
