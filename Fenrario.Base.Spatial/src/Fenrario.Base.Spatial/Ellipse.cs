using System;

namespace Fenrario.Base.Spatial
{
	/// <summary>
	/// An ellipse is composed of a point for the center,
	/// and the horizontal and vertical radii.  The ellipse
	/// can describe many real-world shapes.  Most notably,
	/// a circle (equal radii) and a square (using the points
	/// that define it's diagonal length as the radii).
	/// </summary>
	[Serializable]
	public class Ellipse : ISpatial
	{
		#region Private member variables

		/// <summary>Radius in miles (verical)</summary>
		private double _verticalRadiusInMiles;
		/// <summary>Radius in miles (horizontal)</summary>
		private double _horizontalRadiusInMiles;

		#endregion Private member variables

		#region Constructors

		public Ellipse()
		{
		}

		public Ellipse(Coordinate centerCoordinate, double radiusInMiles)
		{
			// The center has to be set before either miles setter, because both shift from it.
			this.CenterCoordinate = centerCoordinate;
			this.VerticalRadiusInMiles = radiusInMiles;
			this.HorizontalRadiusInMiles = radiusInMiles;
		}

		public Ellipse(Coordinate centerCoordinate, int verticalRadius, int horizontalRadius)
		{
			this.CenterCoordinate = centerCoordinate;
			this.VerticalRadius = verticalRadius;
			this.HorizontalRadius = horizontalRadius;
			// Assigning the integer radii does not update the miles fields, so they are recomputed
			// here.
			this.CalculateRadiiInMiles();
		}

		public Ellipse(Coordinate centerCoordinate, double verticalRadius, double horizontalRadius)
		{
			this.CenterCoordinate = centerCoordinate;
			this.VerticalRadiusAsDouble = verticalRadius;
			this.HorizontalRadiusAsDouble = horizontalRadius;
			// The AsDouble setters only write the integer radii, so the miles values still need
			// recomputing.
			this.CalculateRadiiInMiles();
		}

		public Ellipse(Viewport boundingBox)
		{
			this.CenterCoordinate = boundingBox.Center();
			// Radii are the distance from the center to the upper-left corner, so the ellipse
			// spans the box's full width and height.
			this.VerticalRadius = Math.Abs(this.CenterCoordinate.Latitude - boundingBox.UpperLeft.Latitude);
			this.HorizontalRadius = Math.Abs(this.CenterCoordinate.Longitude - boundingBox.UpperLeft.Longitude);
			this.CalculateRadiiInMiles();
		}

		#endregion Constructors

		#region Public member functions

		/// <summary>
		/// Check if a coordinate is contained within the ellipse
		/// </summary>
		/// <param name="coordinate">Coordinate</param>
		/// <returns><code>true</code> if the coordinate is within the ellispe</returns>
		public bool Contains(Coordinate coordinate)
		{
			return IntersectionTool.Contains(coordinate, this);
		}

		public bool IntersectsSide(Segment segment)
		{
			return IntersectionTool.IntersectsSide(segment, this);
		}

		#endregion Public member functions

		#region Public member properties

		/// <summary>
		/// Center of ellipse
		/// </summary>
		public Coordinate CenterCoordinate
		{
			get; set;
		}

		/// <summary>
		/// Vertical radius in Asymmetric Millionths of a Degree (the north/south radius)
		/// </summary>
		public int VerticalRadius
		{
			get; set;
		}

		/// <summary>
		/// Horizontal radius in Asymmetric Millionths of a Degree (the east/west radius)
		/// </summary>
		public int HorizontalRadius
		{
			get; set;
		}

