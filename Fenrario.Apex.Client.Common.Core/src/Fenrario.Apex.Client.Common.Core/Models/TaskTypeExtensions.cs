/*
 * Gives delivery and pickup task types their caption text.
 */
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class TaskTypeExtensions
    {
        public static string ToLocalizedString( this TaskType self )
        {
            switch ( self )
            {
                case TaskType.Delivery:
                    return ProjectResources.TaskTypeDeliveryCaption;

                case TaskType.Pickup:
                    return ProjectResources.TaskTypePickupCaption;

                // Any other task type value, including an integer cast to the enum, returns the
                // unknown caption.
                default:
                    return ProjectResources.UnknownCaption;
            }
        }
    }
}
