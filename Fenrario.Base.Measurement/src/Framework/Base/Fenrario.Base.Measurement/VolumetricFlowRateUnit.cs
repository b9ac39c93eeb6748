namespace Fenrario.Base.Measurement
{

    /// <summary>
    /// The VolumetricFlowRate unit of measurement that this VolumetricFlowRate value is stated in.
    /// </summary>
    public enum VolumeFlowRateUnit
    {
        /// <summary>
        /// For example Convert 8 Gallons per hour (gal/h)
        /// </summary>
        GallonsPerHour = 0,

        /// <summary>
        /// For example 22 Liters per hour (L/h)
        /// </summary>
        LitersPerHour = 1,
    }
}
