/*
 * Names three map image detail levels, numbered in order from Low (0) to High (2).
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models
{
    public enum MapImageDetailLevel
    {
        Low,
        Medium,
        High
    }
}