		/// <summary>
		/// Vertical radius in Decimal Degrees (the north/south radius)
		/// </summary>
		public double VerticalRadiusAsDouble
		{
			get
			{
				return (this.VerticalRadius / (double)SpatialConstants.MillionthsToDecimalDegreesFactor);
			}
			set
			{
				// Adding 0.5 before the int cast rounds to the nearest unit for non-negative
				// input: 12.6 units is stored as 13, 12.4 as 12. Negative input is truncated
				// toward zero instead.
				this.VerticalRadius = (int)((value * (double)SpatialConstants.MillionthsToDecimalDegreesFactor) + 0.5);
			}
		}

		/// <summary>
		/// Horizontal radius in Decimal Degrees (the east/west radius)
		/// </summary>
		public double HorizontalRadiusAsDouble
		{
			get
			{
				return (this.HorizontalRadius / (double)SpatialConstants.MillionthsToDecimalDegreesFactor);
			}
			set
			{
				// Rounds the same way as the vertical setter: 12.6 units becomes 13, 12.4 becomes
				// 12.
				this.HorizontalRadius = (int)((value * (double)SpatialConstants.MillionthsToDecimalDegreesFactor) + 0.5);
			}
		}

		/// <summary>
		/// Vertical radius in miles (the north/south radius)
		/// </summary>
		public double VerticalRadiusInMiles
		{
			get { return this._verticalRadiusInMiles; }
			// Reads CenterCoordinate, so the center must be assigned before this setter runs. The
			// given miles are stored as passed, not recomputed from the rounded integer radius, so
			// the two can differ slightly.
			set
			{
				Coordinate north = this.CenterCoordinate.ShiftBy(value, 0d);
				// Abs keeps the radius non-negative whichever way the shifted latitude moves.
				this.VerticalRadius = Math.Abs(north.Latitude - this.CenterCoordinate.Latitude);
				this._verticalRadiusInMiles = value;
			}
		}

		/// <summary>
		/// Horizontal radius in miles (the east/west radius)
		/// </summary>
		public double HorizontalRadiusInMiles
		{
			get { return this._horizontalRadiusInMiles; }
			// Needs CenterCoordinate set first, like the vertical setter. Only the longitude
			// difference is kept, so the east/west direction of the shift does not change the
			// result.
			set
			{
				Coordinate west = this.CenterCoordinate.ShiftBy(value, 270d);
				this.HorizontalRadius = Math.Abs(west.Longitude - this.CenterCoordinate.Longitude);
				this._horizontalRadiusInMiles = value;
			}
		}

		#endregion Public member properties

		#region ISpatial Member

		/// <summary>
		/// Checks if the ellipse intersects the point
		/// </summary>
		/// <param name="coordinate">The point being checked</param>
		/// <returns><code>true</code> if the ellipse Intersects the point</returns>
		public bool Intersects(Coordinate coordinate)
		{
			return IntersectionTool.Intersects(coordinate, this);
		}

		/// <summary>
		/// Checks if the ellipse intersects the segment
		/// </summary>
		/// <param name="segment">The line segment being checked</param>
		/// <returns><code>true</code> if the ellipse Intersects the segment</returns>
		public bool Intersects(Segment segment)
		{
			return IntersectionTool.Intersects(segment, this);
		}

		/// <summary>
		/// Checks if the ellipse intersects the viewport
		/// </summary>
		/// <param name="viewport">The viewport being checked</param>
		/// <returns><code>true</code> if the ellipse Intersects the viewport</returns>
		public bool Intersects(Viewport viewport)
		{
			return IntersectionTool.Intersects(viewport, this);
		}

		/// <summary>
		/// Checks if the ellipse intersects the PointPath
		/// </summary>
		/// <param name="pointPath">The points being checked</param>
		/// <returns><code>true</code> if the ellipse Intersects the PointPath</returns>
		public bool Intersects(PointPath pointPath)
		{
			return IntersectionTool.Intersects(pointPath, this);
		}

		/// <summary>
		/// Checks if the ellipse intersects the area
		/// </summary>
		/// <param name="polygon">The polygon being checked</param>
		/// <returns><code>true</code> if the ellipse Intersects the polygon</returns>
		public bool Intersects(Polygon polygon)
		{
			return IntersectionTool.Intersects(polygon, this);
		}

