/*
 * Contract for map items supplying a read-only MapDescription string.
 */
namespace Fenrario.Apex.Client.Common.Core.Interfaces
{
    public interface IMappable
    {
        string MapDescription { get; }
    }
}
