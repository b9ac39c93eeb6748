/*
 * Two geofence kinds; implicit numbering makes Simple 0 and Advanced 1.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    public enum GeofenceType
    {
        Simple,
        Advanced
    }
}
