/*
 * Read-only identifier, region name and view type strings that describe where a view belongs.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    public interface IViewPerspective
    {
        string Identifier { get; }
        string RegionName { get; }
        string ViewType { get; }
    }
}
