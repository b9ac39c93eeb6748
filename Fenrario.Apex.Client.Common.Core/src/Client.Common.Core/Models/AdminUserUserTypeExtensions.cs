using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class AdminUserUserTypeExtensions
    {
        /// <summary>
        /// Gets the localized text for the given value.
        /// </summary>
        /// <param name="self">The value to convert.</param>
        /// <returns>The localized text.</returns>
        public static string ToLocalizedString(this UserType self)
        {
            // Every UserType value, including undefined ones, yields the same unknown caption.
            return ProjectResources.UnknownCaption;
        }
    }
}
