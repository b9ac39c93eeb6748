/*
 * A mappable item described by a settable array of Coordinates.
 */
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.Common.Core.Interfaces
{
    public interface IMappablePath : IMappable
    {
        Coordinate[] Coordinates { get; set; }
    }
}
