// Stand-in for ThinkGeo Map Suite (ThinkGeo.MapSuite.Core): the spatial operations behind the shapes' Contains,
// Intersects, Union and GetDistanceTo, and the units they measure in. Written from the client's calls.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ThinkGeo.MapSuite.Core
{
    /// <summary>The unit of a map's world coordinates.</summary>
    public enum GeographyUnit
    {
        /// <summary>
        /// This is the only unit in this stub, so coordinates are taken as metres, whereas
        /// ThinkGeo's GeographyUnit also has DecimalDegree, Feet and Unknown.
        /// </summary>
        Meter
    }

    /// <summary>
    /// Only two units exist here, whereas ThinkGeo's DistanceUnit also has Feet, Kilometer,
    /// NauticalMile and others.
    /// </summary>
    public enum DistanceUnit
    {
        Meter,
        Mile
    }

    internal static class Geometry
    {
        private const double _epsilon = 1e-7;
        private const double _metersPerMile = 1609.344;

        internal static RectangleShape BoundingBoxOf(IEnumerable<Vertex> vertices)
        {
            var list = vertices.ToList();
            if (list.Count == 0)
            {
                return new RectangleShape();
            }
            return new RectangleShape(list.Min(v => v.X), list.Max(v => v.Y), list.Max(v => v.X), list.Min(v => v.Y));
        }

        internal static IEnumerable<PolygonShape> ToPolygons(AreaBaseShape shape)
        {
            if (shape is PolygonShape polygon)
            {
                return new[] { polygon };
            }
            if (shape is RectangleShape rectangle)
            {
                return new[] { rectangle.ToPolygon() };
            }
            if (shape is RingShape ring)
            {
                return new[] { new PolygonShape(ring) };
            }
            if (shape is EllipseShape ellipse)
            {
                return new[] { ellipse.ToPolygon() };
            }
            if (shape is MultipolygonShape multipolygon)
            {
                return multipolygon.Polygons;
            }
            throw new NotSupportedException(shape.GetType().Name);
        }

        internal static bool Contains(BaseShape container, BaseShape target)
        {
            if (container is RectangleShape outer && target is RectangleShape inner)
            {
                return inner.MinX >= outer.MinX && inner.MaxX <= outer.MaxX && inner.MinY >= outer.MinY && inner.MaxY <= outer.MaxY;
            }
            if (!target.AllVertices().All(v => ContainsPoint(container, v)))
            {
                return false;
            }
            if (target is PointShape)
            {
                return true;
            }
            if (!(container is AreaBaseShape area))
            {
                // A line or point holds a line only where every piece of it lies on them.
                return Segments(target).All(s => ContainsPoint(container, Middle(s.Item1, s.Item2)));
            }
            var covers = ToPolygons(area).ToList();
            if (target is LineShape line)
            {
                return SplitAt(Segments(line), covers.SelectMany(PolygonSegments)).All(s => covers.Any(p => ContainsPoint(p, Middle(s.Item1, s.Item2))));
            }
            return Covers(covers, ToPolygons((AreaBaseShape)target).ToList());
        }

        internal static bool Intersects(BaseShape shape, BaseShape target)
        {
            var box = shape.GetBoundingBox();
            var targetBox = target.GetBoundingBox();
            if (targetBox.MinX > box.MaxX || targetBox.MaxX < box.MinX || targetBox.MinY > box.MaxY || targetBox.MaxY < box.MinY)
            {
                return false;
            }
            if (shape is RectangleShape && target is RectangleShape)
            {
                return true;
            }
            return target.AllVertices().Any(v => ContainsPoint(shape, v))
                || shape.AllVertices().Any(v => ContainsPoint(target, v))
                || Segments(shape).Any(a => Segments(target).Any(b => SegmentIntersection(a.Item1, a.Item2, b.Item1, b.Item2).Any()));
        }

        /// <summary>
        /// The shapeUnit argument is ignored and the distance is measured on the plane in
        /// coordinate units, whereas ThinkGeo converts from the shape's unit, such as decimal
        /// degrees; here a gap of 3218.688 gives 2 in miles.
        /// </summary>
        internal static double Distance(BaseShape shape, BaseShape target, GeographyUnit shapeUnit, DistanceUnit distanceUnit)
        {
            var meters = Intersects(shape, target) ? 0 : ClosestDistance(shape, target);
            return distanceUnit == DistanceUnit.Mile ? meters / _metersPerMile : meters;
        }

        private static double ClosestDistance(BaseShape shape, BaseShape target)
        {
            var distances = shape.AllVertices().SelectMany(v => target.AllVertices().Select(w => Length(v, w)))
                .Concat(shape.AllVertices().SelectMany(v => Segments(target).Select(s => PointToSegment(v, s.Item1, s.Item2))))
                .Concat(target.AllVertices().SelectMany(v => Segments(shape).Select(s => PointToSegment(v, s.Item1, s.Item2))));
            return distances.DefaultIfEmpty(0).Min();
        }

        // True when the target polygons lie inside the union of the covering polygons. The plane is cut into vertical
        // slabs at every vertex and crossing; inside a slab no edges cross, so each cell between two edges is wholly in
        // or out of every polygon, and one sample point per cell decides it.
        private static bool Covers(List<PolygonShape> covers, List<PolygonShape> targets)
        {
            var targetBox = BoundingBoxOf(targets.SelectMany(t => t.OuterRing.Vertices));
            covers = covers.Where(c => Intersects(c.GetBoundingBox(), targetBox)).ToList();
            if (covers.Count == 0)
            {
                return false;
            }
            var edges = targets.Concat(covers).SelectMany(PolygonSegments).Where(e => !Same(e.Item1, e.Item2)).ToList();
            var xs = new List<double>();
            foreach (var edge in edges)
            {
                xs.Add(edge.Item1.X);
                xs.Add(edge.Item2.X);
            }
            for (var i = 0; i < edges.Count; i++)
            {
                for (var j = i + 1; j < edges.Count; j++)
                {
                    xs.AddRange(SegmentIntersection(edges[i].Item1, edges[i].Item2, edges[j].Item1, edges[j].Item2).Select(v => v.X));
                }
            }
            var slabs = xs.Where(x => x >= targetBox.MinX - _epsilon && x <= targetBox.MaxX + _epsilon).OrderBy(x => x).Distinct().ToList();
            for (var i = 0; i + 1 < slabs.Count; i++)
            {
                if (slabs[i + 1] - slabs[i] < _epsilon)
                {
                    continue;
                }
                var x = (slabs[i] + slabs[i + 1]) / 2;
                var ys = edges.Where(e => Math.Min(e.Item1.X, e.Item2.X) < x && Math.Max(e.Item1.X, e.Item2.X) > x)
                    .Select(e => e.Item1.Y + (x - e.Item1.X) * (e.Item2.Y - e.Item1.Y) / (e.Item2.X - e.Item1.X))
                    .OrderBy(y => y).ToList();
                for (var j = 0; j + 1 < ys.Count; j++)
                {
                    if (ys[j + 1] - ys[j] < _epsilon)
                    {
                        continue;
                    }
                    var sample = new Vertex(x, (ys[j] + ys[j + 1]) / 2);
                    if (targets.Any(t => ContainsPoint(t, sample)) && !covers.Any(c => ContainsPoint(c, sample)))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private static bool Intersects(RectangleShape box, RectangleShape other)
        {
            return !(other.MinX > box.MaxX || other.MaxX < box.MinX || other.MinY > box.MaxY || other.MaxY < box.MinY);
        }

        // Boundary points count as contained.
        private static bool ContainsPoint(BaseShape shape, Vertex point)
        {
            if (shape is PointShape p)
            {
                return Same(new Vertex(p.X, p.Y), point);
            }
            if (shape is LineShape)
            {
                return Segments(shape).Any(s => PointToSegment(point, s.Item1, s.Item2) < _epsilon);
            }
            if (shape is RectangleShape r)
            {
                return point.X >= r.MinX && point.X <= r.MaxX && point.Y >= r.MinY && point.Y <= r.MaxY;
            }
            return ToPolygons((AreaBaseShape)shape).Any(polygon => ContainsPoint(polygon, point));
        }

        private static bool ContainsPoint(PolygonShape polygon, Vertex point)
        {
            if (PolygonSegments(polygon).Any(s => PointToSegment(point, s.Item1, s.Item2) < _epsilon))
            {
                return true;
            }
            return InRing(polygon.OuterRing.Vertices, point) && !polygon.InnerRings.Any(r => InRing(r.Vertices, point));
        }

        private static bool InRing(IList<Vertex> ring, Vertex point)
        {
            var inside = false;
            for (int i = 0, j = ring.Count - 1; i < ring.Count; j = i++)
            {
                if ((ring[i].Y > point.Y) != (ring[j].Y > point.Y)
                    && point.X < (ring[j].X - ring[i].X) * (point.Y - ring[i].Y) / (ring[j].Y - ring[i].Y) + ring[i].X)
                {
                    inside = !inside;
                }
            }
            return inside;
        }

        private static IEnumerable<Tuple<Vertex, Vertex>> Segments(BaseShape shape)
        {
            if (shape is LineShape line)
            {
                return Pairs(line.Vertices, false);
            }
            if (shape is AreaBaseShape area)
            {
                return ToPolygons(area).SelectMany(PolygonSegments);
            }
            return Enumerable.Empty<Tuple<Vertex, Vertex>>();
        }

        private static IEnumerable<Tuple<Vertex, Vertex>> PolygonSegments(PolygonShape polygon)
        {
            return new[] { polygon.OuterRing }.Concat(polygon.InnerRings).SelectMany(r => Pairs(r.Vertices, true));
        }

        private static IEnumerable<Tuple<Vertex, Vertex>> Pairs(IList<Vertex> vertices, bool closed)
        {
            for (var i = 0; i + 1 < vertices.Count; i++)
            {
                yield return Tuple.Create(vertices[i], vertices[i + 1]);
            }
            if (closed && vertices.Count > 2 && !Same(vertices[0], vertices[vertices.Count - 1]))
            {
                yield return Tuple.Create(vertices[vertices.Count - 1], vertices[0]);
            }
        }

        // Cuts each segment where it meets any of the cutting segments.
        private static IEnumerable<Tuple<Vertex, Vertex>> SplitAt(IEnumerable<Tuple<Vertex, Vertex>> segments, IEnumerable<Tuple<Vertex, Vertex>> cuts)
        {
            var cutList = cuts.ToList();
            foreach (var segment in segments)
            {
                var from = segment.Item1;
                var to = segment.Item2;
                var points = cutList.SelectMany(c => SegmentIntersection(from, to, c.Item1, c.Item2))
                    .Concat(new[] { from, to })
                    .OrderBy(v => Length(from, v))
                    .ToList();
                for (var i = 0; i + 1 < points.Count; i++)
                {
                    if (!Same(points[i], points[i + 1]))
                    {
                        yield return Tuple.Create(points[i], points[i + 1]);
                    }
                }
            }
        }

        // The points where two segments meet: none, one, or the two ends of their overlap.
        private static IEnumerable<Vertex> SegmentIntersection(Vertex a, Vertex b, Vertex c, Vertex d)
        {
            var r = new Vertex(b.X - a.X, b.Y - a.Y);
            var s = new Vertex(d.X - c.X, d.Y - c.Y);
            var denominator = Cross(r, s);
            var ac = new Vertex(c.X - a.X, c.Y - a.Y);
            if (Math.Abs(denominator) < _epsilon * Math.Max(1, Length(a, b) * Length(c, d)))
            {
                if (Math.Abs(Cross(ac, r)) > _epsilon * Math.Max(1, Length(a, b)))
                {
                    return Enumerable.Empty<Vertex>();
                }
                return new[] { a, b, c, d }.Where(v => OnSegment(v, a, b) && OnSegment(v, c, d)).Distinct().ToList();
            }
            var t = Cross(ac, s) / denominator;
            var u = Cross(ac, r) / denominator;
            if (t < -_epsilon || t > 1 + _epsilon || u < -_epsilon || u > 1 + _epsilon)
            {
                return Enumerable.Empty<Vertex>();
            }
            return new[] { new Vertex(a.X + t * r.X, a.Y + t * r.Y) };
        }

        private static bool OnSegment(Vertex point, Vertex from, Vertex to)
        {
            return PointToSegment(point, from, to) < _epsilon;
        }

        private static double PointToSegment(Vertex point, Vertex from, Vertex to)
        {
            var dx = to.X - from.X;
            var dy = to.Y - from.Y;
            var lengthSquared = dx * dx + dy * dy;
            var t = lengthSquared == 0 ? 0 : Math.Max(0, Math.Min(1, ((point.X - from.X) * dx + (point.Y - from.Y) * dy) / lengthSquared));
            return Length(point, new Vertex(from.X + t * dx, from.Y + t * dy));
        }

        private static double Cross(Vertex a, Vertex b)
        {
            return a.X * b.Y - a.Y * b.X;
        }

        private static double Length(Vertex a, Vertex b)
        {
            return Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y));
        }

        private static Vertex Middle(Vertex a, Vertex b)
        {
            return new Vertex((a.X + b.X) / 2, (a.Y + b.Y) / 2);
        }

        private static bool Same(Vertex a, Vertex b)
        {
            return Math.Abs(a.X - b.X) < _epsilon && Math.Abs(a.Y - b.Y) < _epsilon;
        }
    }
}
