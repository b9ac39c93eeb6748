/*
 * Docking panel for the route map fixed in place, with closing, hiding, floating, moving, dragging
 * and its caption all disabled.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    using DevExpress.Xpf.Docking;

    public class RouteMapViewLayoutPanel : LayoutPanel
    {
        public RouteMapViewLayoutPanel()
        {
            this.AllowClose = false;
            this.AllowHide = false;
            this.AllowFloat = false;
            this.AllowMove = false;
            this.AllowDrag = false;
            this.ShowCaption = false;
        }
    }
}
