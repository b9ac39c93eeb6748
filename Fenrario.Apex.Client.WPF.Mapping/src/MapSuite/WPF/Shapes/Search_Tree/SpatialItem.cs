/*
 * Pairs a caller's object with its shape and a bounding envelope fixed at construction; the tree
 * indexes the envelope, while the Intersects overloads check candidates against the exact shape.
 */
using Fenrario.Base.Spatial;

namespace Fenrario.Apex.Client.WPF.Mapping.SearchTree
{
    internal class SpatialItem
    {
        public readonly ISpatial Shape;

        public readonly ViewportEnvelope Envelope;

        public readonly object Item;

        public SpatialItem(ISpatial shape, object item)
        {
            Shape = shape;
            Envelope = new ViewportEnvelope(shape.BoundingBox());
            Item = item;
        }

        public virtual bool Intersects(Viewport bounds)
        {
            return Shape.Intersects(bounds);
        }

        public virtual bool Intersects(Polygon area)
        {
            return Shape.Intersects(area);
        }
    }
}
