namespace Fenrario.Apex.Client.WPF.Mapping.Features
{
    /// <summary>
    /// How important a <see cref="FeatureArc"/> is for travel, from the least to the most.
    /// </summary>
    public enum FeatureArcTravelImportance
    {
        /// <summary>
        /// Values rise with importance, so numeric comparison orders them; keep new members in
        /// place.
        /// </summary>
        VeryLow,
        Low,
        High,
        VeryHigh
    }
}
