namespace Fenrario.Base.Measurement
{
    /// <summary>
    /// The Temperature unit of measurement that this temp value is stated in.
    /// </summary>
    public enum TemperatureUnit
    {
        /// <summary>
        /// Zero is the value of an unset field, so default temperatures are Fahrenheit.
        /// </summary>
        Fahrenheit = 0,
        Celsius = 1,
        Kelvin = 2
    }
}
