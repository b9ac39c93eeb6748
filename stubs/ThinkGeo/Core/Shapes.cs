// Stand-in for ThinkGeo Map Suite (ThinkGeo.MapSuite.Core): the shapes, vertices and features the client computes with.
// Written from the client's calls. Bounding boxes, centres, containment, intersection and unions are computed for real.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace ThinkGeo.MapSuite.Core
{
    /// <summary>A point of a shape in world units.</summary>
    [Serializable]
    public struct Vertex
    {
        public Vertex(double x, double y)
        {
            X = x;
            Y = y;
        }

        public Vertex(PointShape point)
            : this(point.X, point.Y)
        {
        }

        public double X { get; set; }

        public double Y { get; set; }
    }

    public enum ShapeValidationMode
    {
        SimpleAndFast
    }

    public class ShapeValidationResult
    {
        internal ShapeValidationResult(bool isValid)
        {
            IsValid = isValid;
        }

        public bool IsValid { get; private set; }
    }

    /// <summary>Base of all shapes.</summary>
    [Serializable]
    public abstract class BaseShape
    {
        public abstract RectangleShape GetBoundingBox();

        /// <summary>The centre of the shape's bounding box.</summary>
        public virtual PointShape GetCenterPoint()
        {
            return GetBoundingBox().GetCenterPoint();
        }

        public abstract BaseShape CloneDeep();

        public virtual ShapeValidationResult Validate(ShapeValidationMode validationMode)
        {
            return new ShapeValidationResult(true);
        }

        /// <summary>True when every point of the target shape lies in this shape.</summary>
        public bool Contains(BaseShape targetShape)
        {
            return Geometry.Contains(this, targetShape);
        }

        /// <summary>True when this shape and the target shape share at least one point.</summary>
        public bool Intersects(BaseShape targetShape)
        {
            return Geometry.Intersects(this, targetShape);
        }

        /// <summary>The distance between the closest points of the two shapes, in the given unit.</summary>
        public double GetDistanceTo(BaseShape targetShape, GeographyUnit shapeUnit, DistanceUnit distanceUnit)
        {
            return Geometry.Distance(this, targetShape, shapeUnit, distanceUnit);
        }

        internal abstract IEnumerable<Vertex> AllVertices();
    }

    /// <summary>Base of the shapes that cover an area.</summary>
    [Serializable]
    public abstract class AreaBaseShape : BaseShape
    {
        /// <summary>The union of this area and another; the parts are kept side by side.</summary>
        public MultipolygonShape Union(AreaBaseShape targetShape)
        {
            // Map Suite merges overlapping areas into one outline, but this stub only collects
            // whole polygons: each valid polygon is added unless a part already present contains
            // it, and it removes the parts it contains, so two partly overlapping squares stay as
            // two overlapping parts.
            var result = new MultipolygonShape();
            foreach (var polygon in Geometry.ToPolygons(this).Concat(Geometry.ToPolygons(targetShape)))
            {
                result.AddToUnion(polygon);
            }
            return result;
        }

        internal override IEnumerable<Vertex> AllVertices()
        {
            return Geometry.ToPolygons(this).SelectMany(p => p.OuterRing.Vertices.Concat(p.InnerRings.SelectMany(r => r.Vertices)));
        }
    }

    [Serializable]
    public class PointShape : BaseShape
    {
        public PointShape(double x, double y)
        {
            X = x;
            Y = y;
        }

        public PointShape(Vertex vertex)
            : this(vertex.X, vertex.Y)
        {
        }

        public double X { get; set; }

        public double Y { get; set; }

        public override RectangleShape GetBoundingBox()
        {
            return new RectangleShape(X, Y, X, Y);
        }

        public override PointShape GetCenterPoint()
        {
            return new PointShape(X, Y);
        }

        public override BaseShape CloneDeep()
        {
            return new PointShape(X, Y);
        }

        internal override IEnumerable<Vertex> AllVertices()
        {
            yield return new Vertex(X, Y);
        }
    }

    [Serializable]
    public class LineShape : BaseShape
    {
        public LineShape(IEnumerable<Vertex> points)
        {
            Vertices = new Collection<Vertex>(points.ToList());
        }

        public Collection<Vertex> Vertices { get; private set; }

        public override RectangleShape GetBoundingBox()
        {
            return Geometry.BoundingBoxOf(Vertices);
        }

        public override BaseShape CloneDeep()
        {
            return new LineShape(Vertices);
        }

        public override ShapeValidationResult Validate(ShapeValidationMode validationMode)
        {
            return new ShapeValidationResult(Vertices.Count >= 2);
        }

        internal override IEnumerable<Vertex> AllVertices()
        {
            return Vertices;
        }
    }

    /// <summary>A closed ring of vertices.</summary>
    [Serializable]
    public class RingShape : AreaBaseShape
    {
        public RingShape(IEnumerable<Vertex> points)
        {
            Vertices = new Collection<Vertex>(points.ToList());
        }

        public Collection<Vertex> Vertices { get; private set; }

        public override RectangleShape GetBoundingBox()
        {
            return Geometry.BoundingBoxOf(Vertices);
        }

        public override BaseShape CloneDeep()
        {
            return new RingShape(Vertices);
        }

        public override ShapeValidationResult Validate(ShapeValidationMode validationMode)
        {
            return new ShapeValidationResult(Vertices.Distinct().Count() >= 3);
        }

        /// <summary>Turns the ring about a pivot by the given angle in degrees (clockwise on the map).</summary>
        public void Rotate(PointShape pivotPoint, float degreeAngle)
        {
            var radians = -degreeAngle * Math.PI / 180.0;
            var cos = Math.Cos(radians);
            var sin = Math.Sin(radians);
            for (var i = 0; i < Vertices.Count; i++)
            {
                var dx = Vertices[i].X - pivotPoint.X;
                var dy = Vertices[i].Y - pivotPoint.Y;
                Vertices[i] = new Vertex(pivotPoint.X + dx * cos - dy * sin, pivotPoint.Y + dx * sin + dy * cos);
            }
        }
    }

    [Serializable]
    public class PolygonShape : AreaBaseShape
    {
        public PolygonShape(RingShape outerRing)
            : this(outerRing, Enumerable.Empty<RingShape>())
        {
        }

        public PolygonShape(RingShape outerRing, IEnumerable<RingShape> innerRings)
        {
            OuterRing = outerRing;
            InnerRings = new Collection<RingShape>(innerRings.ToList());
        }

        public RingShape OuterRing { get; set; }

        internal Collection<RingShape> InnerRings { get; private set; }

        public override RectangleShape GetBoundingBox()
        {
            return OuterRing.GetBoundingBox();
        }

        public override BaseShape CloneDeep()
        {
            return new PolygonShape((RingShape)OuterRing.CloneDeep(), InnerRings.Select(r => (RingShape)r.CloneDeep()));
        }

        public override ShapeValidationResult Validate(ShapeValidationMode validationMode)
        {
            return OuterRing.Validate(validationMode);
        }
    }

    /// <summary>An axis-aligned rectangle; the extent type of the map.</summary>
    [Serializable]
    public class RectangleShape : AreaBaseShape
    {
        public RectangleShape()
        {
        }

        public RectangleShape(PointShape upperLeftPoint, PointShape lowerRightPoint)
            : this(upperLeftPoint.X, upperLeftPoint.Y, lowerRightPoint.X, lowerRightPoint.Y)
        {
        }

        internal RectangleShape(double minX, double maxY, double maxX, double minY)
        {
            MinX = Math.Min(minX, maxX);
            MaxX = Math.Max(minX, maxX);
            MinY = Math.Min(minY, maxY);
            MaxY = Math.Max(minY, maxY);
        }

        internal double MinX { get; private set; }

        internal double MaxX { get; private set; }

        internal double MinY { get; private set; }

        internal double MaxY { get; private set; }

        public PointShape UpperLeftPoint
        {
            get { return new PointShape(MinX, MaxY); }
        }

        public PointShape LowerRightPoint
        {
            get { return new PointShape(MaxX, MinY); }
        }

        public double Width
        {
            get { return MaxX - MinX; }
        }

        public double Height
        {
            get { return MaxY - MinY; }
        }

        public override RectangleShape GetBoundingBox()
        {
            return new RectangleShape(MinX, MaxY, MaxX, MinY);
        }

        public override PointShape GetCenterPoint()
        {
            return new PointShape((MinX + MaxX) / 2, (MinY + MaxY) / 2);
        }

        public override BaseShape CloneDeep()
        {
            return new RectangleShape(MinX, MaxY, MaxX, MinY);
        }

        /// <summary>Grows the rectangle about its centre by the given percentage of its width and height.</summary>
        public void ScaleUp(double percentage)
        {
            Resize(1 + percentage / 100);
        }

        /// <summary>Shrinks the rectangle about its centre; the inverse of <see cref="ScaleUp"/> with the same percentage.</summary>
        public void ScaleDown(double percentage)
        {
            Resize(100 / (100 + percentage));
        }

        /// <summary>Grows the rectangle to cover the target shape too.</summary>
        public void ExpandToInclude(BaseShape targetShape)
        {
            var box = targetShape.GetBoundingBox();
            MinX = Math.Min(MinX, box.MinX);
            MaxX = Math.Max(MaxX, box.MaxX);
            MinY = Math.Min(MinY, box.MinY);
            MaxY = Math.Max(MaxY, box.MaxY);
        }

        public PolygonShape ToPolygon()
        {
            return new PolygonShape(new RingShape(new[]
            {
                new Vertex(MinX, MaxY),
                new Vertex(MaxX, MaxY),
                new Vertex(MaxX, MinY),
                new Vertex(MinX, MinY),
                new Vertex(MinX, MaxY)
            }));
        }

        private void Resize(double factor)
        {
            var center = GetCenterPoint();
            var halfWidth = Width * factor / 2;
            var halfHeight = Height * factor / 2;
            MinX = center.X - halfWidth;
            MaxX = center.X + halfWidth;
            MinY = center.Y - halfHeight;
            MaxY = center.Y + halfHeight;
        }
    }

    /// <summary>The extent a canvas draws.</summary>
    [Serializable]
    public class WorldExtent : RectangleShape
    {
        public WorldExtent(RectangleShape extent)
            : base(extent.UpperLeftPoint, extent.LowerRightPoint)
        {
        }
    }

    /// <summary>An axis-aligned ellipse given by its centre and its horizontal and vertical radii.</summary>
    [Serializable]
    public class EllipseShape : AreaBaseShape
    {
        private const int _vertexCount = 72;

        public EllipseShape(PointShape center, double width, double height)
        {
            Center = center;
            Width = width;
            Height = height;
        }

        internal PointShape Center { get; private set; }

        internal double Width { get; private set; }

        internal double Height { get; private set; }

        public override RectangleShape GetBoundingBox()
        {
            return new RectangleShape(Center.X - Width, Center.Y + Height, Center.X + Width, Center.Y - Height);
        }

        public override PointShape GetCenterPoint()
        {
            return new PointShape(Center.X, Center.Y);
        }

        public override BaseShape CloneDeep()
        {
            return new EllipseShape(new PointShape(Center.X, Center.Y), Width, Height);
        }

        /// <summary>The ellipse as a polygon of many vertices.</summary>
        internal PolygonShape ToPolygon()
        {
            var vertices = Enumerable.Range(0, _vertexCount + 1)
                .Select(i => 2 * Math.PI * (i % _vertexCount) / _vertexCount)
                .Select(a => new Vertex(Center.X + Width * Math.Cos(a), Center.Y + Height * Math.Sin(a)));
            return new PolygonShape(new RingShape(vertices));
        }
    }

    /// <summary>A set of polygons.</summary>
    [Serializable]
    public class MultipolygonShape : AreaBaseShape
    {
        public MultipolygonShape()
        {
            Polygons = new Collection<PolygonShape>();
        }

        internal MultipolygonShape(IEnumerable<PolygonShape> polygons)
        {
            Polygons = new Collection<PolygonShape>(polygons.ToList());
        }

        public Collection<PolygonShape> Polygons { get; private set; }

        public override RectangleShape GetBoundingBox()
        {
            return Geometry.BoundingBoxOf(Polygons.SelectMany(p => p.OuterRing.Vertices));
        }

        public override BaseShape CloneDeep()
        {
            return new MultipolygonShape(Polygons.Select(p => (PolygonShape)p.CloneDeep()));
        }

        public override ShapeValidationResult Validate(ShapeValidationMode validationMode)
        {
            return new ShapeValidationResult(Polygons.Count > 0 && Polygons.All(p => p.Validate(validationMode).IsValid));
        }

        // Adds a polygon to the parts of a union: a polygon already covered is dropped, and so are the parts it covers.
        internal void AddToUnion(PolygonShape polygon)
        {
            if (!polygon.Validate(ShapeValidationMode.SimpleAndFast).IsValid || Geometry.Contains(this, polygon))
            {
                return;
            }
            foreach (var covered in Polygons.Where(p => Geometry.Contains(polygon, p)).ToList())
            {
                Polygons.Remove(covered);
            }
            Polygons.Add(polygon);
        }
    }

    /// <summary>A shape with named column values.</summary>
    [Serializable]
    public class Feature
    {
        private BaseShape _shape;

        public Feature(BaseShape shape)
            : this(shape, new Dictionary<string, string>())
        {
        }

        public Feature(BaseShape shape, IDictionary<string, string> columnValues)
        {
            _shape = shape;
            ColumnValues = new Dictionary<string, string>(columnValues);
        }

        public Dictionary<string, string> ColumnValues { get; private set; }

        public object Tag { get; set; }

        public BaseShape GetShape()
        {
            return _shape == null ? null : _shape.CloneDeep();
        }

        internal RectangleShape GetBoundingBox()
        {
            return _shape == null ? null : _shape.GetBoundingBox();
        }
    }
}
