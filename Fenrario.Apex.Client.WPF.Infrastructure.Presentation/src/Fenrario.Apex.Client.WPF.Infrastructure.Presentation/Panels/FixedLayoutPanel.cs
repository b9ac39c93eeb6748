/*
 * A docking layout panel that the user cannot close, hide, dock, float or move, shown without
 * border or caption.
 */
using System.Windows;
using DevExpress.Xpf.Docking;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
  public class FixedLayoutPanel : LayoutPanel
  {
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
