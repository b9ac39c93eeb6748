namespace Fenrario.Base.Measurement
{
    /// <summary>
    /// The distance unit of measurement that this area value is stated in.
    /// </summary>
    public enum AreaUnit
    {
        /// <summary>
        /// Explicit values keep int casts independent of declaration order.
        /// </summary>
        SquareKilometers = 0,
        SquareMiles = 1
    }
}
