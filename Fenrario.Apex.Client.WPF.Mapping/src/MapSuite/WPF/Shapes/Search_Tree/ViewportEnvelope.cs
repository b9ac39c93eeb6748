/*
 * Adapts a Viewport to GeoAPI's IEnvelope so that shape bounding boxes and query viewports can be
 * stored in and matched against the STR tree. Only the four bound properties, IsNull and the
 * envelope-to-envelope Intersects return values; every other member throws
 * NotImplementedException, so an instance may only reach code that uses just those. The bounds are
 * read straight from the wrapped viewport, and intersection is left to Viewport.Intersects rather
 * than worked out from the coordinates here.
 */
using GeoAPI.Geometries;
using System;

using Fenrario.Base.Spatial;

namespace Fenrario.Apex.Client.WPF.Mapping.SearchTree
{
    /// <summary>
    /// As a struct, it is boxed each time it is passed as IEnvelope; the field is readonly and set
    /// only in the constructor, so every copy keeps the viewport it was built with.
    /// </summary>
    internal struct ViewportEnvelope : IEnvelope
    {
        private readonly Viewport _viewport;

        public ViewportEnvelope(Viewport viewport)
        {
            _viewport = viewport;
        }

        public double Area
        {
            // Area, Centre, Height and Width all throw, so a size must be taken from the bound
            // properties instead, e.g. width as MaxX minus MinX.
            get { throw new NotImplementedException(); }
        }

        public ICoordinate Centre
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// None of the containment tests is implemented; each overload throws.
        /// </summary>
        public bool Contains(IEnvelope other)
        {
            throw new NotImplementedException();
        }

        public bool Contains(ICoordinate p)
        {
            throw new NotImplementedException();
        }

        public bool Contains(double x, double y)
        {
            throw new NotImplementedException();
        }

        public double Distance(IEnvelope env)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The envelope cannot be grown, reset or moved: every ExpandBy, ExpandToInclude, Init,
        /// SetCentre, SetToNull, Translate and Zoom call throws.
        /// </summary>
        public void ExpandBy(double deltaX, double deltaY)
        {
            throw new NotImplementedException();
        }

        public void ExpandBy(double distance)
        {
            throw new NotImplementedException();
        }

        public void ExpandToInclude(IEnvelope other)
        {
            throw new NotImplementedException();
        }

        public void ExpandToInclude(double x, double y)
        {
            throw new NotImplementedException();
        }

        public void ExpandToInclude(ICoordinate p)
        {
            throw new NotImplementedException();
        }

        public double Height
        {
            get { throw new NotImplementedException(); }
        }

        public void Init(double x1, double x2, double y1, double y2)
        {
            throw new NotImplementedException();
        }

        public void Init(ICoordinate p1, ICoordinate p2)
        {
            throw new NotImplementedException();
        }

        public void Init(IEnvelope env)
        {
            throw new NotImplementedException();
        }

        public void Init(ICoordinate p)
        {
            throw new NotImplementedException();
        }

        public void Init()
        {
            throw new NotImplementedException();
        }

        public IEnvelope Intersection(IEnvelope env)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Precondition: other must be a ViewportEnvelope, because the cast unboxes it; another
        /// IEnvelope type throws InvalidCastException and null throws NullReferenceException. The
        /// answer is whatever Viewport.Intersects gives for the two viewports.
        /// </summary>
        public bool Intersects(IEnvelope other)
        {
            return _viewport.Intersects(((ViewportEnvelope)other)._viewport);
        }

        public bool Intersects(double x, double y)
        {
            throw new NotImplementedException();
        }

        public bool Intersects(ICoordinate p)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Always false, so the envelope is never treated as empty, whatever the viewport's size.
        /// </summary>
        public bool IsNull
        {
            get { return false; }
        }

        /// <summary>
        /// X bounds come from Left and Right, Y bounds from Bottom and Top; e.g. Left 0, Right 10,
        /// Bottom 2, Top 8 gives MinX 0, MaxX 10, MinY 2, MaxY 8.
        /// </summary>
        public double MaxX
        {
            get { return _viewport.Right; }
        }

        public double MaxY
        {
            get { return _viewport.Top; }
        }

        public double MinX
        {
            get { return _viewport.Left; }
        }

        public double MinY
        {
            get { return _viewport.Bottom; }
        }

        public bool Overlaps(double x, double y)
        {
            throw new NotImplementedException();
        }

        public bool Overlaps(ICoordinate p)
        {
            throw new NotImplementedException();
        }

        public bool Overlaps(IEnvelope other)
        {
            throw new NotImplementedException();
        }

        public void SetCentre(ICoordinate centre, double width, double height)
        {
            throw new NotImplementedException();
        }

        public void SetCentre(IPoint centre)
        {
            throw new NotImplementedException();
        }

        public void SetCentre(ICoordinate centre)
        {
            throw new NotImplementedException();
        }

        public void SetCentre(IPoint centre, double width, double height)
        {
            throw new NotImplementedException();
        }

        public void SetCentre(double width, double height)
        {
            throw new NotImplementedException();
        }

        public void SetToNull()
        {
            throw new NotImplementedException();
        }

        public void Translate(double transX, double transY)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Union, Intersection, Distance and Clone all throw, so no new envelope can be derived
        /// from this one.
        /// </summary>
        public IEnvelope Union(IEnvelope box)
        {
            throw new NotImplementedException();
        }

        public IEnvelope Union(ICoordinate coord)
        {
            throw new NotImplementedException();
        }

        public IEnvelope Union(IPoint point)
        {
            throw new NotImplementedException();
        }

        public double Width
        {
            get { throw new NotImplementedException(); }
        }

        public void Zoom(double perCent)
        {
            throw new NotImplementedException();
        }

        public object Clone()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Ordering and IEnvelope equality throw as well, so instances cannot be sorted or compared
        /// through the interface.
        /// </summary>
        public int CompareTo(object obj)
        {
            throw new NotImplementedException();
        }

        public int CompareTo(IEnvelope other)
        {
            throw new NotImplementedException();
        }

        public bool Equals(IEnvelope other)
        {
            throw new NotImplementedException();
        }
    }
}
