using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class LineItemTypeDefaultExtensions
    {
        /// <summary>
        /// Returns selected <see cref="LineItemTypeDefault"/> in localized string representation.
        /// </summary>
        /// <param name="self">The self.</param>
        /// <returns><see cref="LineItemTypeDefault"/> string representation based on default clients culture.</returns>
        public static string ToLocalizedString(this LineItemTypeDefault self)
        {
            switch (self)
            {
                case LineItemTypeDefault.Delivery:
                    return ProjectResources.DeliveryCaption;
                case LineItemTypeDefault.Pickup:
                    return ProjectResources.PickupCaption;
                default:
                    // Values other than Delivery and Pickup, such as an integer cast to the enum,
                    // give an empty string instead of throwing.
                    return string.Empty;
            }
        }
    }
}
