using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class TimeUnitExtensions
    {
        /// <summary>
        /// Gets the localized description of the given TimeUnit.
        /// </summary>
        /// <param name="self">The TimeUnit to analyze.</param>
        /// <returns>The localized value.</returns>
        public static string ToLocalizedString(this TimeUnit self)
        {
            // Only Day, Week and Month have captions. Any other value, including one cast from an
            // unnamed integer, shows UnknownCaption.
            switch (self)
            {
                case TimeUnit.Day:
                    return ProjectResources.DayCaption;

                case TimeUnit.Week:
                    return ProjectResources.WeekCaption;

                case TimeUnit.Month:
                    return ProjectResources.MonthCaption;

                default:
                    return ProjectResources.UnknownCaption;
            }

        }
    }

}
