/*
 * Declares an empty RouteShieldStyle class with no members.
 */
namespace Fenrario.Apex.Client.WPF.Mapping.Features.Styles
{
    class RouteShieldStyle
    {
    }
}
