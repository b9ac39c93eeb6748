using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// A set of extension methods for the DistanceUnit enumeration.
    /// </summary>
    public static class DistanceUnitExtensions
    {
        /// <summary>
        /// Converts the DistanceUnit to a localized string.
        /// </summary>
        /// <param name="self"></param>
        public static string ToLocalizedString(this DistanceUnit self)
        {
            // Only Miles and Kilometers have a caption. Any other unit gives an empty string, not
            // an exception.
            switch (self)
            {
                case DistanceUnit.Miles:
                    return ProjectResources.DistanceUnitMilesCaption;
                case DistanceUnit.Kilometers:
                    return ProjectResources.DistanceUnitKilometersCaption;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Keeps the collection to the units that have a caption (meters and yards are read by other parts' conversions only).
        /// </summary>
        public static bool IsValid(DistanceUnit self)
        {
            // These are the same two units ToLocalizedString captions, so keep the two lists
            // together.
            return self == DistanceUnit.Miles || self == DistanceUnit.Kilometers;
        }

        /// <summary>
        /// Gets a DistanceUnit collection
        /// </summary>
        public static Dictionary<string, DistanceUnit> DistanceUnitCollection
        {
            // IsValid is not applied here, and the collection is read anew on every get.
            get { return EnumeratorTool.GetEnumeratorDictionary<DistanceUnit>(); }
        }
    }
}
