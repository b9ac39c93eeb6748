/*
 * Gives each order type its caption text; unlike most files here, it offers no dictionary of the
 * values.
 */
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class OrderTypeExtensions
    {
        /// <summary>
        /// Case order does not matter in a switch, so None sitting among the other cases changes
        /// nothing.
        /// </summary>
        public static string ToLocalizedString( this OrderType self )
        {
            switch ( self )
            {
                case OrderType.Delivery:
                    return ProjectResources.OrderTypeDeliveryCaption;

                case OrderType.DeliveryAndPickup:
                    return ProjectResources.OrderTypeDeliveryAndPickupCaption;

                case OrderType.None:
                    return ProjectResources.OrderTypeNoneCaption;

                case OrderType.Pickup:
                    return ProjectResources.OrderTypePickupCaption;

                case OrderType.Transfer:
                    return ProjectResources.OrderTypeTransferCaption;

                // Unmatched values get the unknown caption.
                default:
                    return ProjectResources.UnknownCaption;
            }
        }
    }
}
