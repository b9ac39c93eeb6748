namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Defines the ways a view can be presented within the dock manager.
    /// </summary>
    public enum DockManagerAwareViewPerspectiveType
    {
        /// <summary>
        /// Members take implicit values from zero, so Layout is the default.
        /// </summary>
        Layout,
        Float,
        AutoHide
    }
}
