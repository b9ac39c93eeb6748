/*
 * Names three liquid volume units: gallons, liters and imperial gallons.
 */
namespace Fenrario.Base.Measurement
{
    public enum LiquidVolumeUnit
    {
        Gallons,
        Liters,
        ImperialGallons
    }
}
