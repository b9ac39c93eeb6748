namespace Fenrario.Base.Measurement
{

    /// <summary>
    /// The length unit of measurement that this length value is stated in.
    /// </summary>
    public enum LengthUnit
    {
        /// <summary>
        /// Value 0, so default(Length) is zero inches.
        /// </summary>
        Inches = 0,
        Centimeters = 1,
        Feet = 2,
        Metre = 3
    }
}
