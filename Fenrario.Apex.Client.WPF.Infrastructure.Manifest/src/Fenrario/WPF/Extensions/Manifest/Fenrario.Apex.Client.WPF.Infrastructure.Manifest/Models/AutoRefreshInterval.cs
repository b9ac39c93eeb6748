/*
 * Turns an auto-refresh interval into localized display text for the user.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models
{
    public static class AutoRefreshIntervalExtensions
    {
        public static string ToLocalizedString(this AutoRefreshInterval self)
        {
            // Never gets its own caption; any other value falls through to the minutes format.
            if (self == AutoRefreshInterval.Never)
            {
                return ProjectResources.AutoRefreshIntervalNeverCaption;
            }

            return string.Format(ProjectResources.AutoRefreshIntervalInMinutesFormat, (int)self);
        }
    }
}
