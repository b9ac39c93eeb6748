using System.Windows;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Docking.Platform;

namespace Fenrario.Apex.Client.WPF.Foundation.Controls
{
  /// <summary>
  ///   A set of simple extension methods for performing common tasks on float groups.
  /// </summary>
  public static class FloatGroupExtensions
  {
    /// <summary>
    ///   Computes and sets the position for a float group.
    /// </summary>
    /// <param name="self">The float group to analyze and move.</param>
    /// <param name="manager">The layout manager that is parent to the float group.</param>
    /// <returns>The position for the float group provided.</returns>
    public static Rect SetAtDefaultPosition(this FloatGroup self, DockLayoutManager manager)
    {
      // The size and location are both taken from the same computed rectangle, which is also
      // returned to the caller.
      var rect = self.GetDefaultPosition(manager);
      self.FloatSize = rect.Size;
      self.FloatLocation = rect.Location;
      return rect;
    }

    /// <summary>
    ///   Determines a default position for a float group.
    /// </summary>
    /// <param name="self">The float group to analyze.</param>
    /// <param name="manager">The layout manager that is parent to the float group.</param>
    /// <returns>The default position for the float group provided.</returns>
    public static Rect GetDefaultPosition(this FloatGroup self, DockLayoutManager manager)
    {
      // This starts from the bounds WindowHelper.GetMaximizeBounds gives for the group's current
      // float rectangle.
      var rect = WindowHelper.GetMaximizeBounds(manager, new Rect(self.FloatLocation, self.FloatSize));
      // Negative values shrink every side. For 1000×800 bounds, 40 comes off left and right and 50
      // off top and bottom, giving 920×700.
      rect.Inflate(-(rect.Height * .05), -(rect.Width * .05));
      return rect;
    }
  }
}
