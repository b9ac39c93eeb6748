/*
 * Temperature units; each value indexes TemperatureUnitExtensions string tables and selects its
 * conversion formula.
 */
namespace Fenrario.Base.Measurement
{
    public enum TemperatureUnit
    {
        Celsius,
        Fahrenheit,
        Kelvin
    }
}
