/*
 * Supplies localized captions for two separate enums that share the name PlacementType: the
 * model-level one and the one nested in LayoverStopTemplate. Both overloads map the same three
 * members to the same three captions and fall back to the unknown caption, so the two enums
 * display identically.
 */
using RMWResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class PlacementTypeExtensions
    {
        public static string ToLocalizedString(this PlacementType self)
        {
            switch (self)
            {
                case PlacementType.Attached:
                    return RMWResources.AttachedCaption;
                case PlacementType.Detached:
                    return RMWResources.DetachedCaption;
                case PlacementType.AttachedIndeterminateLocation:
                    return RMWResources.AttachedIndeterminateLocationCaption;
                default:
                    return RMWResources.UnknownCaption;
            }
        }

        /// <summary>
        /// A separate overload is needed because the nested enum is a distinct type, and the
        /// compiler picks the overload from the argument's static type. Mirror any change to the
        /// captions above here, so both enums keep the same text.
        /// </summary>
        public static string ToLocalizedString(this LayoverStopTemplate.PlacementType self)
        {
            switch (self)
            {
                case LayoverStopTemplate.PlacementType.Attached:
                    return RMWResources.AttachedCaption;
                case LayoverStopTemplate.PlacementType.Detached:
                    return RMWResources.DetachedCaption;
                case LayoverStopTemplate.PlacementType.AttachedIndeterminateLocation:
                    return RMWResources.AttachedIndeterminateLocationCaption;
                default:
                    return RMWResources.UnknownCaption;
            }
        }
    }
}
