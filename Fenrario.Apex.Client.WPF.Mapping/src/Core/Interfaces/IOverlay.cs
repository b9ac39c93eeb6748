using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.Layers;

namespace Fenrario.Apex.Client.WPF.Mapping.Interfaces
{
    /// <summary>
    /// An overlay of a map layer, shown on the map control.
    /// </summary>
    public interface IOverlay
    {
        /// <summary>
        /// Whether the overlay is shown.
        /// </summary>
        bool IsVisible { get; set; }

        /// <summary>
        /// The opacity the overlay is shown with, from 0 to 1.
        /// </summary>
        double Opacity { get; set; }

        /// <summary>
        /// Whether the opacity is locked. If true, changes to the opacity are ignored.
        /// </summary>
        bool LockOpacity { get; set; }

        /// <summary>
        /// The map layer this overlay belongs to.
        /// </summary>
        MapLayer ParentLayer { get; set; }

        /// <summary>
        /// Where the overlay is drawn among the others.
        /// </summary>
        OverlayRenderPriority RenderPriority { get; set; }

        /// <summary>
        /// Draws the overlay again.
        /// </summary>
        void Redraw();
    }
}
