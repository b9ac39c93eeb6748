using System;

namespace Fenrario.Base.Spatial
{
    /// <summary>
    /// Struct that represents a segment between 2 points.
    /// </summary>
    public struct Segment : ISpatial
    {
        #region Private Fields

        /// <summary>
        /// _invalidSegment is a read-only segment that can be returned
        /// when someone attempts to find the closest Segment, but
        /// this Segment is the only Segment under consideration.
        /// </summary>
        private static Segment _invalidSegment = new Segment(Coordinate.Invalid, Coordinate.Invalid);

        /// <summary>
        /// _from is the beginning point of the Segment.
        /// </summary>
        private Coordinate _from;

        /// <summary>
        /// _to is the ending point of the Segment.
        /// </summary>
        private Coordinate _to;

        #endregion Private Fields

        #region Public methods

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="from">Beginning point.</param>
        /// <param name="to">Ending point.</param>
        public Segment(Coordinate from, Coordinate to)
        {
            _from   = from;
            _to     = to;
        }

        /// <summary>
        /// Closest finds the Coordinate on the Segment that is closest to
        /// the reference point
        /// </summary>
        /// <param name="refPoint">The Point to be tested for</param>
        /// <returns></returns>
        public Coordinate Closest(Coordinate refPoint)
        {
            // Closest projects refPoint onto the segment's line using raw longitude/latitude units
            // as if they were planar. This dot product compares the direction From→To with
            // From→refPoint. Zero or negative means the projection falls at or before From, so
            // From is closest. A zero-length segment also gives 0 here, so the division below
            // never sees a zero magnitude.
            Segment segment = new Segment(_from, refPoint);
            double dotProduct = DotProduct(segment);

            if (dotProduct <= 0)
            {
                return _from;
            }

            // The same test from the other end, with the direction reversed (To→From). Zero or
            // negative means the projection lies at or past To.
            Segment segment2 = new Segment(_to, refPoint);
            Segment segment3 = new Segment(_to, _from);
            double dotProduct2 = segment3.DotProduct(segment2);

            if (dotProduct2 <= 0)
            {
                return _to;
            }

            double deltaLongitude = DeltaLongitude();
            double deltaLatitude = DeltaLatitude();
            // Here the fraction along the segment is strictly between 0 and 1. Example: From
            // (0,0), To (10,0), refPoint (4,3) gives dot 40, magnitude squared 100, fraction 0.4
            // and result (4,0).
            double num = dotProduct / MagnitudeSquared();

            double longitude = _from.Longitude + (deltaLongitude * num);
            double latitude = _from.Latitude + (deltaLatitude * num);

            // Coordinates hold whole units, so the projected point is rounded to the nearest unit,
            // with halves away from zero (2.5 becomes 3, -2.5 becomes -3).
            return new Coordinate((int)Math.Round(longitude, MidpointRounding.AwayFromZero),
                                  (int)Math.Round(latitude, MidpointRounding.AwayFromZero));
        }

        /// <summary>
        /// Difference of the coordinates' Longitudes
        /// </summary>
        /// <returns></returns>
        public double DeltaLongitude()
        {
            return _to.Longitude - _from.Longitude;
        }

        /// <summary>
        /// Difference of the coordinates' latitudes
        /// </summary>
        /// <returns></returns>
        public double DeltaLatitude()
        {
            return _to.Latitude - _from.Latitude;
        }

        /// <summary>
        /// The Segment's length to the power of 2
        /// </summary>
        /// <returns>The length of the Segment squared</returns>
        public double MagnitudeSquared()
        {
            // Squared planar length in raw units, with no square root taken; the projection
            // fraction in Closest relies on it.
            return DeltaLongitude() * DeltaLongitude() + DeltaLatitude() * DeltaLatitude();
        }

        /// <summary>
        /// Magnitude
        /// </summary>
        /// <returns>
        /// The Segment's length
        /// </returns>
        public double Magnitude()
        {
            return Math.Sqrt(MagnitudeSquared());
        }

        /// <summary>
        /// Dot product the current segment with a reference segment
        /// </summary>
        /// <param name="segment">The reference segment</param>
        /// <returns>double</returns>
        public double DotProduct(Segment segment)
        {
            // Each segment is taken as the vector To minus From. The result is unnormalized, so
            // its size grows with both lengths and only its sign means anything on its own.
            double thisDeltaLng = _to.Longitude - _from.Longitude;
            double thisDeltaLat = _to.Latitude - _from.Latitude;
            double otherDeltaLng = segment.To.Longitude - segment.From.Longitude;
            double otherDeltaLat = segment.To.Latitude - segment.From.Latitude;

            return thisDeltaLng * otherDeltaLng + thisDeltaLat * otherDeltaLat;
        }

