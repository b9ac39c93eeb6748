/*
 * Gives the localized title of a service pattern type. Day-of-week and time-period patterns each
 * have their own title.
 */
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class ServicePatternTypeExtensions
    {
        public static string ToLocalizedString(this ServicePatternType self)
        {
            switch (self)
            {
                case ServicePatternType.DayOfWeek:
                    return ProjectResources.DaysOfWeekPatternTypeTitle;
                case ServicePatternType.TimePeriod:
                    return ProjectResources.TimePeriodPatternTypeTitle;
                // Any other value falls back to the day-of-week title, not to an unknown caption.
                default:
                    return ProjectResources.DaysOfWeekPatternTypeTitle;
            }
        }
    }
}
