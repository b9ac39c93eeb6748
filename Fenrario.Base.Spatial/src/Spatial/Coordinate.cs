using System;

namespace Fenrario.Base.Spatial
{
    /// <summary>
    /// A representation of a coordinate outside of it's real world context.
    /// </summary>
    [Serializable]
    public struct Coordinate : IComparable<Coordinate>, ISpatial
    {
        #region Fields

        /// <summary>
        /// Stored as integers scaled by MillionthsToDecimalDegreesFactor. Equality, hashing and
        /// ordering all use these raw values, so two doubles that round to the same integer compare
        /// equal.
        /// </summary>
        private int _latitude;
        private int _longitude;
        /// <summary>
        /// Built with the int overload, so it is 0,0 in raw units, the same value as
        /// default(Coordinate).
        /// </summary>
        private static Coordinate _invalidCoordinate = new Coordinate(0, 0);

        #endregion

        /// <summary>
        /// Initalizes a Coordinate with a latitude and longitude value.
        /// </summary>
        /// <param name="longitude">Longitude value in decimal degrees.</param>
        /// <param name="latitude">Latitude value in decimal degrees.</param>
        /// <remarks>Latitude and Longitude values are stored internally as unadjusted millionths.</remarks>
        public Coordinate(double longitude, double latitude)
        {
            // Math.Round with no mode rounds halves to even: a scaled value of 2.5 becomes 2, and
            // 3.5 becomes 4. Longitude comes first in the argument list.
            _latitude = (int) Math.Round(latitude*SpatialConstants.MillionthsToDecimalDegreesFactor, 0);
            _longitude = (int) Math.Round(longitude*SpatialConstants.MillionthsToDecimalDegreesFactor, 0);
        }

