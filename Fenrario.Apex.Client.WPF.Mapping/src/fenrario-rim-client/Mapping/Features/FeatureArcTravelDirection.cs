namespace Fenrario.Apex.Client.WPF.Mapping.Features
{
    /// <summary>
    /// The directions in which a <see cref="FeatureArc"/> can be travelled.
    /// </summary>
    public enum FeatureArcTravelDirection
    {
        /// <summary>
        /// TwoWay is value 0, so an unset field reads as two-way.
        /// </summary>
        TwoWay,
        OneWayTowardStart,
        OneWayTowardEnd
    }
}
