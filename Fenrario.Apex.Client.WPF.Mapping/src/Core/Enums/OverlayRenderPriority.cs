namespace Fenrario.Apex.Client.WPF.Mapping.Enums
{
    /// <summary>
    /// Where an overlay is drawn among the others: overlays are drawn from the lowest priority to the highest.
    /// </summary>
    public enum OverlayRenderPriority
    {
        /// <summary>
        /// Drawn first, under all others (map tiles).
        /// </summary>
        Background,

        /// <summary>
        /// Drawn over the background (map items).
        /// </summary>
        Foreground,

        /// <summary>
        /// Drawn over the foreground (selected map items).
        /// </summary>
        Selection
    }
}
