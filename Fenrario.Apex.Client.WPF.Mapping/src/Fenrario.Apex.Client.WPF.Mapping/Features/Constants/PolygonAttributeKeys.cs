/*
 * Supplies one polygon attribute key, "PolygonName", which differs from its field name.
 */
namespace Fenrario.Apex.Client.WPF.Mapping.Features.Constants
{
    public static class PolygonAttributeKeys
    {
        public static readonly string Name = "PolygonName";
    }
}