        /// <summary>
        /// AngleBetween returns the angle in "degrees of arc" between
        /// this segment and a reference segment
        /// </summary>
        /// <param name="segment">The reference Segment</param>
        /// <returns>
        /// The angle between this segment and a reference segment
        /// </returns>
        public double AngleBetween(Segment segment)
        {
            double thisDeltaLng = _to.Longitude - _from.Longitude;
            double thisDeltaLat = _to.Latitude - _from.Latitude;
            double otherDeltaLng = segment.To.Longitude - segment.From.Longitude;
            double otherDeltaLat = segment.To.Latitude - segment.From.Latitude;
            // Difference of the two direction angles, in degrees. The raw value lies between -360
            // and 360, and the correction below maps it to at least 0 and below 360. Example: this
            // pointing along +latitude (90) and the reference along +longitude (0) gives 90;
            // swapped, they give -90, returned as 270.
            double angle = (Math.Atan2(thisDeltaLat, thisDeltaLng) - Math.Atan2(otherDeltaLat, otherDeltaLng))
                            * SpatialConstants.DegreesPerRadian;

            if (angle < 0)
            {
                angle += 360;
            }

            return angle;
        }

        /// <summary>
        /// Determines if the current Segment intersects the Viewport.
        ///
        /// This method implements the Sutherland/Cohen algorithm.
        /// </summary>
        /// <param name="viewport">Viewport to be tested for intersection.</param>
        /// <returns>True if the Segment intersects the Viewport, else false.</returns>
        public bool ApproxIntersect(Viewport viewport)
        {
            return viewport.SutherlandCohen(this);
        }

        #endregion Public methods

        #region Other operator overloading

        /// <summary>
        /// Defines the equality operator for Segments.  Two Segments are equal if their
        /// component Coordinates are equal.
        /// </summary>
        /// <param name="seg1">First Segment.</param>
        /// <param name="seg2">Second Segment.</param>
        /// <returns>True if the Segments are equal.</returns>
        public static bool operator ==(Segment seg1, Segment seg2)
        {
            // Equality is directional: (A,B) and (B,A) are different segments.
            return (seg1.From == seg2.From) && (seg1.To == seg2.To);
        }

        /// <summary>
        /// Defines the inequality operator for Segments.  Uses the equality operator
        /// for Segments, just returning the opposite value (...Segments are NOT equal)
        /// </summary>
        /// <param name="seg1">First Segment.</param>
        /// <param name="seg2">Second Segment.</param>
        /// <returns>True if the Segments are not equal.</returns>
        public static bool operator !=(Segment seg1, Segment seg2)
        {
            return !(seg1 == seg2);
        }

        #endregion Other operator overloading

        #region Segment Properties

        /// <summary>
        /// Get/Set the beginning point of the Segment.
        /// </summary>
        public Coordinate From
        {
            get { return _from; }
            // Segment is a value type, so setting From or To on a copy leaves the source
            // unchanged.
            set { _from = value; }
        }

        /// <summary>
        /// Get/Set the ending point of the Segment.
        /// </summary>
        public Coordinate To
        {
            get { return _to; }
            set { _to = value; }
        }

        /// <summary>
        /// IsValid determines if this segment is valid.
        /// </summary>
        /// <returns>True, if the segment is valid; false, otherwise.</returns>
        public bool IsValid
        {
            // Only a segment whose two ends both equal Coordinate.Invalid is invalid; a segment
            // with one invalid end still counts as valid.
            get { return (this != _invalidSegment); }
        }

        /// <summary>
        /// Invalid segment.
        /// </summary>
        public static Segment Invalid
        {
            get { return _invalidSegment; }
        }

        #endregion Segment Properties

        #region ISpatial implementation

        /// <summary>
        /// Determines if this segment intersects a specified coordinate.
        /// </summary>
        /// <param name="coordinate">Coordinate to be tested for intersection.</param>
        /// <returns>True if the Coordinate intersects the Segment, else false.</returns>
        public bool Intersects(Coordinate coordinate)
        {
            return IntersectionTool.Intersects(coordinate, this);
        }

        /// <summary>
        /// Determines if the Segment intersects another Segment.
        /// </summary>
        /// <param name="segment">Segment to be tested for intersection.</param>
        /// <returns>True if the Segments intersect, else false.</returns>
        public bool Intersects(Segment segment)
        {
            return IntersectionTool.Intersects(this, segment);
        }

        /// <summary>
        /// Determines if the Segment intersects a Viewport.
        /// </summary>
        /// <param name="viewport">Viewport to be tested.</param>
        /// <returns>True if the Segment intersects the Viewport, else false.</returns>
        public bool Intersects(Viewport viewport)
        {
            return IntersectionTool.Intersects(this, viewport);
        }

