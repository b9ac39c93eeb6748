/*
 * Static geometry helpers for the map. They centre an extent on a point, optionally zooming it to
 * a scale in meter units first. They merge an extent into one that may still be null. They also
 * compute a 0 to 360 degree angle from one point toward another.
 */
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.Common.Mapping.Tools
{
  public static class Geometry
  {
    public static RectangleShape GetCenteredExtent(PointShape centerPoint, RectangleShape baseExtent, double width, double height, double? scale)
    {
      var zoomedExtent =
        scale.HasValue
          ? ExtentHelper.ZoomToScale(scale.Value, baseExtent, GeographyUnit.Meter, (float)width, (float)height)
          : baseExtent;

      return ExtentHelper.CenterAt(zoomedExtent, centerPoint, (float)width, (float)height);
    }

    /// <summary>
    /// mapItemsExtent is passed by ref so a null value can be replaced. The deep copy keeps later
    /// in-place expansion from changing overlayItemsExtent.
    /// </summary>
    public static void MergeExtents(ref RectangleShape mapItemsExtent, RectangleShape overlayItemsExtent)
    {
      if (overlayItemsExtent == null) return;

      if (mapItemsExtent == null)
      {
        mapItemsExtent = (RectangleShape)overlayItemsExtent.CloneDeep();
        return;
      }

      mapItemsExtent.ExpandToInclude(overlayItemsExtent);
    }

    /// <summary>
    /// Returns 0 for a target below, 90 to the right, 180 above and 270 to the left. For example,
    /// (0,0) to (1,1) gives atan(1) = 45, so 90 + 45 = 135. Identical points match no branch and
    /// return 0.
    /// </summary>
    public static double GetAngleFromTwoPointShapes(PointShape fromPointShape, PointShape toPointShape)
    {
      double sensorAngle = 0.0;
      // When both X values are equal, this division yields an infinite or NaN result. That value
      // is never used, because those cases fall through to the Y comparisons.
      double rawAngle = System.Math.Atan((toPointShape.Y - fromPointShape.Y) / (toPointShape.X - fromPointShape.X));

      if (toPointShape.X > fromPointShape.X)
        sensorAngle = 90.0 + rawAngle * 180.0 / System.Math.PI;
      else if (toPointShape.X < fromPointShape.X)
        sensorAngle = 270.0 + rawAngle * 180.0 / System.Math.PI;
      else if (toPointShape.Y < fromPointShape.Y)
        sensorAngle = 0;
      else if (toPointShape.Y > fromPointShape.Y)
        sensorAngle = 180;

      return sensorAngle;
    }
  }
}
