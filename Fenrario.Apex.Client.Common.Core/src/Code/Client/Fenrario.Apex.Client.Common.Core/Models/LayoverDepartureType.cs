/*
 * Three layover departure modes with explicit numeric values 0, 1 and 2.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    public enum LayoverDepartureType
    {
        FixedDuration = 0,
        FixedDeparture = 1,
        FixedArrival = 2
    }
}
