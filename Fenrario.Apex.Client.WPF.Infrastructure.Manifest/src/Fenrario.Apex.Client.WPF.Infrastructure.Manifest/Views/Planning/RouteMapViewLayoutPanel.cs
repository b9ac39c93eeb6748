namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning
{
    using DevExpress.Xpf.Docking;

    /// <summary>
    /// Implements a <see cref="LayoutPanel"/> with features that are not allowed for the Route Map Viewer.
    /// </summary>
    public class RouteMapViewLayoutPanel : LayoutPanel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RouteMapViewLayoutPanel"/> class.
        /// </summary>
        public RouteMapViewLayoutPanel()
        {
            // The panel is pinned in place in the dock layout. It cannot be closed, hidden,
            // floated, moved or dragged, and it shows no caption bar.
            AllowClose = false;
            AllowHide = false;
            AllowFloat = false;
            AllowMove = false;
            AllowDrag = false;
            ShowCaption = false;
        }
    }
}
