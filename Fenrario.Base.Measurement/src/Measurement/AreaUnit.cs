/*
 * Names the two area units, square miles and square kilometers.
 */
namespace Fenrario.Base.Measurement
{
    public enum AreaUnit
    {
        SquareMiles,
        SquareKilometers
    }
}
