/*
 * Speed units; each member's integer value indexes the scale and abbreviation tables in
 * SpeedUnitExtensions.
 */
namespace Fenrario.Base.Measurement
{
    public enum SpeedUnit
    {
        MilesPerHour,
        KilometersPerHour
    }
}
