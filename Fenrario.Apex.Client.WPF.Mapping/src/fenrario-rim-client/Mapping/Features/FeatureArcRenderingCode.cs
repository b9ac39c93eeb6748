namespace Fenrario.Apex.Client.WPF.Mapping.Features
{
    /// <summary>
    /// The kind of road or way a <see cref="FeatureArc"/> is drawn as.
    /// </summary>
    public enum FeatureArcRenderingCode
    {
        /// <summary>
        /// Members take the implicit values 0 to 7, and FeatureArcRenderingCodeFlags relies on this
        /// order, so new codes belong at the end.
        /// </summary>
        Interstate,
        Primary,
        Secondary,
        Local,
        HighwayRamp,
        TrafficCircle,
        VehicleFerry,
        PassengerFerry
    }
}