        /// <summary>
        /// Determines if the Segment intersects a PointPath.
        /// </summary>
        /// <param name="pointPath">PointPath to be tested for intersection.</param>
        /// <returns>True if the Segment intersects the PointPath, else false.</returns>
        public bool Intersects(PointPath pointPath)
        {
            return IntersectionTool.Intersects(this, pointPath);
        }

        /// <summary>
        /// Determines if the Segment intersects a Polygon.
        /// </summary>
        /// <param name="area">Polygon to be tested.</param>
        /// <returns>True if the Segment intersects the Polygon, else false.</returns>
        public bool Intersects(Polygon area)
        {
            return IntersectionTool.Intersects(this, area);
        }

        /// <summary>
        /// Determines if the Segment intersects an Ellipse.
        /// </summary>
        /// <param name="ellipse">Ellipse to be tested.</param>
        /// <returns>True if the Segment intersects the Ellipse, else false.</returns>
        public bool Intersects(Ellipse ellipse)
        {
            return IntersectionTool.Intersects(this, ellipse);
        }

        /// <summary>
        /// BoundingBox creates a minimal size Viewport that encloses the Segment
        /// (Segment is defined by a from and to Coordinate of the Segment.
        /// The Viewport is defined as a top Latitude, bottom Latitude, left Longitude and
        /// right Longitude).
        /// </summary>
        /// <returns>Viewport - smallest possible viewport that encloses this Coordinate.</returns>
        public Viewport BoundingBox()
        {
            return new Viewport(this.From, this.To);
        }

        /// <summary>
        /// Distance to the specified ISpatial object in Coordinate units.
        ///
        /// This method will find the closest part of this Segment to destination and return
        /// the distance to that Coordinate.
        /// </summary>
        /// <param name="destPoint">Point that distance is to be calculated to.</param>
        /// <returns>Distance in native Coordinate units.</returns>
        public double DistanceTo(Coordinate destPoint)
        {
            // The closest point is found by planar projection and rounded to whole units before
            // the distance is taken.
            Coordinate closest = Closest(destPoint);
            return closest.DistanceTo(destPoint);
        }

        /// <summary>
        /// Distance to the specified ISpatial object in Coordinate units using
        /// the SphericalDistanceTo method.
        ///
        /// This method will find the closest part of this Segment to destination and return
        /// the distance to that Coordinate.
        /// </summary>
        /// <param name="destPoint">Point that distance is to be calculated to.</param>
        /// <returns>Distance in native Coordinate units.</returns>
        public double SphericalDistanceTo(Coordinate destPoint)
        {
            // The closest point is still chosen by planar projection. Only the final distance is
            // spherical, so this is the spherical distance to that point, not necessarily the
            // smallest spherical distance to the segment.
            Coordinate closest = Closest(destPoint);
            return closest.SphericalDistanceTo(destPoint);
        }

        #endregion ISpatial implementation

        #region Object overrides

        /// <summary>
        /// Get the hash code for the Segment, using the hash codes of the component Coordinates.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // XOR gives a segment and its reverse the same hash, which is allowed since they are
            // not equal. A segment whose two ends are equal hashes to 0.
            return _from.GetHashCode() ^ _to.GetHashCode();
        }

        /// <summary>
        /// Is the object specified a Segment with the same extents as this Segment?
        /// </summary>
        /// <param name="obj"></param>
        /// <returns>True if the Segments are identical.</returns>
        public override bool Equals(object obj)
        {
            return (obj is Segment && this == (Segment)obj);
        }

        #endregion Object overrides

        public Coordinate Center()
        {
            // This is integer division, and the +1 makes an odd sum of non-negative values round
            // up; for example, longitudes 3 and 4 give 4.
            return new Coordinate((To.Longitude + From.Longitude + 1)/2,
                                  (To.Latitude + From.Latitude + 1)/2);
        }

        /// <summary>
        /// Get the length of the segment.
        /// </summary>
        /// <returns></returns>
        public double Length()
        {
            return To.DistanceTo(From);
        }

        /// <summary>
        /// The length of the segment in Spherical Coordinates.
        /// </summary>
        /// <returns></returns>
        public double SphericalLength()
        {
            return To.SphericalDistanceTo(From);
        }

        /// <summary>
        /// Get the bearing of the segment in degrees, from the From to the To.
        /// </summary>
        /// <returns></returns>
        public double GetBearing()
        {
            return From.GetBearing(To);
        }

        public Side CalculateSide(Coordinate point)
        {
            return IntersectionTool.CalculateSide(point, this);
        }

        public Coordinate Intersection(Segment other)
        {
            return IntersectionTool.FindIntersection(this, other);
        }
    }
}
