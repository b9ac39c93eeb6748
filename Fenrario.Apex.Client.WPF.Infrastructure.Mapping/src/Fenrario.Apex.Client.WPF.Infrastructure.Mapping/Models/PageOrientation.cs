/*
 * Names the two page orientations; Portrait is zero, so it is the default value.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models
{
    public enum PageOrientation
    {
        Portrait,
        Landscape
    }
}
