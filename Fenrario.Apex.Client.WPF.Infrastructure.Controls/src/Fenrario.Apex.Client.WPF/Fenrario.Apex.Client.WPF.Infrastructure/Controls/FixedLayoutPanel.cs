/*
 * A DevExpress docking LayoutPanel that cannot be closed, hidden, docked, floated or moved, and
 * shows neither border nor caption.
 */
using DevExpress.Xpf.Docking;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    /// <summary>
    /// Docking control Layout panel
    /// </summary>
    public class FixedLayoutPanel : LayoutPanel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public FixedLayoutPanel()
        {
            AllowClose = false;
            AllowHide = false;
            AllowDock = false;
            AllowFloat = false;
            AllowMove = false;

            ShowBorder = false;
            ShowCaption = false;
        }            
    }
}
