using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Base.Spatial
{
	/// <summary>
	/// ASSUMPTIONS:
	///		Coordinates: 
	///			Easting (Longitude X Coordinate) - Positive is to the RIGHT
	///			Northing (Latitude Y Coordinate) - Positive is to the TOP
	///		COORDINATES ARE IN 1000000th's of a degree
	///		HEADINGS ARE IN 100000th's of a degree.
	///		Range:
	///			Max Lat (Y Value) is Longitude 89999999
	///			Min Lat (Y Value) is Longitude -90000000
	///			Max Long (X Value) is Longitude 179999999
	///			Min Long (X Value) is Longitude -180000000
	/// </summary>
	public struct Viewport : ISpatial
	{

		#region Fields
		/// <summary>
		/// Rule kept by most paths: _upperLeft holds the least longitude and the greatest latitude,
		/// and _lowerRight holds the greatest longitude and the least latitude.
		/// </summary>
		private Coordinate _upperLeft;
		private Coordinate _lowerRight;
		#endregion // Fields

		#region Constructors
		/// <summary>
		/// Constructor.
		/// Creates a 0 sized GPSBox as this.
		/// </summary>
		/// <param name="coordinate">GPSCoordinate.</param>
		public Viewport(Coordinate coordinate)
		{
			_upperLeft = coordinate;
			_lowerRight = coordinate;
		}
		
		/// <summary>
		/// Constructor.
		/// Creates a GPSBox as the minimum box surrounding two GPSCoordinates, one at the northwest position and one at the southeast position.
		/// </summary>
		/// <param name="coordinate1">GPSCoordinate 1.</param>
		/// <param name="coordinate2">GPSCoordinate 2.</param>
		public Viewport(Coordinate coordinate1, Coordinate coordinate2)
		{
			// Taking min and max per axis lets any two opposite corners be passed in either order.
			// (10,5) and (2,8) give upper left (2,8) and lower right (10,5).
			_upperLeft = new Coordinate(Math.Min(coordinate1.Longitude, coordinate2.Longitude), Math.Max(coordinate1.Latitude, coordinate2.Latitude));
			_lowerRight = new Coordinate(Math.Max(coordinate1.Longitude, coordinate2.Longitude), Math.Min(coordinate1.Latitude, coordinate2.Latitude));
		}

		/// <summary>
		/// The sequence is enumerated twice, once by FirstOrDefault and once by Skip, so a lazy
		/// source runs twice. An empty sequence gives a zero-sized box at default(Coordinate).
		/// </summary>
		public Viewport(IEnumerable<Coordinate> points)
			: this(points.FirstOrDefault())
		{
			foreach (var point in points.Skip(1))
			{
				AddPoint(point);
			}
		}

		/// <summary>
		/// The generator is called once, but the sequence it returns is still enumerated twice by
		/// the constructor above.
		/// </summary>
		public Viewport(Func<IEnumerable<Coordinate>> pointsGenerator)
			: this(pointsGenerator())
		{
		}

		public Viewport(Viewport viewport)
		{
			_upperLeft = viewport._upperLeft;
			_lowerRight = viewport._lowerRight;
		}

		/// <summary>
		/// Corners are stored as given, with no reordering. The caller must pass the west/north
		/// corner first to keep the corner rule.
		/// </summary>
		public Viewport(int ulLongitude, int ulLatitude, int lrLongitude, int lrLatitude)
		{
			_upperLeft = new Coordinate(ulLongitude, ulLatitude);
			_lowerRight = new Coordinate(lrLongitude, lrLatitude);
		}

		/// <summary>
		/// Constructor.
		/// Creates a 0 sized GPSBox as this.
		/// Expand the GPSBox by approximately the radius.
		/// </summary>
		/// <param name="point">GPSCoordinate.</param>
		/// <param name="radiusInMiles">Expand radius.</param>
		public Viewport(Coordinate point, double radiusInMiles)
			: this(point)
		{
			this.ExpandByMiles(radiusInMiles);
		}

		/// <summary>
		/// Constructor.
		/// Initialize with a base Viewport object extended on all four sides by the number of miles specified.
		/// </summary>
		/// <param name="viewport">The base Viewport</param>
		/// <param name="radiusInMiles">The number of miles to extend each of the four sides</param>
		public Viewport(Viewport viewport, double radiusInMiles)
			: this(viewport)
		{
			this.ExpandByMiles(radiusInMiles);
		}

		/// <summary>
		/// Constructor.
		/// Creates a 0 sized GPSBox as this.
		/// Expand the GPSBox by a specified size to use as a boundary rectangle.
		/// </summary>
		/// <param name="point">GPSCoordinate.</param>
		/// <param name="radiusInDegrees">Expand radius in millionths of a degree.</param>
		public Viewport(Coordinate point, int radiusInDegrees)
			: this(point)
		{
			// The radius is in millionths of a degree. A radius of 1000 around (0,0) gives upper
			// left (-1000,1000) and lower right (1000,-1000).
			Viewport newViewport = Inflate(radiusInDegrees);

			_lowerRight = newViewport._lowerRight;
			_upperLeft = newViewport._upperLeft;
		}
		#endregion // Constructors

		#region Methods
		
		/// <summary>
		/// Gets the center of the viewport
		/// </summary>
		/// <returns>The coordinate as a center of the viewport</returns>
		public Coordinate Center()
		{
			/* Round in order to correctly determine which ConLocCets are part of the viewport */

			return new Coordinate((Left + Right + 1) / 2,
									(Bottom + Top + 1) / 2);
		}

		/// <summary>
		///	Impolmentaion of the Sutherland-Cohen algorithm to determine if a line, which has already been excluded from being
		///	completely outside of a viewport, actually intersects the viewport.
		/// </summary>
		public bool SutherlandCohen(Segment segment)
		{
			// This only rejects a segment when both ends lie beyond the same side, so the AND of
			// their codes is nonzero. A result of true can still miss the box: a west end (0x01)
			// and a north end (0x04) give 0.
			byte code1 = EndPointCode(segment.From);
			byte code2 = EndPointCode(segment.To);

			return ((code1 & code2) == 0);
		}

		/// <summary>
		/// Takes a point and returns a four bit code that describes the intersection of the point and the viewport.
		/// If Bit 1 is Set then point is West of Viewport.
		/// If Bit 2 is Set then point is East of Viewport.
		/// If Bit 3 is Set then point is North of Viewport.
		/// If Bit 4 is Set then point is South of Viewport.
		/// </summary>
		///	<returns>Returns a 4 bit code that describes where the point is relative to the viewport.</returns>
		public byte EndPointCode(Coordinate coordinate)
		{
			byte code = 0;

			// The tests are strict, so a point on an edge gets code 0 for that axis.
			if (coordinate.Longitude < _upperLeft.Longitude) { code |= 0x01; }
			if (coordinate.Longitude > _lowerRight.Longitude) { code |= 0x02; }
			if (coordinate.Latitude > _upperLeft.Latitude) { code |= 0x04; }
			if (coordinate.Latitude < _lowerRight.Latitude) { code |= 0x08; }

			return code;
		}

		/// <summary>
		/// Determines if a viewport contains a certain (x/y) coordinate.
		/// </summary>
		/// <param name="coordinate">Coordinate to test.</param>
		/// <returns>True if the viewport contains a given coordinate.</returns>
		public bool Contains(Coordinate coordinate)
		{
			return IntersectionTool.Contains(coordinate, this);
		}

		/// <summary>
		/// Determines if a coordinate (segment from) is outside of a viewport and a line segment (segment to) is inside of the viewport
		/// or if segment from is inside of a viewport and segment to is outside the viewport.
		/// </summary>
		public bool IntersectsSide(Segment segment)
		{
			return IntersectionTool.IntersectsSide(segment, this);
		}

		/// <summary>
		/// Checks if two viewports at least "touch"
		/// </summary>
		/// <param name="viewport">Viewport to intersect.</param>
		/// <returns>True if viewport intersects with this viewport, FALSE if they only touch at a corner.</returns>
		public bool IntersectsSide(Viewport viewport)
		{
			return IntersectionTool.IntersectsSide(viewport, this);
		}

		/// <summary>
		/// Checks to see if a viewport surrounds another viewport.
		/// </summary>
		/// <param name="viewport">The viewport that may be surrounded.</param>
		/// <returns>True if this viewport surrounds the other viewport.</returns>
		public bool Surrounds(Viewport viewport)
		{
			// Both boxes are axis-aligned, so holding two opposite corners means holding the whole
			// box.
			return Contains(viewport._upperLeft) && Contains(viewport._lowerRight);
		}

		public Viewport Inflate(int size)
		{
			return Inflate(size, size);
		}

		public Viewport Inflate(int xSize, int ySize)
		{
			// The two-coordinate constructor reorders the corners, so shrinking past zero flips
			// the box rather than inverting it. A width of 10 with xSize -8 gives a width of 6.
			// Nothing is clamped to the world range.
			return new Viewport(new Coordinate(_upperLeft.Longitude - xSize, _upperLeft.Latitude + ySize),
								new Coordinate(_lowerRight.Longitude + xSize, _lowerRight.Latitude - ySize));
		}

		/// <summary>
		/// The result is zero for a box built from one point.
		/// </summary>
		public int LongitudeRange()
		{
			return Right - Left;
		}

		public int LatitudeRange()
		{
			return Top - Bottom;
		}

		/// <summary>
		/// Test for equality between the object and another object.
		/// </summary>
		/// <param name="obj">Object to test for equality.</param>
		/// <returns>TRUE if objects are equal.</returns>
		public override bool Equals(object obj)
		{
			if (!(obj is Viewport))
			{
				return false;
			}

			return this == (Viewport)obj;
		}

		/// <summary>
		/// Base Object method GetHasCode override.
		/// This method overrides Object.GetHashCode.
		/// </summary>
		/// <returns>Combination of the hash codes of both corners.</returns>
		public override int GetHashCode()
		{
			// XOR makes every zero-sized viewport hash to 0, because equal corners cancel. It also
			// makes swapped corners hash alike.
			return _upperLeft.GetHashCode() ^ _lowerRight.GetHashCode();
		}

		public override string ToString()
		{
			return String.Format("UpperLeft({0}), LowerRight({1})", _upperLeft, _lowerRight);
		}

		/// <summary>
		/// Equality Equals operator.
		/// Override for "==" operator for Viewports.
		/// </summary>
		/// <param name="v1">Viewport 1.</param>
		/// <param name="v2">Viewport 2.</param>
		/// <returns>True if both corners are equal.</returns>
		public static bool operator ==(Viewport v1, Viewport v2)
		{
			return v1._upperLeft == v2._upperLeft &&
				v1._lowerRight == v2._lowerRight;
		}

		/// <summary>
		/// Equality not operator.
		/// Override for "!=" operator for Viewports.
		/// </summary>
		/// <param name="v1">Viewport 1.</param>
		/// <param name="v2">Viewport 2.</param>
		/// <returns>True if the corners are not equal.</returns>
		public static bool operator !=(Viewport v1, Viewport v2)
		{
			return !(v1 == v2);
		}
		/// <summary>
		/// Returns the minimum viewport held by these two other viewports.
		/// </summary>
		/// <param name="v1">The first viewport</param>
		/// <param name="v2">The second viewport, in any order relative to the first viewport</param>
		/// <returns>The minimum viewport that holds both other viewports</returns>
		public static Viewport operator +(Viewport v1, Viewport v2)
		{
			// IsValid is not checked here, so Invalid's corners are combined like any other
			// corners.
			var upperLeft = new Coordinate(
				v1.UpperLeft.Longitude < v2.UpperLeft.Longitude ? v1.UpperLeft.Longitude : v2.UpperLeft.Longitude,
				v1.UpperLeft.Latitude > v2.UpperLeft.Latitude ? v1.UpperLeft.Latitude : v2.UpperLeft.Latitude);
			var lowerRight = new Coordinate(
				v1.LowerRight.Longitude > v2.LowerRight.Longitude ? v1.LowerRight.Longitude : v2.LowerRight.Longitude,
				v1.LowerRight.Latitude < v2.LowerRight.Latitude ? v1.LowerRight.Latitude : v2.LowerRight.Latitude);
			
			return new Viewport(upperLeft, lowerRight);
		}

		/// <summary>
		/// Explands the viewport in the X and Y directions the specified number of statute miles
		/// </summary>
		/// <param name="miles">The number of miles to expand the viewport</param>
		public void ExpandByMiles(double miles)
		{
			ExpandByMiles(miles, miles);
		}

		/// <summary>
		/// Explands the viewport in the X and Y directions the specified number of statute miles in each direction
		/// </summary>
		/// <param name="xMiles">The number of X miles to expand the viewport</param>
		/// <param name="yMiles">The number of Y miles to expand the viewport</param>
		public void ExpandByMiles(double xMiles, double yMiles)
		{
			// This mutates the struct. Calling it on a copy, such as a value read from a property,
			// leaves the original unchanged.
			var center = Center();

			// Despite the name, this holds degrees of latitude per mile.
			var milesPerDegreeLatitude = 1.0 / SpatialConstants.MilesPerDegreeLatitude;
			var degreesLatitudeNeeded = yMiles * milesPerDegreeLatitude;

			var latitude = center.Latitude / SpatialConstants.MillionthsToDecimalDegreesFactor;
			var longitude = center.Longitude / SpatialConstants.MillionthsToDecimalDegreesFactor;

			// This gives the miles spanned by one degree of longitude at the center's latitude.
			// That span shrinks toward the poles, so the same miles need more degrees there.
			var milesPerDegreeLongitude = SpatialUtilities.GetSphericalDistance(latitude, longitude - 0.5, latitude, longitude + 0.5);
			var degreesLongitudeNeeded = 1.0 / milesPerDegreeLongitude;

			var xIncrease = (int)((xMiles * degreesLongitudeNeeded * SpatialConstants.MillionthsToDecimalDegreesFactor) + .5);
			// yMiles is already folded into degreesLatitudeNeeded, so it is not multiplied again
			// here. Adding .5 before the cast rounds to nearest for non-negative miles.
			var yIncrease = (int)((degreesLatitudeNeeded * SpatialConstants.MillionthsToDecimalDegreesFactor) + .5);
			// Inflate moves each side outward, so the total width grows by twice xIncrease.
			var newViewport = Inflate(xIncrease, yIncrease);
			_lowerRight = newViewport._lowerRight;
			_upperLeft = newViewport._upperLeft;
		}

		/// <summary>
		/// Adds a GPS point to the viewport.
		/// Recalcs as appropriate.
		/// </summary>
		/// <param name="point">Point to add.</param>
		/// <returns>TRUE if Viewport changed.</returns>
		public bool AddPoint(Coordinate point)
		{
			bool returnValue = false;

			// Invalid's corners are not real bounds, so the first point replaces the box instead
			// of extending it.
			if (IsValid)
			{
				// Each side is tested on its own. A point already inside or on the edge changes
				// nothing and returns false.
				if (point.Latitude > _upperLeft.Latitude)
				{
					_upperLeft.Latitude = point.Latitude;
					returnValue = true;
				}
				if (point.Latitude < _lowerRight.Latitude)
				{
					_lowerRight.Latitude = point.Latitude;
					returnValue = true;
				}
				if (point.Longitude > _lowerRight.Longitude)
				{
					_lowerRight.Longitude = point.Longitude;
					returnValue = true;
				}
				if (point.Longitude < _upperLeft.Longitude)
				{
					_upperLeft.Longitude = point.Longitude;
					returnValue = true;
				}
			}
			else
			{
				this = new Viewport(point);
				returnValue = true;
			}

			return returnValue;
		}

		/// <summary>
		/// Adds an object to the viewport, if it has any extents in any direction.
		/// Recalcs viewport.
		/// </summary>
		/// <param name="boundableObject">Boundable object to add. If null, nothing will be added.</param>
		/// <returns>TRUE if Viewport changed.</returns>
		public bool AddBoundableObject(ISpatial boundableObject)
		{
			bool viewportChanged = false;

			if (boundableObject == null)
			{
				return viewportChanged;
			}

			Viewport objectViewport = boundableObject.BoundingBox();

			// An object with an invalid bounding box is ignored and leaves this viewport
			// unchanged.
			if (objectViewport.IsValid)
			{
				if (IsValid)
				{
					if (objectViewport._upperLeft.Latitude > _upperLeft.Latitude)
					{
						_upperLeft.Latitude = objectViewport._upperLeft.Latitude;
						viewportChanged = true;
					}
					if (objectViewport._lowerRight.Latitude < _lowerRight.Latitude)
					{
						_lowerRight.Latitude = objectViewport._lowerRight.Latitude;
						viewportChanged = true;
					}
					if (objectViewport._lowerRight.Longitude > _lowerRight.Longitude)
					{
						_lowerRight.Longitude = objectViewport._lowerRight.Longitude;
						viewportChanged = true;
					}
					if (objectViewport._upperLeft.Longitude < _upperLeft.Longitude)
					{
						_upperLeft.Longitude = objectViewport._upperLeft.Longitude;
						viewportChanged = true;
					}
				}
				else
				{
					this = objectViewport;
					viewportChanged = true;
				}
			}

			return viewportChanged;
		}

		public Viewport Clip(Viewport viewport)
		{
			// The parameter is a copy, so the caller's viewport is not changed. Disjoint boxes are
			// not detected; the result then has Bottom above Top or Left beyond Right.
			if (viewport.Bottom < Bottom)
			{
				viewport.Bottom = Bottom;
			}
			if (viewport.Top > Top)
			{
				viewport.Top = Top;
			}
			if (viewport.Left < Left)
			{
				viewport.Left = Left;
			}
			if (viewport.Right > Right)
			{
				viewport.Right = Right;
			}
			return viewport;
		}
		#endregion // Methods

		#region Accessors
		public Coordinate UpperLeft
		{
			get { return _upperLeft; }
			set { _upperLeft = value; }
		}
		public Coordinate LowerRight
		{
			get { return _lowerRight; }
			set { _lowerRight = value; }
		}
		/// <summary>
		/// The setter writes into both stored corners, moving the west edge and the south edge.
		/// </summary>
		public Coordinate LowerLeft
		{
			get { return new Coordinate(_upperLeft.Longitude, _lowerRight.Latitude); }
			set
			{
				_upperLeft.Longitude = value.Longitude;
				_lowerRight.Latitude = value.Latitude;
			}
		}
		public Coordinate UpperRight
		{
			get { return new Coordinate(_lowerRight.Longitude, _upperLeft.Latitude); }
			set
			{
				_lowerRight.Longitude = value.Longitude;
				_upperLeft.Latitude = value.Latitude;
			}
		}
		public int Left 
		{ 
			get { return _upperLeft.Longitude; } 
			set { _upperLeft.Longitude = value; }
		}
		public int Right 
		{ 
			get { return _lowerRight.Longitude; } 
			set { _lowerRight.Longitude = value; }
		}
		public int Top 
		{ 
			get { return _upperLeft.Latitude; } 
			set { _upperLeft.Latitude = value; }
		}
		public int Bottom 
		{ 
			get { return _lowerRight.Latitude; } 
			set { _lowerRight.Latitude = value; }
		}

		/// <summary>
		/// True if this is a valid viewport, false if this is a invalid viewport.
		/// </summary>
		public bool IsValid
		{
			// Any viewport whose two corners equal the sentinel's corners counts as invalid.
			get { return this != _invalidViewport; }
		}

		private static Viewport _invalidViewport = new Viewport(Coordinate.Invalid, Coordinate.Invalid);
		/// <summary>
		/// Returns an invalid viewport.
		/// </summary>
		public static Viewport Invalid
		{
			get { return _invalidViewport; }
		}

		/// <summary>
		/// The edges reach the full ±90000000 and ±180000000, one unit past the maxima listed in
		/// the header.
		/// </summary>
		private static Viewport _worldViewport = new Viewport(-180000000, 
																90000000,
																 180000000,
																-90000000);
		/// <summary>
		/// Returns a viewport that holds the whole world (inaccurately, assuming a perfect square world).
		/// </summary>
		public static Viewport World
		{
			get { return _worldViewport; }
		}
		#endregion // Accessors

		#region ISpatial Implementation
		public bool Intersects(Coordinate coordinate)
		{
			return IntersectionTool.Intersects(coordinate, this);
		}

		public bool Intersects(Segment segment)
		{
			return IntersectionTool.Intersects(segment, this);
		}

		public bool Intersects(Viewport viewport)
		{
			return IntersectionTool.Intersects(this, viewport);
		}

		public bool Intersects(PointPath pointPath)
		{
			return IntersectionTool.Intersects(this, pointPath);
		}

		public bool Intersects(Polygon area)
		{
			return IntersectionTool.Intersects(this, area);
		}

		public bool Intersects(Ellipse ellipse)
		{
			return IntersectionTool.Intersects(this, ellipse);
		}

		public Viewport BoundingBox()
		{
			return new Viewport(this);
		}

		/// <summary>
		/// Each axis is clamped to the box on its own. For the box 0..10 by 0..10, the point (15,5)
		/// gives (10,5), and a point inside is returned unchanged.
		/// </summary>
		public Coordinate Closest(Coordinate refPoint)
		{
			if (refPoint.Longitude < Left)
			{
				if (refPoint.Latitude < Bottom)
				{
					return new Coordinate(Left, Bottom);
				}
				else if (refPoint.Latitude > Top)
				{
					return new Coordinate(Left, Top);
				}
				else
				{
					return new Coordinate(Left, refPoint.Latitude);
				}
			}
			
			if (refPoint.Longitude > Right)
			{
				if (refPoint.Latitude < Bottom)
				{
					return new Coordinate(Right, Bottom);
				}
				else if (refPoint.Latitude > Top)
				{
					return new Coordinate(Right, Top);
				}
				else
				{
					return new Coordinate(Right, refPoint.Latitude);
				}
			}

			if (refPoint.Latitude < Bottom)
			{
				return new Coordinate(refPoint.Longitude, Bottom);
			}
			else if (refPoint.Latitude > Top)
			{
				return new Coordinate(refPoint.Longitude, Top);
			}
			else
			{
				return refPoint;
			}
		}

		public double DistanceTo(Coordinate destPoint)
		{
			return Closest(destPoint).DistanceTo(destPoint);
		}

		public double SphericalDistanceTo(Coordinate destPoint)
		{
			return Closest(destPoint).SphericalDistanceTo(destPoint);
		}

		public double DistanceTo(Viewport refViewport)
		{
			return ShortestSegmentBetween(refViewport).Length();
		}

		public double SphericalDistanceTo(Viewport refViewport)
		{
			return ShortestSegmentBetween(refViewport).SphericalLength();
		}

		public Segment ShortestSegmentBetween(Viewport refViewport)
		{
			// Overlapping or touching boxes have no separating segment and give Segment.Invalid.
			if (Intersects(refViewport))
			{
				return Segment.Invalid;
			}
			// This box lies wholly south of refViewport.
			if (Top < refViewport.Bottom)
			{
				if (Right < refViewport.Left)
				{
					return new Segment(new Coordinate(Right, Top), new Coordinate(refViewport.Left, refViewport.Bottom));
				}
				else if (Left > refViewport.Right)
				{
					return new Segment(new Coordinate(Left, Top), new Coordinate(refViewport.Right, refViewport.Bottom));
				}
				else if ((Left >= refViewport.Left) && (Left <= refViewport.Right))
				{
					return new Segment(new Coordinate(Left, Top), new Coordinate(Left, refViewport.Bottom));
				}
				else
				{
					// Here refViewport.Left lies within this box's longitude span.
					return new Segment(new Coordinate(refViewport.Left, Top), new Coordinate(refViewport.Left, refViewport.Bottom));
				}
			}
			else if (Bottom > refViewport.Top)
			{
				if (Right < refViewport.Left)
				{
					return new Segment(new Coordinate(Right, Bottom), new Coordinate(refViewport.Left, refViewport.Top));
				}
				else if (Left > refViewport.Right)
				{
					return new Segment(new Coordinate(Left, Bottom), new Coordinate(refViewport.Right, refViewport.Top));
				}
				else if ((Left >= refViewport.Left) && (Left <= refViewport.Right))
				{
					return new Segment(new Coordinate(Left, Bottom), new Coordinate(Left, refViewport.Top));
				}
				else
				{
					return new Segment(new Coordinate(refViewport.Left, Bottom), new Coordinate(refViewport.Left, refViewport.Top));
				}
			}
			else
			{
				// Left and right sides here: the latitude ranges overlap, so the segment runs
				// along one latitude. Among the edge latitudes that lie inside both ranges, the
				// one farthest from the equator is kept, which gives the shortest spherical span
				// there. On a tie of opposite signs the first found stays, because the test is
				// strict.
				int furthestLat = 0;
				if ((Top >= refViewport.Bottom) && (Top <= refViewport.Top)
					&& (Math.Abs(Top) > Math.Abs(furthestLat)))
				{
					furthestLat = Top;
				}
				if ((Bottom >= refViewport.Bottom) && (Bottom <= refViewport.Top)
					&& (Math.Abs(Bottom) > Math.Abs(furthestLat)))
				{
					furthestLat = Bottom;
				}
				if ((refViewport.Top >= Bottom) && (refViewport.Top <= Top)
					&& (Math.Abs(refViewport.Top) > Math.Abs(furthestLat)))
				{
					furthestLat = refViewport.Top;
				}
				if ((refViewport.Bottom >= Bottom) && (refViewport.Bottom <= Top)
					&& (Math.Abs(refViewport.Bottom) > Math.Abs(furthestLat)))
				{
					furthestLat = refViewport.Bottom;
				}

				// When this box is not west of refViewport, it is east, so its Left meets
				// refViewport.Right.
				if (Right < refViewport.Left)
				{
					return new Segment(new Coordinate(Right, furthestLat), new Coordinate(refViewport.Left, furthestLat));
				}
				else
				{
					return new Segment(new Coordinate(Left, furthestLat), new Coordinate(refViewport.Right, furthestLat));
				}
			}
		}
		#endregion // ISpatial Implementation
	}
}
