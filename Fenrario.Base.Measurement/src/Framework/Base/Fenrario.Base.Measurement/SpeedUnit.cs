namespace Fenrario.Base.Measurement
{

    /// <summary>
    /// The Speed unit of measurement that this Speed value is stated in.
    /// </summary>
    public enum SpeedUnit
    {
        /// <summary>
        /// Values index the SpeedUnitExtensions scale table, so keep them dense from zero.
        /// </summary>
        MilesPerHour = 0,
        KilometersPerHour = 1
    }
}
