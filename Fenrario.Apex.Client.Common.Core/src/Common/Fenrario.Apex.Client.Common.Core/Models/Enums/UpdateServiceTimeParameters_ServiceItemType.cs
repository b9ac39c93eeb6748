using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extensions that can be applied to the UpdateServiceTimeParameters.ServiceItemType enumeration.
    /// </summary>
    public static class UpdateServiceTimeParametersServiceItemTypeExtensions
    {
        /// <summary>
        /// Get a localized string that represents the UpdateServiceTimeParameters.ServiceItemType.
        /// </summary>
        /// <param name="self">The UpdateServiceTimeParameters.ServiceItemType.</param>
        /// <returns>A localized string that represents the UpdateServiceTimeParameters.ServiceItemType.</returns>
        public static string ToLocalizedString(this UpdateServiceTimeParameters.ServiceItemType self)
        {
            // Reuses the plural entity titles rather than dedicated captions, so changing those
            // resource titles changes this text too. Other values show the unknown caption.
            switch (self)
            {
                case UpdateServiceTimeParameters.ServiceItemType.ServiceLocation:
                    return ProjectResources.ServiceLocationEntityTitlePlural;
                case UpdateServiceTimeParameters.ServiceItemType.ServiceTimeType:
                    return ProjectResources.ServiceTimeTypeEntityTitlePlural;
                default:
                    return ProjectResources.UnknownCaption;
            }
        }
    }
}
