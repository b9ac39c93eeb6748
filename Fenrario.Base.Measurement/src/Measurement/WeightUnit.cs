/*
 * Weight units; each member's integer value indexes the scale and abbreviation tables in
 * WeightUnitExtensions.
 */
namespace Fenrario.Base.Measurement
{
    public enum WeightUnit
    {
        Pounds,
        Ounces,
        Tons,
        Grams,
        Kilograms
    }
}
