/*
 * Gives each mobile application type its caption text and exposes a string-keyed dictionary of the
 * types built by EnumeratorTool.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class MobileApplicationTypeExtensions
    {
        /// <summary>
        /// None, Delivery, Tracking and Compliance each have their own resource caption, so None is
        /// not shown as blank.
        /// </summary>
        public static string ToLocalizedString( this MobileApplicationType self )
        {
            switch ( self )
            {
                case MobileApplicationType.None:
                    return ProjectResources.MobileApplicationTypeNoneCaption;

                case MobileApplicationType.Delivery:
                    return ProjectResources.MobileApplicationTypeDeliveryCaption;

                case MobileApplicationType.Tracking:
                    return ProjectResources.MobileApplicationTypeTrackingCaption;

                case MobileApplicationType.Compliance:
                    return ProjectResources.MobileApplicationTypeComplianceCaption;

                // Any other value, such as an integer cast to the enum, returns the unknown
                // caption.
                default:
                    return ProjectResources.UnknownCaption;
            }
        }

        /// <summary>
        /// This is recomputed on every read.
        /// </summary>
        public static Dictionary<string, MobileApplicationType> MobileApplicationTypeCollection => EnumeratorTool.GetEnumeratorDictionary<MobileApplicationType>();
    }
}
