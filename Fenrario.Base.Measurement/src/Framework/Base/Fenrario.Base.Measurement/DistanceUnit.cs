namespace Fenrario.Base.Measurement
{
    /// <summary>
    /// The distance unit of measurement that this distance value is stated in.
    /// </summary>
    public enum DistanceUnit
    {
        /// <summary>
        /// These values index the scale table in DistanceUnitExtensions, so they must stay
        /// contiguous from 0.
        /// </summary>
        Miles = 0,
        Kilometers = 1,
        Meters = 2,
        Yard = 3
    }
}
