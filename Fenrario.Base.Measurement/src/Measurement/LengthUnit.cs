/*
 * Names the two small length units, inches and centimeters.
 */
namespace Fenrario.Base.Measurement
{
    public enum LengthUnit
    {
        Inches,
        Centimeters
    }
}
