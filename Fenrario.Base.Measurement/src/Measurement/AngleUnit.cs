/*
 * Names three angle units: radians, degrees and whole revolutions.
 */
namespace Fenrario.Base.Measurement
{
    public enum AngleUnit
    {
        Radians,
        Degrees,
        Revolutions
    }
}
