using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class LineItemTypeExtensions
    {
        /// <summary>
        /// Returns selected <see cref="LineItemType"/> in localized string representation.
        /// </summary>
        /// <param name="self">The self.</param>
        /// <returns><see cref="LineItemType"/> string representation based on default clients culture.</returns>
        public static string ToLocalizedString(this LineItemType self)
        {
            // Only Delivery, Pickup and Transfer have captions.
            switch (self)
            {
                case LineItemType.Delivery:
                    return ProjectResources.DeliveryCaption;
                case LineItemType.Pickup:
                    return ProjectResources.PickupCaption;
                case LineItemType.Transfer:
                    return ProjectResources.TransferCaption;
                // Unlike most of these extensions, unlisted values return an empty string instead
                // of an unknown caption, so callers get a blank.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Name-to-value map built by EnumeratorTool with its default arguments, requested on every
        /// access.
        /// </summary>
        public static Dictionary<string, LineItemType> LineItemTypeCollection
        {
            get { return Tools.EnumeratorTool.GetEnumeratorDictionary<LineItemType>(); }
        }

    }
}
