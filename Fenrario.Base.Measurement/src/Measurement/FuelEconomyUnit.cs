/*
 * Names three fuel economy units: two miles-per-gallon forms and liters per hundred kilometers.
 */
namespace Fenrario.Base.Measurement
{
    public enum FuelEconomyUnit
    {
        MilesPerGallon,
        LitersPerHundredKilometers,
        ImperialMilesPerGallon
    }
}
