namespace Fenrario.Base.Measurement
{
    /// <summary>
    /// The Pressure Unit of measurement that this Pressure value is stated in.
    /// </summary>
    public enum PressureUnit
    {
        /// <summary>
        /// Explicit values keep int casts independent of declaration order.
        /// </summary>
        Hectopascals = 0,
        Kilopascals = 1,
        InchesOfMercury = 2
    }
}
