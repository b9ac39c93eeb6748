/*
 * Names the two distance units, miles and kilometers, for tagging values.
 */
namespace Fenrario.Base.Measurement
{
    public enum DistanceUnit
    {
        Miles,
        Kilometers
    }
}
