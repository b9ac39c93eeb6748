/*
 * Selects whether a Percent stores one half as 50 (Percent) or as 0.5 (Decimal).
 */
namespace Fenrario.Base.Measurement
{
    public enum PercentFormat
    {
        Percent,
        Decimal
    }
}
