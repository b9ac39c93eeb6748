namespace Fenrario.Base.Measurement
{

    /// <summary>
    /// The weight unit of measurement that this weight value is stated in.
    /// </summary>
    public enum WeightUnit
    {
        /// <summary>
        /// These values index the scale table in WeightUnitExtensions, so they must stay numbered
        /// 0..n-1.
        /// </summary>
        Pounds = 0,
        Kilograms = 1,
        Tons = 2,
        NetTons = 3,
        MetricTons = 4,
        Ounce = 5,
    }
}
