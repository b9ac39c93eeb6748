/*
 * Maps each polygon type to the flag bit 1 << type. IsSet tests one type, and GetPolygonTypes
 * lazily walks every declared type in value order, yielding those whose bit is set.
 */
using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Mapping.Features.Extensions
{
    public static class FeaturePolygonTypeFlagsExtensions
    {
        public static bool IsSet(this FeaturePolygonTypeFlags self, FeaturePolygonType type)
        {
            return (self & (FeaturePolygonTypeFlags)(1 << (int)type)) != 0;
        }

        public static IEnumerable<FeaturePolygonType> GetPolygonTypes(this FeaturePolygonTypeFlags flags)
        {
            // Flags with no bits set give an empty sequence, and set bits that match no declared
            // type are never yielded.
            foreach (FeaturePolygonType polygonType in System.Enum.GetValues(typeof(FeaturePolygonType)))
            {
                if (flags.IsSet(polygonType))
                {
                    yield return polygonType;
                }
            }
        }
    }
}
