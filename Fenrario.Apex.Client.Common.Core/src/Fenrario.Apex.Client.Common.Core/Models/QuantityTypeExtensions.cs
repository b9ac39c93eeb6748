/*
 * Gives each quantity type, from delivery and pickup to over, short and damaged, its caption text,
 * with no dictionary of the values.
 */
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class QuantityTypeExtensions
    {
        /// <summary>
        /// None has its own caption, which is distinct from the empty string returned for values
        /// with no case.
        /// </summary>
        public static string ToLocalizedString( this QuantityType self )
        {
            switch ( self )
            {
                case QuantityType.None:
                    return ProjectResources.QuantityTypeNoneCaption;

                case QuantityType.Delivery:
                    return ProjectResources.QuantityTypeDeliveryCaption;

                case QuantityType.Pickup:
                    return ProjectResources.QuantityTypePickupCaption;

                case QuantityType.Over:
                    return ProjectResources.QuantityTypeOverCaption;

                case QuantityType.Short:
                    return ProjectResources.QuantityTypeShortCaption;

                case QuantityType.Damaged:
                    return ProjectResources.QuantityTypeDamagedCaption;

                // Empty text, not the unknown caption, marks an unmatched value.
                default:
                    return string.Empty;
            }
        }
    }
}
