/*
 * Tests one rendering code against a flags value by shifting 1 left by the code's number; code 3
 * checks bit 8.
 */
namespace Fenrario.Apex.Client.WPF.Mapping.Features.Extensions
{
    public static class FeatureArcRenderingCodeFlagsExtensions
    {
        public static bool IsSet(this FeatureArcRenderingCodeFlags self, FeatureArcRenderingCode renderingCode)
        {
            return (self & (FeatureArcRenderingCodeFlags)(1 << (int)renderingCode)) != 0;
        }
    }
}
