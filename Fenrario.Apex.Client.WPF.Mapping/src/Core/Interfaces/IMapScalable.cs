namespace Fenrario.Apex.Client.WPF.Mapping.Interfaces
{
    /// <summary>
    /// A map layer that adapts to the scale the map is shown at.
    /// </summary>
    public interface IMapScalable
    {
        /// <summary>
        /// Called by the map control when its scale has changed.
        /// </summary>
        /// <param name="currentScale">The new scale of the map.</param>
        void OnCurrentScaleChanged(double currentScale);
    }
}