		/// <summary>
		/// Checks if the ellipse intersects the ellipse
		/// </summary>
		/// <param name="ellipse">The ellipse being checked</param>
		/// <returns><code>true</code> if the ellipse Intersects the ellipse</returns>
		public bool Intersects(Ellipse ellipse)
		{
			return IntersectionTool.Intersects(this, ellipse);
		}

		/// <summary>Create a viewport box to bound the ellipse.</summary>
		/// <returns>A viewport box that bounds the ellipse</returns>
		public Viewport BoundingBox()
		{
			// Upper-left is west and north of the center, lower-right is east and south, each
			// offset by one integer radius.
			return new Viewport(
				new Coordinate(CenterCoordinate.Longitude - HorizontalRadius, CenterCoordinate.Latitude + VerticalRadius),
				new Coordinate(CenterCoordinate.Longitude + HorizontalRadius, CenterCoordinate.Latitude - VerticalRadius));
		}

		/// <summary>
		/// Calculates the cartesian (flat) distance <strong>(NO LONGER AVAILABLE)</strong>
		/// </summary>
		/// <param name="destPoint"></param>
		/// <returns></returns>
		public double DistanceTo(Coordinate destPoint)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Calculates the spherical distance (great-circle) between this point and another
		/// </summary>
		/// <param name="destPoint">Destination point</param>
		/// <returns>Shortest distance between the points in miles (approximately)</returns>
		public double SphericalDistanceTo(Coordinate destPoint)
		{
			return this.DistanceTo(destPoint);
		}

		#endregion ISpatial Member

		#region Overrides

		/// <summary>
		/// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns>
		/// true if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>; otherwise, false.
		/// </returns>
		/// <filterpriority>2</filterpriority>
		public override bool Equals(object obj)
		{
			Ellipse e = (obj as Ellipse);
			if (e == null)
				return false;
			// Only the center and the integer radii are compared, never the miles fields.
			// GetHashCode uses the same three values so it stays consistent with this.
			return (e.CenterCoordinate == this.CenterCoordinate
				&& e.VerticalRadius == this.VerticalRadius
				&& e.HorizontalRadius == this.HorizontalRadius);
		}

		/// <summary>Serves as a hash function for a particular type. <see cref="M:System.Object.GetHashCode"></see> is suitable for use in hashing algorithms and data structures like a hash table.</summary>
		/// <returns>A hash code for the current <see cref="T:System.Object"></see>.</returns>
		/// <filterpriority>2</filterpriority>
		public override int GetHashCode()
		{
			return this.CenterCoordinate.GetHashCode()
				^ this.VerticalRadius.GetHashCode()
				^ this.HorizontalRadius.GetHashCode();
		}

		#endregion Overrides

		#region Private functions

		/// <summary>
		/// Calculates vertical and horizontal radii and stores them in the
		/// corresponding member properties.  The radii are in miles.
		/// </summary>
		private void CalculateRadiiInMiles()
		{
			// The Coordinate constructor takes longitude first, then latitude. This point lies one
			// vertical radius due north of the center.
			Coordinate north = new Coordinate(
				this.CenterCoordinate.Longitude,
				this.CenterCoordinate.Latitude + this.VerticalRadius);
			this._verticalRadiusInMiles = this.CenterCoordinate.SphericalDistanceTo(north);

			// The horizontal distance is measured along the center's latitude, so the same integer
			// radius gives fewer miles farther from the equator.
			Coordinate east = new Coordinate(
				this.CenterCoordinate.Longitude + this.HorizontalRadius,
				this.CenterCoordinate.Latitude);
			this._horizontalRadiusInMiles = this.CenterCoordinate.SphericalDistanceTo(east);
		}

		#endregion Private functions
	}
}