        /// <summary>
        /// Initalizes a coordinate with a latitude and longitude value.
        /// </summary>
        /// <param name="longitude">Longitude value in millionths.</param>
        /// <param name="latitude">Latitude value in millionths.</param>
        public Coordinate(int longitude, int latitude)
        {
            // Integer arguments select this overload, so new Coordinate(1, 2) means raw units, not
            // degrees. Cast to double to pass degrees.
            _latitude = latitude;
            _longitude = longitude;
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="coordinate">The <see cref="Coordinate"/> to copy.</param>
        public Coordinate(Coordinate coordinate)
        {
            _latitude = coordinate._latitude;
            _longitude = coordinate._longitude;
        }

        #region Public Methods

        /// <summary>
        /// Calculate the Bearing between two coordinates.
        /// </summary>
        /// <param name="coordinate">The other coordinate.</param>
        public double GetBearing(Coordinate coordinate)
        {
            return SpatialUtilities.GetBearing(this.LatitudeAsDouble, this.LongitudeAsDouble,
                coordinate.LatitudeAsDouble, coordinate.LongitudeAsDouble);
        }

        /// <summary>
        /// Calculates the <see cref="CompassDirection"/> to the destination point.
        /// </summary>
        /// <param name="destPoint">The destination point</param>
        /// <returns>The <see cref="CompassDirection"/>.</returns>
        public CompassDirection DirectionTo(Coordinate destPoint)
        {
            return SpatialUtilities.FromBearing(this.GetBearing(destPoint));
        }

        /// <summary>
        /// Calculates the <see cref="CompassDirectionExt"/> to the destination point.
        /// </summary>
        /// <param name="destPoint">The destination point</param>
        /// <returns>The <see cref="CompassDirectionExt"/>.</returns>
        public CompassDirectionExt CompassDirectionExtTo(Coordinate destPoint)
        {
            return SpatialUtilities.FromBearingToCompassDirectionExt(this.GetBearing(destPoint));
        }

        /// <summary>
        /// Shifts the coordinate by the given number of miles from the coordinate and given bearing.
        /// </summary>
        /// <param name="miles">The number of miles to shift.</param>
        /// <param name="bearing">The bearing to use to shift by.</param>
        /// <returns>The newly shifted <see cref="Coordinate"/>.</returns>
        public Coordinate ShiftBy(double miles, double bearing)
        {
            // This coordinate is not changed. The shifted point goes back through the double
            // constructor and is rounded there.
            double lat2, lon2;
            SpatialUtilities.GetOffsetPoint(LatitudeAsDouble, LongitudeAsDouble, miles, bearing, out lat2, out lon2);
            return new Coordinate(lon2, lat2);
        }

        #endregion //Public Methods
        
        #region Operators Overloads

        /// <summary>
        /// Compares coordinates for equality, see standard <see cref="Object.Equals(Object)"/>
        /// </summary>
        public override bool Equals(object obj)
        {
            return (obj is Coordinate) && this == (Coordinate) obj;
        }

        /// <summary>
        /// See <see cref="Object.Equals(Object)" />
        /// </summary>
        public static bool operator ==(Coordinate coord1, Coordinate coord2)
        {
            // Exact comparison of the raw integers, with no tolerance.
            return (coord1._latitude == coord2._latitude && coord1._longitude == coord2._longitude);
        }
        
        /// <summary>
        /// See <see cref="Object.Equals(Object)" />
        /// </summary>
        public static bool operator !=(Coordinate coord1, Coordinate coord2)
        {
            return !(coord1 == coord2);
        }

        /// <summary>
        /// Decomposes into magnitude and directional difference given two coordinates.
        /// </summary>
        /// <param name="coord1">Includes the longitude and latitude for the destination.</param>
        /// <param name="coord2">Includes the longitude and latitude for the origin.</param>
        public static Coordinate operator -(Coordinate coord1, Coordinate coord2)
        {
            // Raw integer arithmetic. The int overload is chosen, so no rescaling happens.
            return new Coordinate(coord1.Longitude - coord2.Longitude, coord1.Latitude - coord2.Latitude);
        }

        /// <summary>
        /// Adds two coordinates into a single coordinate with magnitude and direction.
        /// </summary>
        /// <param name="coord1">Includes the longitude and latitude for the destination.</param>
        /// <param name="coord2">Includes the longitude and latitude for the origin.</param>
        public static Coordinate operator +(Coordinate coord1, Coordinate coord2)
        {
            // Same as subtraction: raw values are added and passed to the int overload.
            return new Coordinate(coord1.Longitude + coord2.Longitude, coord1.Latitude + coord2.Latitude);
        }

        #endregion //Operators Overloads
        
        #region Properties

        /// <summary>
        /// Gets the latitude value in millionths.
        /// </summary>
        public int Latitude
        {
            get
            {
                return _latitude;
            }
            // Coordinate is a struct, so setting Latitude on a copy, such as one returned by a
            // property, leaves the original unchanged.
            set
            {
                _latitude = value;
            }
        }

        /// <summary>
        /// Gets the longitude value in millionths.
        /// </summary>
        public int Longitude
        {
            get
            {
                return _longitude;
            }
            set
            {
                _longitude = value;
            }
        }

        /// <summary>
        /// Gets the latitude as a decimal degree double.
        /// </summary>
        public double LatitudeAsDouble
        {
            get
            {
                return _latitude / SpatialConstants.MillionthsToDecimalDegreesFactor;
            }
            set
            {
                // Rounds halves to even, like the constructor.
                _latitude = (int)Math.Round(value * SpatialConstants.MillionthsToDecimalDegreesFactor, 0);
            }
        }

        /// <summary>
        /// Gets the longitude as a decimal degree double.
        /// </summary>
        public double LongitudeAsDouble
        {
            get
            {
                return _longitude /SpatialConstants.MillionthsToDecimalDegreesFactor;
            }
            set
            {
                _longitude = (int)Math.Round(value * SpatialConstants.MillionthsToDecimalDegreesFactor, 0);
            }
        }

        /// <summary>
        /// Indicates if this is a valid coordinate. 
        /// A coordinate is invalid if you construct one with no float values passed or if you construct one with all zero values. 
        /// </summary>
        public bool IsValid
        {
            get
            {
                // Invalid is 0,0, so default(Coordinate) and a real point at exactly 0,0 both
                // report invalid.
                return this != _invalidCoordinate;
            }

        }

        /// <summary>
        /// Represents a coordinate not within the bounds of an envelope. Cannot be passed to any method.
        /// All coordinates are valid except 0,0. 
        /// Returned by internal Fenrario classes if the requested || specified coordinate cannot be determined.
        /// </summary>
        public static Coordinate Invalid
        {
            get
            {
                // Returns a copy, since Coordinate is a struct.
                return _invalidCoordinate;
            }
        }
        #endregion
        
        #region ISpatial Members
        /// <summary>
        /// Compares coordinates for equality, see <see cref="IComparable{Coordinate}.CompareTo" />
        /// </summary>
        public int CompareTo(Coordinate coordinate)
        {
            // Orders by latitude, then longitude, both descending: other minus this is positive
            // when this is smaller. Example: this latitude 10 and other latitude 20 give 10, so
            // this sorts after.
            int difference = coordinate._latitude - _latitude;

            if (difference == 0)
            {
                difference = coordinate._longitude - _longitude;
            }

            return difference;
        }
        
        /// <summary>
        /// Determines if this <see cref="Coordinate" /> touches or crosses another <see cref="Coordinate" />.
        /// </summary>
        /// <param name="coordinate">The other <see cref="Coordinate" />.</param>
        public bool Intersects(Coordinate coordinate)
        {
            return Spatial.IntersectionTool.Intersects(this, coordinate);
        }

        /// <summary>
        /// Determines if this <see cref="Coordinate" /> touches or crosses a <see cref="Segment" />.
        /// </summary>
        /// <param name="segment">The <see cref="Segment" />.</param>
        public bool Intersects(Segment segment)
        {
            return Spatial.IntersectionTool.Intersects(this, segment);
        }

        /// <summary>
        /// Determines if this <see cref="Coordinate" /> touches or crosses a <see cref="Viewport" />.
        /// </summary>
        /// <param name="viewport">The <see cref="Viewport" />.</param>
        public bool Intersects(Viewport viewport)
        {
            return Spatial.IntersectionTool.Intersects(this, viewport);
        }

        /// <summary>
        /// Determines if this <see cref="Coordinate" /> touches or crosses a <see cref="PointPath" />.
        /// </summary>
        /// <param name="pointPath">The <see cref="PointPath" />.</param>
        public bool Intersects(PointPath pointPath)
        {
            return Spatial.IntersectionTool.Intersects(this, pointPath);
        }

        /// <summary>
        /// Determines if this <see cref="Coordinate" /> touches or crosses an <see cref="Polygon" />.
        /// </summary>
        /// <param name="area">The <see cref="Polygon" />.</param>
        public bool Intersects(Polygon area)
        {
            return Spatial.IntersectionTool.Intersects(this, area);
        }

        /// <summary>
        /// Determines if this <see cref="Coordinate" /> touches || crosses an <see cref="Fenrario.Base.Spatial.Ellipse" />.
        /// </summary>
        /// <param name="ellipse">The <see cref="Ellipse" />.</param>
        public bool Intersects(Ellipse ellipse)
        {
            return Spatial.IntersectionTool.Intersects(this, ellipse);
        }
        
        /// <summary>
        /// Retrieves the <see cref="Viewport" /> that bounds the given area.
        /// </summary>
        public Viewport BoundingBox()
        {
            return new Viewport(this);
        }

        /// <summary>
        /// Returns the distance between two coordinates.
        /// </summary>
        /// <param name="destPoint">The destination point.</param>
        /// <returns>A double value representing the distance.</returns>
        public double DistanceTo(Coordinate destPoint)
        {
            // Equal points return exactly 0 without calling the distance routine.
            if (this == destPoint)
            {
                return 0.0d;
            }

            return SpatialUtilities.GetDistance(this.LatitudeAsDouble, this.LongitudeAsDouble, destPoint.LatitudeAsDouble, destPoint.LongitudeAsDouble);
        }

        /// <summary>
        /// Returns the distance between two coordinates, approximatly by the Euclid method.
        /// </summary>
        /// <param name="destPoint">The destination point.</param>
        /// <returns>A double value representing the distance.</returns>
        public double ApproxEuclidDistanceTo(Coordinate destPoint)
        {
            // Same early return as DistanceTo for equal points.
            if (this == destPoint)
            {
                return 0.0d;
            }
            else
            {
                return SpatialUtilities.CalcApproxLookupEuclidDist(this, destPoint);
            }
        }

        /// <summary>
        /// Returns the distance between two coordinates using the spherical algorithm.
        /// </summary>
        /// <param name="destPoint">The destination point.</param>
        /// <returns>A double value representing the distance in miles.</returns>
        public double SphericalDistanceTo(Coordinate destPoint)
        {
            if(this == destPoint)
            {
                return 0; 
            }
            else
            {
                return SpatialUtilities.GetSphericalDistance(this.LatitudeAsDouble, this.LongitudeAsDouble, destPoint.LatitudeAsDouble, destPoint.LongitudeAsDouble); 
            }
        }
        #endregion

        #region Object Methods
        /// <summary>
        /// See <see cref="Object.GetHashCode" />
        /// </summary>
        public override int GetHashCode()
        {
            // Equal coordinates always hash the same, because == compares these two fields.
            return _longitude ^ _latitude;
        }

        /// <summary>
        /// Returns a string representation of the <see cref="Coordinate"/> 
        /// in the format latitude,longitude
        /// </summary>
        public override string ToString()
        {
            // Latitude is printed first, the reverse of the constructors' order. string.Format
            // uses the current culture for the numbers.
            return string.Format("{0},{1}", LatitudeAsDouble, LongitudeAsDouble);
        }
        #endregion //Object Methods

    }
}
