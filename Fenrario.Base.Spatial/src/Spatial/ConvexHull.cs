/*
 * Computes the convex hull of a set of coordinates and the overlap of two hulls on a flat grid.
 * Each Coordinate is wrapped in a HullPoint whose DistX and DistY are scaled offsets, and all
 * geometry runs on those doubles before results are turned back into coordinates. The point
 * constructor runs a Graham scan: it picks a pivot, sorts the rest by angle around it and keeps
 * only left turns on a stack. OverlapPolygon walks the edges of both hulls together, collecting
 * crossings and inner vertices, and OverlapArea reduces that polygon to its area.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Base.Spatial
{
    [Serializable]
    public class ConvexHull : Polygon, IEquatable<ConvexHull>
    {
        #region Fields

        /// <summary>
        /// These are 180 and 90 degrees in millionths. HullPoint adds them so that DistX and DistY
        /// stay non-negative for longitudes within ±180 and latitudes within ±90.
        /// </summary>
        private static readonly int MaxLong = 180*(int) SpatialConstants.MillionthsToDecimalDegreesFactor;
        private static readonly int MaxLat = 90*(int) SpatialConstants.MillionthsToDecimalDegreesFactor;

        #endregion

        public ConvexHull()
        {
        }

        public ConvexHull(ConvexHull convexHull) : base(convexHull._points)
        {
        }

        public ConvexHull(IEnumerable<Coordinate> points)
        {
            // With two or fewer points no turn can be tested, so the points are stored as given.
            if (points.Count() <= 2)
            {
                _points.AddPoints(points);
                return;
            }

            double minDistY = double.MaxValue;
            double minDistX = double.MaxValue;
            var lowRightPoint = new HullPoint();

            var distPoints = points.Select(p => new HullPoint(p)).ToList();

            // The pivot is the point with the smallest DistY, with ties going to the smallest
            // DistX. Such an extreme point must lie on the hull.
            foreach (var point in distPoints)
            {
                // find the lowest right; we need a point guaranteed on the hull
                if (point.DistY < minDistY || (point.DistY == minDistY && point.DistX < minDistX))
                {
                    minDistY = point.DistY;
                    minDistX = point.DistX;
                    lowRightPoint = point;
                }
            }

            // The pivot is removed by reference, so other points with the same coordinates stay in
            // the list and sort to the front.
            distPoints.Remove(lowRightPoint);
            // sort point by angle
            distPoints.Sort((p1, p2) =>
            {
                // Orders points by angle around the pivot. A positive area means p2 lies
                // counterclockwise of p1, so p1 comes first; for example, with pivot (0,0), p1
                // (1,0) and p2 (0,1) the area is 1 and p1 sorts first.
                double area = ComputeTriangleArea(lowRightPoint, p1, p2);
                if (area > 0)
                {
                    return -1;
                }

                if (area < 0)
                {
                    return 1;
                }

                // Points on the same ray from the pivot fall back to squared distance, nearer
                // first. Copies of the pivot have distance zero.
                double d1 = (p1.DistX - lowRightPoint.DistX)*(p1.DistX - lowRightPoint.DistX) +
                            (p1.DistY - lowRightPoint.DistY)*(p1.DistY - lowRightPoint.DistY);
                double d2 = (p2.DistX - lowRightPoint.DistX)*(p2.DistX - lowRightPoint.DistX) +
                            (p2.DistY - lowRightPoint.DistY)*(p2.DistY - lowRightPoint.DistY);
                if (d1 < d2)
                {
                    return -1;
                }

                return d1 > d2 ? 1 : 0;
            });

            distPoints.Insert(0, lowRightPoint);

            var stack = new Stack<HullPoint>();
            // The last sorted point sits at the bottom, under the pivot, as a closing sentinel, so
            // the first turn test has a point behind the pivot.
            stack.Push(distPoints.Last());
            stack.Push(distPoints.First());

            int index = 1;

            // Copies of the pivot would give zero-area turns, so the scan starts after them.
            while (index < distPoints.Count && lowRightPoint.Point.Longitude == distPoints[index].Point.Longitude && lowRightPoint.Point.Latitude == distPoints[index].Point.Latitude)
            {
                index++;
            }

            while (index < distPoints.Count && stack.Count >= 2)
            {
                var top = stack.Pop();
                var subTop = stack.Peek();
                var next = distPoints[index];

                // The top entry is popped and pushed back only on a strict left turn. Otherwise it
                // is dropped, and the same next point is tested against the new top, so collinear
                // points are dropped as well.
                if (ComputeTriangleArea(subTop, top, next) > 0)
                {
                    stack.Push(top);
                    stack.Push(next);
                    index++;
                }
            }

            // When the scan ends after pushing the last sorted point, that top entry duplicates
            // the sentinel at the bottom, so it is removed.
            stack.Pop();

            // A stack enumerates from the top, so Reverse yields the points in the order they were
            // accepted.
            _points.AddPoints(stack.Select(hp => hp.Point).Reverse());
        }

        /// <summary>
        /// The polygon representation of the convex hull boundary.
        /// </summary>
        /// <remarks>
        /// Unlike the name <c>Points</c> suggests, this is a path that can be viewed as its own shape.
        /// It is not an unordered collection of points that consitute a shape, like many other classes that explore "points".
        /// The sequence of points will always form the shape of a "Convex Hull".
        /// </remarks>
        public PointPath Points { get { return _points; } }

        /// <summary>
        /// Returns the overlapping area of hullA and hullB.
        /// </summary>
        public static double OverlapArea(ConvexHull hullA, ConvexHull hullB)
        {
            var polygon = OverlapPolygon(hullA, hullB);
            return polygon == null ? 0 : polygon.Area();
        }

        /// <summary>
        /// Returns the overlapping polygon of hullA and hullB.
        /// </summary>
        public static Polygon OverlapPolygon(ConvexHull hullA, ConvexHull hullB)
        {
            var a = hullA.Select(p => new HullPoint(p)).ToList();
            var b = hullB.Select(p => new HullPoint(p)).ToList();

            // A hull with fewer than three vertices encloses no area, so no overlap is returned.
            if (a.Count < 3 || b.Count < 3)
            {
                return null;
            }

            int maxLatA = a.Max(p => p.Point.Latitude);
            int minLatA = a.Min(p => p.Point.Latitude);
            int maxLonA = a.Max(p => p.Point.Longitude);
            int minLonA = a.Min(p => p.Point.Longitude);

            int maxLatB = b.Max(p => p.Point.Latitude);
            int minLatB = b.Min(p => p.Point.Latitude);
            int maxLonB = b.Max(p => p.Point.Longitude);
            int minLonB = b.Min(p => p.Point.Longitude);

            // right and left bound the shared latitude range, and bottom and top bound the shared
            // longitude range. If either range is empty the bounding boxes are apart, so there is
            // no overlap.
            int right = Math.Min(maxLatA, maxLatB);
            int left = Math.Max(minLatA, minLatB);
            int bottom = Math.Min(maxLonA, maxLonB);
            int top = Math.Max(minLonA, minLonB);

            if (right < left || bottom < top)
            {
                return null;
            }

            var res = new List<HullPoint>();

            int aIndex = 0;
            int bIndex = 0;

            int aCount = 0;
            int bCount = 0;

            int aNext;
            int bNext;

            bool countersReset = false;

            var fromA = new HullPoint();
            var fromB = new HullPoint();
            var toA = new HullPoint();

            var pointContainment = PointContainment.Unknown;

            int aSize = a.Count;
            int bSize = b.Count;

            do
            {
                // aNext is the previous vertex, wrapping around. With four vertices and aIndex 0
                // it is 3, so each hull's current edge runs from its previous vertex to its
                // current one.
                aNext = (aIndex + aSize - 1) % aSize;
                bNext = (bIndex + bSize - 1) % bSize;

                fromA.DistX = a[aIndex].DistX - a[aNext].DistX;
                fromA.DistY = a[aIndex].DistY - a[aNext].DistY;

                fromB.DistX = b[bIndex].DistX - b[bNext].DistX;
                fromB.DistY = b[bIndex].DistY - b[bNext].DistY;

                // toA stays at zero, so this is the cross product of the two edge vectors; its
                // sign says which edge turns toward the other.
                double cross = ComputeTriangleArea(toA, fromA, fromB);

                // aInside is true when B's current vertex lies strictly left of A's current edge,
                // and bInside when A's current vertex lies strictly left of B's edge.
                bool aInside = LeftCheck(a[aNext], a[aIndex], b[bIndex]);
                bool bInside = LeftCheck(b[bNext], b[bIndex], a[aIndex]);

                HullPoint intersection = Intersection(a[aNext], a[aIndex], b[bNext], b[bIndex]);
                if (intersection != null)
                {
                    // On the first crossing the lap counters restart, so the two-lap limit is
                    // counted from where the walk first meets the other boundary.
                    if (pointContainment == PointContainment.Unknown && !countersReset)
                    {
                        aCount = 0;
                        bCount = 0;
                        countersReset = true;
                    }
                    res.Add(new HullPoint(intersection.DistX, intersection.DistY));

                    if (bInside)
                    {
                        pointContainment = PointContainment.InHullA;
                    }
                    else if (aInside)
                    {
                        pointContainment = PointContainment.InHullB;
                    }
                }

                // For parallel edges with neither vertex on the left, B advances when
                // pointContainment is InHullA and A advances otherwise, so the walk keeps moving.
                if (cross == 0 && !aInside && !bInside)
                {
                    if (pointContainment == PointContainment.InHullA)
                    {
                        bIndex = (bIndex + 1) % bSize;
                        bCount++;
                    }
                    else
                    {
                        aIndex = (aIndex + 1) % aSize;
                        aCount++;
                    }
                }
                else if (cross >= 0)
                {
                    // Each step advances one hull and records that hull's vertex only when
                    // pointContainment names it as the inner side.
                    if (aInside)
                    {
                        if (pointContainment == PointContainment.InHullA)
                        {
                            res.Add(a[aIndex]);
                        }
                        aIndex = (aIndex + 1) % aSize;
                        aCount++;
                    }
                    else
                    {
                        if (pointContainment == PointContainment.InHullB)
                        {
                            res.Add(b[bIndex]);
                        }
                        bIndex = (bIndex + 1) % bSize;
                        bCount++;
                    }
                }
                else
                {
                    if (bInside)
                    {
                        if (pointContainment == PointContainment.InHullB)
                        {
                            res.Add(b[bIndex]);
                        }
                        bIndex = (bIndex + 1) % bSize;
                        bCount++;
                    }
                    else
                    {
                        if (pointContainment == PointContainment.InHullA)
                        {
                            res.Add(a[aIndex]);
                        }
                        aIndex = (aIndex + 1) % aSize;
                        aCount++;
                    }
                }

                if (aCount >= aSize && bCount >= bSize)
                {
                    break;
                }

            } while (aCount < 2 * aSize && bCount < 2 * bSize);  // loop at most twice on each hull

            // If no crossing set a containment, the code tests whether the first vertex of one
            // hull lies in the other. If it does, that whole hull becomes the overlap.
            if (pointContainment == PointContainment.Unknown)
            {
                if (IntersectionTool.Contains(a.First().Point, new Polygon(b.Select(p => p.Point))))
                {
                    res = a;
                }
                else if (IntersectionTool.Contains(b.First().Point, new Polygon(a.Select(p => p.Point))))
                {
                    res = b;
                }
            }

            return res.Count > 2 ? new Polygon(res.Select(p => p.Point)) : null;
        }

        public Coordinate Centroid()
        {
            if (Points == null || !Points.Any())
            {
                return Coordinate.Invalid;
            }

            // This is the plain mean of the vertices, not the area centroid. For example, vertices
            // at longitude/latitude (0,0), (3,0) and (0,3) give (1,1).
            double latitudeSum = 0;
            double longitudeSum = 0;

            foreach (var coord in Points)
            {
                latitudeSum += coord.LatitudeAsDouble;
                longitudeSum += coord.LongitudeAsDouble;
            }

            double latitude = latitudeSum/Points.Count();
            return new Coordinate(longitudeSum/Points.Count(), latitude);
        }

        private static double ComputeTriangleArea(HullPoint pivot, HullPoint p1, HullPoint p2)
        {
            // Returns twice the signed area of the triangle, that is, the cross product of (p1 −
            // pivot) and (p2 − pivot). It is positive for a counterclockwise turn in DistX/DistY
            // axes, negative for a clockwise turn and zero when the points are collinear.
            return pivot.DistX*p1.DistY - pivot.DistY*p1.DistX + pivot.DistY*p2.DistX - pivot.DistX*p2.DistY +
                   p1.DistX*p2.DistY - p2.DistX*p1.DistY;
        }

        private static bool LeftCheck(HullPoint a, HullPoint b, HullPoint c)
        {
            return ComputeTriangleArea(a, b, c) > 0;
        }

        private static HullPoint Intersection(HullPoint fromA, HullPoint toA, HullPoint fromB, HullPoint toB)
        {
            // denom is zero when the segments are parallel or collinear, and then no single
            // crossing point exists.
            double denom = fromA.DistX*(toB.DistY - fromB.DistY) + toA.DistX*(fromB.DistY - toB.DistY) +
                           toB.DistX*(toA.DistY - fromA.DistY) + fromB.DistX*(fromA.DistY - toA.DistY);

            if (denom == 0)
            {
                return null;
            }

            // ta and tb are positions along A and B, and both must lie in 0..1 for a crossing
            // inside both segments. For A (0,0)-(2,0) and B (1,-1)-(1,1), denom is -4, ta and tb
            // are 0.5, and the crossing is (1,0).
            double ta = (fromA.DistX*(toB.DistY - fromB.DistY) + fromB.DistX*(fromA.DistY - toB.DistY) +
                         toB.DistX*(fromB.DistY - fromA.DistY))/denom;
            double tb = -(fromA.DistX*(fromB.DistY - toA.DistY) + toA.DistX*(fromA.DistY - fromB.DistY) +
                         fromB.DistX*(toA.DistY - fromA.DistY))/denom;

            return 0 <= ta && ta <= 1 && 0 <= tb && tb <= 1
                ? new HullPoint { DistX = fromA.DistX + ta*(toA.DistX - fromA.DistX), DistY = fromA.DistY + ta*(toA.DistY - fromA.DistY)}
                : null;
        }

        #region Object Methods
        public bool Equals(ConvexHull otherHull)
        {
            // Hulls are equal when their point paths are equal, and GetHashCode hashes the same
            // path.
            return this._points.Equals(otherHull._points);
        }

        public override bool Equals(object otherHull)
        {
            return otherHull is ConvexHull && Equals((ConvexHull) otherHull);
        }

        public override int GetHashCode()
        {
            return this._points.GetHashCode();
        }

        private class HullPoint
        {
            public HullPoint()
            {
            }

            public HullPoint(double distX, double distY)
            {
                DistX = distX;
                DistY = distY;
                // Reverses the Coordinate conversion below. Latitude is computed first because the
                // longitude scale depends on it, and the int casts truncate toward zero.
                Point.Latitude = (int) (DistY*100/SpatialConstants.ConLAT) - MaxLat;
                Point.Longitude = MaxLong - (int) (DistX*100/SpatialUtilities.GetAdjConLng(Point.LatitudeAsDouble));
            }

            public HullPoint(Coordinate point)
            {
                Point = point;
                // DistX grows as longitude decreases and is scaled by a latitude-dependent factor,
                // while DistY grows with latitude. The division by 100 here matches the
                // multiplication by 100 in the inverse constructor.
                DistX = ((MaxLong - point.Longitude)/100d)*SpatialUtilities.GetAdjConLng(point.LatitudeAsDouble);
                DistY = ((MaxLat + point.Latitude)/100d)*SpatialConstants.ConLAT;
            }

            public Coordinate Point;
            public double DistX, DistY;
        }

        /// <summary>
        /// Records which hull's vertices currently bound the overlap. It stays Unknown until a
        /// crossing is found with a vertex on the left side of the other hull's edge.
        /// </summary>
        private enum PointContainment
        {
            Unknown,
            InHullA,
            InHullB
        }
        #endregion
    }
}
