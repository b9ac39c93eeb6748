namespace Fenrario.Base.Measurement
{
    /// <summary>
    /// The Angle Unit of measurement that this angle value is stated in.
    /// </summary>
    public enum AngleUnit
    {
        /// <summary>
        /// Values double as indexes into the scale table, so keep them dense from zero.
        /// </summary>
        Degrees = 0,
        Radians = 1,
        Revolutions = 2
    }
}
