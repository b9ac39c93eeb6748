/*
 * Supplies three fixed attribute-key strings for arcs, each equal to its own field name.
 */
namespace Fenrario.Apex.Client.WPF.Mapping.Features.Constants
{
    public static class ArcAttributeKeys
    {
        public static readonly string StreetName = "StreetName";
        public static readonly string RouteNumber = "RouteNumber";
        public static readonly string ShieldKey = "ShieldKey";
    }
}
