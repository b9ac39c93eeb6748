using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Base.Spatial
{
	internal static class IntersectionTool
	{
		/// <summary>
		/// A line with latitude as the independent variable: longitude = slope * latitude +
		/// yIntercept. A vertical equation is a line of constant latitude, kept in xIntercept, and
		/// its slope and yIntercept are unused.
		/// </summary>
		internal class Equation
		{
			internal Equation(double m, double b)
			{
				this.slope = m;
				this.yIntercept = b;
			}

			internal Equation(double x)
			{
				this.IsVertical = true;
				this.xIntercept = x;
			}

			internal bool IsVertical
			{ get; }

			internal double slope;
			internal double yIntercept;
			internal double xIntercept;

			internal Coordinate CoordinateFor(double x)
			{
				if (this.IsVertical)
					throw new InvalidOperationException("Equation must have slope to calculate coordinate from an x value");
				// Coordinate takes longitude first, then latitude, as in IntersectsSide, so x is
				// the latitude here.
				return new Coordinate(this.slope * x + this.yIntercept, x);
			}
		}

		internal static bool Contains(Coordinate coordinate, Polygon polygon)
		{
			List<Coordinate> pts = polygon.Coordinates;

			int x = coordinate.Longitude;
			int y = coordinate.Latitude;
			int numberOfPointsToCheck = pts.Count;
			// A closing point that repeats the first is dropped so the edge back to it isn't
			// counted twice. First() throws on an empty list.
			if (pts.First() == pts.Last())
				--numberOfPointsToCheck;
			Segment s = new Segment();
			int num_crossings = 0;
			for (int i = 0; i < numberOfPointsToCheck; ++i)
			{
				int j = i + 1;
				if (i == pts.Count - 1)
					j = 0;
				if (coordinate == pts[i])
					return true;
				s.From = pts[i];
				s.To = pts[j];
				if (s.CalculateSide(coordinate) == Side.ExactlyOn)
					return true;
				// The half-open test (left end inclusive, right end exclusive) counts a vertex
				// shared by two edges only once, and it guarantees xSegDif is never zero below.
				if ((x <= pts[i].Longitude) == (x > pts[j].Longitude))
				{
					double yDif = y - pts[i].Latitude;
					double xDif = x - pts[i].Longitude;
					double ySegDif = pts[j].Latitude - pts[i].Latitude;
					double xSegDif = pts[j].Longitude - pts[i].Longitude;

					// Negative means the point lies below the edge at its longitude, so a ray cast
					// toward higher latitude crosses it. Example: edge (lon 0, lat 0) to (10, 10)
					// and point (5, 2) give 2 - 5 * 1 = -3, so the crossing is counted.
					if (yDif - xDif * ySegDif / xSegDif < 0)
						++num_crossings;
				}
			}
			// An odd number of crossings means the point is inside.
			return num_crossings % 2 != 0;
		}

		internal static bool Contains(Coordinate coordinate, Viewport viewport)
		{
			// All four bounds are inclusive, and UpperLeft holds the larger latitude.
			if (coordinate.Longitude >= viewport.UpperLeft.Longitude)
				if (coordinate.Longitude <= viewport.LowerRight.Longitude)
					if (coordinate.Latitude <= viewport.UpperLeft.Latitude)
						return (coordinate.Latitude >= viewport.LowerRight.Latitude);
			return false;
		}

		internal static bool Contains(Coordinate coordinate, Ellipse ellipse)
		{
			return SpatialUtilities.IsPointInEllipse(
				coordinate.LatitudeAsDouble, coordinate.LongitudeAsDouble,
				ellipse.CenterCoordinate.LatitudeAsDouble, ellipse.CenterCoordinate.LongitudeAsDouble,
				ellipse.VerticalRadiusAsDouble, ellipse.HorizontalRadiusAsDouble);
		}

		internal static bool Intersects(Coordinate coordinate1, Coordinate coordinate2)
		{
			return (coordinate1 == coordinate2);
		}

		internal static bool Intersects(Coordinate point, Segment segment)
		{
			Segment ptSeg = new Segment(segment.From, point);
			double dot1 = segment.DotProduct(ptSeg);

			//
			// If the intersection point is on the endpoint
			//
			if (dot1 <= 0)
				return point == segment.From;

			Segment ptSeg2 = new Segment(segment.To, point);
			Segment reverseSeg = new Segment(segment.To, segment.From);
			double dot2 = reverseSeg.DotProduct(ptSeg2);
			if (dot2 <= 0)
				return point == segment.To;

			// Okay, it's in the middle

			double dif_x = segment.DeltaLongitude();
			double dif_y = segment.DeltaLatitude();
			// scale is the fraction along the segment where the point projects. Example: segment
			// (0,0) to (10,0) and point (5,1) give dot1 50, squared length 100 and scale 0.5, so
			// the projected point is (5,0).
			double scale = dot1 / segment.MagnitudeSquared();
			double pt_x = segment.From.Longitude + dif_x * scale;
			double pt_y = segment.From.Latitude + dif_y * scale;

			// Matches within less than 2 units on each axis. With the example above, (5,1) matches
			// and (5,2) does not.
			return Math.Abs(pt_x - point.Longitude) < 2 && Math.Abs(pt_y - point.Latitude) < 2;
		}

		internal static bool Intersects(Coordinate coordinate, Viewport viewport)
		{
			return viewport.Contains(coordinate);
		}

		internal static bool Intersects(Coordinate coordinate, PointPath pointPath)
		{
			// A path with no points never intersects, because the loop doesn't run.
			if (pointPath.NumberOfPoints == 1)
				return coordinate == pointPath[0];
			for (int i = 0; i < pointPath.NumberOfPoints - 1; ++i)
			{
				Segment seg = new Segment(pointPath[i], pointPath[i + 1]);
				if (Intersects(coordinate, seg))
					return true;
			}
			return false;
		}

		internal static bool Intersects(Coordinate coordinate, Polygon area)
		{
			return area.Contains(coordinate);
		}

		internal static bool Intersects(Coordinate coordinate, Ellipse ellipse)
		{
			return ellipse.Contains(coordinate);
		}

		internal static bool Intersects(Segment segment1, Segment segment2)
		{
			var segmentIntersectionTester = new SegmentIntersectionTester(segment1);
			return segmentIntersectionTester.Intersects(segment2);
		}

		internal static bool Intersects(Segment segment, Viewport viewport)
		{
			/*
			 * Tricky: To ensure that if a line segment passes exactly thru one of the viewport's
			 * corners that it's not detected as intersecting, it is crucial to check the
			 * caller's line segment against this viewport object rather than checking
			 * against the caller's segment.  If the viewport wasn't checked against the
			 * caller's segment, then the pieces of the viewport's segments would be intersecting
			 * and counting on themselves.
			 */
			if (viewport.Contains(segment.From) || viewport.Contains(segment.To))
				return true;
			// Both endpoints are outside here, so the remaining case is a segment passing through
			// the viewport.
			if (viewport.IntersectsSide(segment))
				return true;

			return false;
		}

		internal static bool Intersects(Segment segment, PointPath pointPath)
		{
			//
			// Special case for a pointPath with single point
			//
			if (pointPath.NumberOfPoints == 1)
				return Intersects(pointPath[0], segment);

			//
			// For each segment in the pointPath, see if it intersects the given segment.
			//
			Segment pathSegment = new Segment();
			for (int i = 0; i < pointPath.NumberOfPoints - 1; ++i)
			{
				pathSegment.From = pointPath[i];
				pathSegment.To = pointPath[i + 1];
				if (Intersects(segment, pathSegment))
					return true;
			}
			return false;
		}

		internal static bool Intersects(Segment segment, Polygon area)
		{
			/*
			 * Tricky: To ensure that if a line segment passes exactly thru one of the polygon's
			 * points that it's not detected as intersecting, it is crucial to check the
			 * caller's line segment against this polygon object rather than checking
			 * against the caller's segment.  If the polygon wasn't checked against the
			 * caller's segment, then the pieces of the polygon's segments would be intersecting
			 * and counting on themselves.
			 */
			if (area.Contains(segment.From) || area.Contains(segment.To))
				return true;
			if (area.IntersectsSide(segment))
				return true;

			return false;
		}

		internal static bool Intersects(Segment segment, Ellipse ellipse)
		{
			if (ellipse.Contains(segment.From) || ellipse.Contains(segment.To))
				return true;
			if (ellipse.IntersectsSide(segment))
				return true;

			return false;
		}

		internal static bool Intersects(Viewport viewport1, Viewport viewport2)
		{
			// Check to ensure that the surrounding box is completely
			// outside of this box, if so then return false
			return (viewport2.Right >= viewport1.Left
				&& viewport2.Left <= viewport1.Right
				&& viewport2.Bottom <= viewport1.Top
				&& viewport2.Top >= viewport1.Bottom);
		}

		internal static bool Intersects(Viewport viewport, PointPath pointPath)
		{
			#region SpecialCases

			// Specialized case for a single point
			if (pointPath.NumberOfPoints == 1)
				return Intersects(pointPath[0], viewport);

			#endregion SpecialCases

			#region CheckSegments

			/* Check each segment between the points of the pointpath
			 * Always check path segments against the viewport segments.
			 * If viewport first point was an argument, it'd be buggy
			 * if the segments crosses vertically or horizontally along
			 * the line of one of the viewport points.
			 */
			Segment pathSegment = new Segment();
			for (int i = 0; i < pointPath.NumberOfPoints - 1; ++i)
			{
				pathSegment.From = pointPath[i];
				pathSegment.To = pointPath[i + 1];
				// ApproxIntersect screens each segment before the exact test, and both must pass.
				if (pathSegment.ApproxIntersect(viewport))
					if (pathSegment.Intersects(viewport))
						return true;
			}

			#endregion CheckSegments

			return false;
		}

		internal static bool Intersects(Viewport viewport, Polygon area)
		{
			#region CheckSegments

			int curPointIndex = area.NumberOfPoints;
			if (area.NumberOfPoints >= 2 && area[0] == area[area.NumberOfPoints - 1])
				--curPointIndex;

			/* Check each segment of the area
			 ** Always check preimeter segments against the viewport segments.
			 ** If viewport first point was an argument, it'd be buggy
			 ** if the segments crosses vertically or horizontally along
			 ** the line of one of the viewport points.
			 */
			Segment perimeterSegment = new Segment();
			for (int i = 0; i < curPointIndex; ++i)
			{
				int j = i + 1;
				if (i == area.NumberOfPoints - 1)
					j = 0;

				perimeterSegment.From = area[i];
				perimeterSegment.To = area[j];
				if (Intersects(perimeterSegment, viewport))
					return true;
			}
			#endregion CheckSegments
			#region CheckOneCornerPoint
			/** Check if one corner of the viewport is on the inside of the polygon **/
			if(Intersects(viewport.UpperLeft, area))
				return true;

			#endregion CheckOneCornerPoint
			return false;
		}

		internal static bool Intersects(Viewport viewport, Ellipse ellipse)
		{
			// Check if the center of the ellipse is inside of the viewport
			if (Intersects(ellipse.CenterCoordinate, viewport))
				return true;
			// check the side of the viewport from top-left to bottom-left
			if (Intersects(new Segment(viewport.UpperLeft,
				viewport.LowerLeft), ellipse))
				return true;
			// check the side of the viewport from bottom-left to bottom-right
			if (Intersects(new Segment(viewport.LowerLeft,
				viewport.LowerRight), ellipse))
				return true;
			// check the side of the viewport from bottom-right to top-right
			if (Intersects(new Segment(viewport.LowerRight,
				viewport.UpperRight), ellipse))
				return true;
			// check the side of the viewport from top-right to top-left
			if (Intersects(new Segment(viewport.UpperRight,
				viewport.UpperLeft), ellipse))
				return true;
			return false;
		}

		internal static bool Intersects(PointPath pointPath1, PointPath pointPath2)
		{
			/*
			 * These two objects may both be paths or one maybe a point or both maybe points.
			 */

			// Special case for first object being a single point
			if (pointPath1.NumberOfPoints == 1)
				return Intersects(pointPath1[0], pointPath2);

			// Special case for the second object being a single point
			if (pointPath2.NumberOfPoints == 1)
				return Intersects(pointPath2[0], pointPath1);

			/*
			 * Compare each segment against each other segment
			 */
			Segment segment1 = new Segment();

			// Each pair of consecutive points forms a segment, so every segment of one path is
			// compared with every segment of the other.
			for (int i = 1; i < pointPath1.NumberOfPoints; ++i)
			{
				segment1.From = pointPath1[i - 1];
				segment1.To = pointPath1[i];
				// Compare against the 2nd object
				Segment segment2 = new Segment();

				for (int j = 1; j < pointPath2.NumberOfPoints; ++j)
				{
					segment2.From = pointPath2[j - 1];
					segment2.To = pointPath2[j];

					if (Intersects(segment1, segment2))
						return true;
				}
			}

			return false;
		}

		internal static bool Intersects(PointPath pointPath, Polygon area)
		{
			// Special Case for PointPath object being a single point
			if (pointPath.NumberOfPoints == 1)
				return Intersects(pointPath[0], area);

			Segment segment1 = new Segment();

			// For each segment of the path, check to see if
			// that particular segment intersects this whole area
			for (int i = 1; i < pointPath.NumberOfPoints; ++i)
			{
				segment1.From = pointPath[i - 1];
				segment1.To = pointPath[i];
				if (Intersects(segment1, area))
					return true;
			}

			return false;
		}

		internal static bool Intersects(PointPath pointPath, Ellipse ellipse)
		{
			// Special Case for PointPath object being a single point
			if (pointPath.NumberOfPoints == 1)
				return Intersects(pointPath[0], ellipse);

			Segment segment1 = new Segment();

			// For each segment of the path, check to see if
			// that particular segment intersects this whole area
			for (int i = 1; i < pointPath.NumberOfPoints; ++i)
			{
				segment1.From = pointPath[i - 1];
				segment1.To = pointPath[i];
				if (Intersects(segment1, ellipse))
					return true;
			}

			return false;
		}

		internal static bool Intersects(Polygon area1, Polygon area2)
		{
			// Bounding-box screen. When it fails, no edge needs checking.
			if (!area1.ApproxIntersects(area2.BoundingBox()))
				return false;

			int curPointIndex = area1.NumberOfPoints;
			if (area1.NumberOfPoints >= 2 && area1[0] == area1[area1.NumberOfPoints - 1])
				--curPointIndex;

			Segment segment1 = new Segment();
			// For each segment of this area, check to see
			// if it intersects the entire other area
			for (int i = 0; i < curPointIndex; ++i)
			{
				int j = i + 1;
				if (i == area1.NumberOfPoints - 1)
					j = 0;

				segment1.From = area1[i];
				segment1.To = area1[j];
				if (Intersects(segment1, area2))
					return true;
			}

			// The edge test already catches area1 lying inside area2, because each edge's
			// endpoints are tested for containment. This catches area2 lying wholly inside area1,
			// where no edge of area1 touches it.
			if (area2.NumberOfPoints > 0 && Intersects(area2[0], area1))
				return true;

			return false;
		}

		internal static bool Intersects(Polygon area, Ellipse ellipse)
		{
			// Check each segment of the polygon to see if
			// any of them intersect the ellipse
			Segment segment = new Segment();
			// The modulo closes the polygon back to its first point. If the last point already
			// repeats the first, the final segment has zero length.
			for (int i = 1; i <= area.NumberOfPoints; ++i)
			{
				segment.From = area[i - 1];
				segment.To = area[i % area.NumberOfPoints];
				if (Intersects(segment, ellipse))
					return true;
			}

			// At this point, no segment was found to intersect the ellipse
			// so just check if the center of the ellipse is
			// in the interior of the polygon
			if (Intersects(ellipse.CenterCoordinate, area))
				return true;

			return false;
		}

		internal static bool Intersects(Ellipse ellipse1, Ellipse ellipse2)
		{
			// Check to see if the two surrounding boxes intersect
			return ellipse1.BoundingBox().Intersects(ellipse2.BoundingBox());
		}

		/// <summary>
		/// Self-intersection test for a path. checkLastToFirstSegment adds the closing segment from
		/// the last point back to the first, reached through the modulo. Fewer than two points
		/// never intersect.
		/// </summary>
		internal static bool Intersects(PointPath points, bool checkLastSegmentOnly, bool checkLastToFirstSegment)
		{
			if (points.NumberOfPoints < 2)
				return false;

			Segment firstSegment = new Segment();
			Segment segment = new Segment();

			int startIndex;
			if (checkLastToFirstSegment)
				startIndex = points.NumberOfPoints;
			else
				startIndex = points.NumberOfPoints - 1;

			// For each path segment (ie. from 1 to 2, from 2 to 3 etc) ...
			for (int i = startIndex; i > 0; --i)
			{
				// compare the path segment at this point
				// against all the remaining segments in the path
				firstSegment.From = points[i - 1];
				firstSegment.To = points[i % points.NumberOfPoints];

				for (int j = i - 1; j > 0; --j)
				{
					segment.From = points[j - 1];
					segment.To = points[j];
					// Neighbouring segments always meet at their shared vertex. For those pairs,
					// only the far endpoint is tested against the other segment, so the shared
					// vertex alone doesn't count but folding back along it does.
					if (firstSegment.To == segment.From)
					{
						if (Intersects(firstSegment.From, segment))
							return true;
					}
					else if (firstSegment.From == segment.To)
					{
						if (Intersects(firstSegment.To, segment))
							return true;
					}
					else if (Intersects(firstSegment, segment))
						return true;
				}

				// Some times we don't need to check ALL segments combinations
				// and can thus gain much efficiency by checking only the most
				// recently added segment against all others.
				if (checkLastSegmentOnly)
					break;
			}
			return false;
		}

		internal static bool IntersectsSide(Segment segment, Viewport viewport)
		{
			// Check for intersection with the top of the viewport
			Coordinate topRightCoordinate = new Coordinate(viewport.LowerRight.Longitude, viewport.UpperLeft.Latitude);
			if (segment.Intersects(new Segment(viewport.UpperLeft, topRightCoordinate)))
				return true;

			// Check for intersection with the right side of the viewport
			if (segment.Intersects(new Segment(topRightCoordinate, viewport.LowerRight)))
				return true;

			// Check for intersection with the bottom side of the viewport
			Coordinate bottomLeftCoordinate = new Coordinate(viewport.UpperLeft.Longitude, viewport.LowerRight.Latitude);
			if (segment.Intersects(new Segment(viewport.LowerRight, bottomLeftCoordinate)))
				return true;

			// Check for intersection with the left side of the viewport
			if (segment.Intersects(new Segment(bottomLeftCoordinate, viewport.UpperLeft)))
				return true;

			return false;
		}

		/// <summary>
		/// True only for overlapping boxes where neither surrounds the other.
		/// </summary>
		internal static bool IntersectsSide(Viewport viewport1, Viewport viewport2)
		{
			// First check if these two boxes intersect each other
			if (!viewport1.Intersects(viewport2))
				return false;

			// If one box surrounds the other, then there is no intersect happening,
			// only one box completely contained within the other box
			if (viewport1.Surrounds(viewport2) || viewport2.Surrounds(viewport1))
				return false;

			return true;
		}

		internal static bool IntersectsSide(Segment segment, Polygon polygon)
		{
			Coordinate[] coordinates = polygon.ToArray();
			int numSegmentsToCheck = coordinates.Length;
			// First() throws on an empty polygon.
			if (coordinates.First() == coordinates.Last())
				--numSegmentsToCheck;

			// Check each segment of the polygon to see if this segment
			// intersects any of those segments.  The very last point
			// in a polygon repeats the first point, so there's no need
			// to check an additional segment between the first and last points.
			Segment polygonSegment = new Segment();
			for (int i = 0; i < numSegmentsToCheck; ++i)
			{
				int j = i + 1;
				if (i == coordinates.Length - 1)
					j = 0;

				polygonSegment.From = coordinates[i];
				polygonSegment.To = coordinates[j];
				if (segment.Intersects(polygonSegment))
					return true;
			}

			return false;
		}

		internal static bool IntersectsSide(Segment segment, Ellipse ellipse)
		{
			// Uses the ellipse's bounding box, so the result is true whenever the segment crosses
			// that box.
			return segment.Intersects(ellipse.BoundingBox());
		}

		internal static Side CalculateSide(Coordinate point, Segment segment)
		{
			int a = segment.From.Longitude;
			int b = segment.From.Latitude;
			int c = segment.To.Longitude;
			int i = segment.To.Latitude;
			int m = point.Longitude;
			int p = point.Latitude;

			// Determine if the point "p" lies above, below, or
			// right on the line "ptFrm ----> ptTo"
			long sum = (long)(m - a) * (i - b) - (long)(p - b) * (c - a);

			//
			// EXACTLY_ON means that the point falls on the line and exactly between the two
			// points on the line.
			//
			// ON means that it is exactly on the line, but that the point's
			// position falls outside the bounds of the starting and ending points
			// of this Segment.
			//
			// RIGHT is on the right side, LEFT is on the left side.
			Side side;
			if (sum > 0)
			{
				side = Side.Right;
			}
			else if (sum < 0)
			{
				side = Side.Left;
			}
			else
			{
				int x, y;
				if (c >= a)
				{
					x = a;
					y = c;
				}
				else
				{
					x = c;
					y = a;
				}
				int m2, n;
				if (i >= b)
				{
					m2 = b;
					n = i;
				}
				else
				{
					m2 = i;
					n = b;
				}

				// Check if the point's exact position falls within
				// the starting and ending points of this Segment
				if (m >= x && m <= y && p >= m2 && p <= n)
					side = Side.ExactlyOn;
				else
					side = Side.On;
			}
			return side;
		}

		internal static Coordinate FindIntersection(Segment seg1, Segment seg2)
		{
			if (!seg1.Intersects(seg2))
				return Coordinate.Invalid;

			Equation eq1 = GetEquation(seg1);
			Equation eq2 = GetEquation(seg2);

			return FindIntersection(eq1, eq2);
		}

		internal static Coordinate FindIntersection(Equation eq1, Equation eq2)
		{
			// If both equations are vertical, CoordinateFor throws InvalidOperationException.
			if (eq1.IsVertical)
			{
				return eq2.CoordinateFor(eq1.xIntercept);
			}
			else if (eq2.IsVertical)
			{
				return eq1.CoordinateFor(eq2.xIntercept);
			}

			// Solves m1*x + b1 = m2*x + b2. Example: slopes 1 and -1 with intercepts 0 and 4 give
			// x = 4 / 2 = 2. Equal slopes divide by zero in double arithmetic, which gives
			// infinity or NaN rather than throwing.
			double x = (eq2.yIntercept - eq1.yIntercept) / (eq1.slope - eq2.slope);
			return eq1.CoordinateFor(x);
		}

		internal static Equation GetEquation(Segment segment)
		{
			double slope = FindSlope(segment);
			// A segment with no change in latitude gives an infinite slope and becomes a
			// constant-latitude equation.
			if (double.IsInfinity(slope))
				return new Equation(segment.To.LatitudeAsDouble);

			double yIntercept = FindYIntercept(segment, slope);

			return new Equation(slope, yIntercept);
		}

		internal static double FindSlope(Segment segment)
		{
			double dif_longitude = segment.To.LongitudeAsDouble - segment.From.LongitudeAsDouble;
			double dif_latitude = segment.To.LatitudeAsDouble - segment.From.LatitudeAsDouble;
			// Longitude change per unit of latitude. Example: (lat 0, lon 0) to (lat 2, lon 6)
			// gives 3.
			return (dif_longitude / dif_latitude);
		}

		internal static double FindYIntercept(Segment segment, double slope)
		{
			// Longitude where latitude is 0. Example: From at lat 1, lon 5 with slope 3 gives 2.
			return segment.From.LongitudeAsDouble - segment.From.LatitudeAsDouble * slope;
		}
	}
}
