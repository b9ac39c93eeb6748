using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Base.Spatial
{
	/// <summary>
	/// This static class holds the utilities used in Spatial calculations.
	/// </summary>
	public static class SpatialUtilities
	{
		#region Constants
		/// <summary>
		/// Table size: one factor per tenth of a degree, from 0.1 to 90.0. The bucket code also
		/// uses this value as 90 degrees counted in tenths.
		/// </summary>
		private const int NumberOfConLatLngs = 900;

		/// <summary>
		/// The resolution of the Latitude Longitude pairs in all databases.
		/// A LatDiv has approximately the same length as a longitude division.
		/// E.g. Is the distance between 10,0000 and 10,00001 the same as the distance between 10,00000 and 10.00001.
		/// It's the same difference in latitude and longitude, but not the same distance.
		/// (At the equator these two lengths are the same, but as we move away from the equator the difference of one longitude
		/// becomes shorter than the difference in latitude).
		/// </summary>
		private const double LatDegreesMillionthsPerDiv = 100000.0;

		/// <summary>
		/// One degree millionth is "one" millionth of one degree.
		/// </summary>
		private const double OneDegreeMillionths = 1000000.0;

		/// <summary>
		/// The measure of the longitude for DivPtr elements.
		/// </summary>
		private const double DivConLong = 0.00001;
		#endregion // Constants

		#region Pre-Calculated Values
		/// <summary>
		/// These points are all correction factors for the off-center latitude/longitude values.
		/// </summary>
		private static volatile double[] _conLongs;
		#endregion // Pre-Calculated Values

		#region Thread Locks
		/// <summary>
		/// Guards the one-time build of _conLongs in CalcApproxLookupEuclidDist.
		/// </summary>
		private static readonly object _lockConPreCalc = new object();
		#endregion // Thread Locks

		#region Methods
		/// <summary>
		/// Returns the miles per degree of Longitude at given latitude.
		/// </summary>
		/// <param name="latitude">Latitude in degrees to use for the calculation.</param>
		/// <returns>Miles per degree longitude.</returns>
		public static double GetMilesPerDegreeLongitude(double latitude)
		{
			// This is the great-circle distance between two points on the same parallel, one
			// degree of longitude apart.
			return GetSphericalDistance(latitude, 0.0, latitude, 1);
		}

		/// <summary>
		/// Returns the ConLong factor by latitude.
		/// </summary>
		/// <param name="latitude">Latitude in degrees to use for the calculation.</param>
		/// <returns>Calculated ConLNG factor.</returns>
		public static double GetAdjConLng(double latitude)
		{
			// Latitudes outside -90..90 fall back to the fixed ConLNG factor instead of a computed
			// one.
			if (latitude > 90.0 || latitude < -90.0)
			{
				return SpatialConstants.ConLNG;
			}

			var latRadians = latitude / SpatialConstants.DegreesPerRadian;
			var cosLat = Math.Cos(latRadians);
			var sinLat = Math.Sin(latRadians);

			// This is the spherical law of cosines with both latitudes equal, taking the longitude
			// term from CosOneDegLong. It gives the central angle in degrees, and scaling by
			// ConLAT puts it in the same units as the latitude factor.
			return Math.Acos(sinLat*sinLat + cosLat*cosLat * SpatialConstants.CosOneDegLong) *
				SpatialConstants.DegreesPerRadian * SpatialConstants.ConLAT;
		}

		/// <summary>
		/// Pre-calculates the con longs.
		/// Reference: LocCet, ValOneDegLngCosCet, UtilDLLPrivate.cpp, DBI-Legacy.
		/// </summary>
		private static void PreCalcConLongs()
		{
			var conLongs = new double[NumberOfConLatLngs];
			for (var currentLat = 0; currentLat < NumberOfConLatLngs; currentLat++)
			{
				// Entry i holds the factor for latitude (i + 1) tenths of a degree, so entry 0 is
				// 0.1 and entry 899 is 90.0.
				var lat = (currentLat + 1)*LatDegreesMillionthsPerDiv/OneDegreeMillionths;
				conLongs[currentLat] = GetAdjConLng(lat);
			}
			// The table is filled in a local array and published in one write to the volatile
			// field. A reading thread therefore never sees a half-filled table.
			_conLongs = conLongs;
		}

		/// <summary>
		/// Calculates an approximated euclidean distance in 100ths of a mile between c1 and c2 using lookup tables.
		/// </summary>
		/// <param name="c1">Location input 1.</param>
		/// <param name="c2">Location input 2.</param>
		/// <returns>100ths of a mile.</returns>
		public static double CalcApproxLookupEuclidDist(Coordinate c1, Coordinate c2)
		{
			// PreCalc conlongs
			if (_conLongs == null)
			{
				lock (_lockConPreCalc)
				{
					// The null check is repeated under the lock so only one thread builds the
					// table and the others reuse it.
					if (_conLongs == null)
					{
						PreCalcConLongs();
					}
				}
			}

			// The mean of two latitudes in millionths of a degree, times 0.00001, gives tenths of
			// a degree. Abs folds southern latitudes onto the northern table. For example,
			// 40,000,000 and 42,000,000 give 41,000,000, which is index 410.
			var index = Math.Abs((c1.Latitude + c2.Latitude) >> 1) * DivConLong;

			// The cast truncates, so 410.7 uses entry 410.
			var conLong = _conLongs[(int)index];


			var diffLngDegrees = Math.Abs(c1.Longitude - c2.Longitude) * conLong;
			var diffLatDegrees = Math.Abs(c1.Latitude - c2.Latitude) * SpatialConstants.ConLAT;

			return Math.Sqrt(diffLngDegrees * diffLngDegrees + diffLatDegrees * diffLatDegrees) / 100.0;
		}

		/// <summary>
		/// Finds the spherical distance between two locations.
		/// Reference: SphericalDistance(), ConLL_Factors.cpp, SpatialLib4.
		/// </summary>
		/// <param name="lat1">Latitude in decimal degrees of location 1.</param>
		/// <param name="lng1">Longitude in decimal degrees of location 1.</param>
		/// <param name="lat2">Latitude in decimal degrees of location 2.</param>
		/// <param name="lng2">Longitude in decimal degrees of location 2.</param>
		/// <returns>Distance between two points in miles.</returns>
		public static double GetSphericalDistance(double lat1, double lng1, double lat2, double lng2)
		{
			var phi1 = lat1 / SpatialConstants.DegreesPerRadian;
			var phi2 = lat2 / SpatialConstants.DegreesPerRadian;
			var delta = Math.Abs(lng1 - lng2) / SpatialConstants.DegreesPerRadian;

			var acosValue = Math.Sin(phi1) * Math.Sin(phi2) + Math.Cos(phi1) * Math.Cos(phi2) * Math.Cos(delta);
			// Rounding can push the sum just past 1 or -1, for example for identical points, and
			// Math.Acos returns NaN there.
			if (acosValue > 1.0)
			{
				acosValue = 1.0;
			}
			else if (acosValue < -1.0)
			{
				acosValue = -1.0;
			}

			return Math.Acos(acosValue) * SpatialConstants.DegreesPerRadian *
				SpatialConstants.MilesPerDegreeLatitude;
		}

		/// <summary>
		/// Finds the distance between two points in 100ths of a mile.
		/// Imported from SpatialLib (conllfunctions.cpp)
		/// </summary>
		/// <param name="lat1">First Latitude.</param>
		/// <param name="lng1">First Longitude.</param>
		/// <param name="lat2">Second Latitude.</param>
		/// <param name="lng2">Second Longitude.</param>
		/// <returns>Distance.</returns>
		public static double GetDistance(double lat1, double lng1, double lat2, double lng2)
		{
			// This is a flat approximation: the longitude difference is scaled by the factor at
			// the mean latitude, and the latitude difference by ConLAT.
			var cLong = GetAdjConLng((lat1 + lat2) / 2);
			var xDist = (lng1 - lng2) * cLong * SpatialConstants.MillionthsToDecimalDegreesFactor;
			var yDist = (lat1 - lat2) * SpatialConstants.ConLAT * SpatialConstants.MillionthsToDecimalDegreesFactor;

			return Math.Sqrt(xDist * xDist + yDist * yDist) / 100.0;
		}

		/// <summary>
		/// Gets an offset point from a point given a bearing.
		/// </summary>
		/// <param name="point">Basis Point.</param>
		/// <param name="distance">Distance from Basis Point.</param>
		/// <param name="bearing">Bearing from Basis Point.</param>
		/// <returns>Offset Point.</returns>
		public static Coordinate GetOffsetPoint(Coordinate point, double distance, double bearing)
		{
			double lat;
			double lng;
			GetOffsetPoint(point.LatitudeAsDouble, point.LongitudeAsDouble, distance, bearing, out lat, out lng);
			// The Coordinate constructor takes longitude first.
			return new Coordinate(lng, lat);
		}

		/// <summary>
		/// Gets an offset point from a point given a bearing.
		/// </summary>
		/// <param name="lat">Latitude of starting point.</param>
		/// <param name="lng">Longitude of starting point.</param>
		/// <param name="distance">Distance from starting point.</param>
		/// <param name="bearing">Bearing from starting point.</param>
		/// <param name="offsetPointLat">Latitude of the new point.</param>
		/// <param name="offsetPointLong">Longitude of the new point.</param>
		public static void GetOffsetPoint(double lat, double lng, double distance, double bearing, out double offsetPointLat, out double offsetPointLong)
		{
			var latAngle = lat / SpatialConstants.DegreesPerRadian;
			var longAngle = lng / SpatialConstants.DegreesPerRadian;
			var bearingAngle = bearing / SpatialConstants.DegreesPerRadian;

			// Miles divided by the earth radius give the angular distance in radians.
			var distanceAngle = distance / SpatialConstants.RadiusOfEarthInMiles;

			var offsetPointLatAngle = Math.Asin(Math.Sin(latAngle) * Math.Cos(distanceAngle) + Math.Cos(latAngle) * Math.Sin(distanceAngle) * Math.Cos(bearingAngle));
			var value = Math.Sin(bearingAngle) * Math.Sin(distanceAngle) / Math.Cos(latAngle);
			var offsetPointLongAngle = Math.Asin(value);
			// This brings the longitude into [-π, π). Adding 3π keeps the dividend positive, since
			// C# % keeps the sign of the dividend. For example, 190° becomes -170°.
			var tmpLng = (longAngle + offsetPointLongAngle + 3.0 * Math.PI) % (2.0 * Math.PI) - Math.PI;

			offsetPointLat = offsetPointLatAngle * SpatialConstants.DegreesPerRadian;
			offsetPointLong = tmpLng * SpatialConstants.DegreesPerRadian;
		}

		/// <summary>
		/// Finds the initial bearing of two points.
		/// Reference: calcInitialBearingFromPreciseCoordinates, ConLL_ExportSvc.cpp, LocationServer.
		/// </summary>
		/// <param name="lat1">First Point Latitude.</param>
		/// <param name="lng1">First Point Longitude.</param>
		/// <param name="lat2">Second Point Latitude.</param>
		/// <param name="lng2">Second Point Longitude.</param>
		/// <returns>Degrees Bearing of two points.</returns>
		public static double GetBearing(double lat1, double lng1, double lat2, double lng2)
		{
			var u = lat1 / SpatialConstants.DegreesPerRadian;
			var v = lat2 / SpatialConstants.DegreesPerRadian;

			var dL = (lng2 - lng1) / SpatialConstants.DegreesPerRadian;

			var y = Math.Sin(dL) * Math.Cos(v);
			var x = Math.Cos(u) * Math.Sin(v) - Math.Sin(u) * Math.Cos(v) * Math.Cos(dL);

			// Atan2 gives -180..180 degrees; adding 360 and taking % 360 maps the result to
			// 0..360, so -90 becomes 270.
			return (Math.Atan2(y, x) * SpatialConstants.DegreesPerRadian + 360) % 360;
		}

		/// <summary>
		/// Determines whether a point is within an ellipse with given radii.
		/// </summary>
		/// <param name="lat">Latitude of point.</param>
		/// <param name="lng">Longitude of point.</param>
		/// <param name="ellipseLat">Latitude of ellipse center.</param>
		/// <param name="ellipseLng">Longitude of ellipse center.</param>
		/// <param name="latRadius">Latitude radius of ellipse.</param>
		/// <param name="lngRadius">Longitude radius of ellipse.</param>
		/// <returns>BOOL 1 Yes 0 No.</returns>
		public static bool IsPointInEllipse(double lat, double lng, double ellipseLat, double ellipseLng, double latRadius, double lngRadius)
		{
			var xDiff = lng - ellipseLng;
			var yDiff = lat - ellipseLat;
			// The differences and the radii must be in the same units. A zero radius makes its
			// term infinity or NaN, so the result is then always false.
			var ret = xDiff * xDiff / (lngRadius * lngRadius) + yDiff * yDiff / (latRadius * latRadius);

			return ret <= 1.0;
		}

		public static CompassDirection FromBearing(double directionAngle)
		{
			// Shifting by half of a 45° sector centres each sector on its direction. Bearings up
			// to 22.5 are North, and those above that up to 67.5 are Northeast.
			directionAngle = directionAngle + 22.5;

			if (directionAngle <= 45)
				return CompassDirection.North;
			else if (directionAngle <= 90)
				return CompassDirection.Northeast;
			else if (directionAngle <= 135)
				return CompassDirection.East;
			else if (directionAngle <= 180)
				return CompassDirection.Southeast;
			else if (directionAngle <= 225)
				return CompassDirection.South;
			else if (directionAngle <= 270)
				return CompassDirection.Southwest;
			else if (directionAngle <= 315)
				return CompassDirection.West;
			else if (directionAngle <= 360)
				return CompassDirection.Northwest;
			// Bearings above 337.5 pass 360 after the shift and wrap to North; for example, 350
			// becomes 372.5.
			return CompassDirection.North;
		}

		public static CompassDirectionExt FromBearingToCompassDirectionExt(double directionAngle)
		{
			// This uses the same scheme with sixteen 22.5° sectors, shifted by half a sector.
			directionAngle = directionAngle + 11.25;

			if (directionAngle <= 22.5)
				return CompassDirectionExt.North;
			else if (directionAngle <= 45)
				return CompassDirectionExt.NorthNortheast;
			else if (directionAngle <= 67.5)
				return CompassDirectionExt.Northeast;
			else if (directionAngle <= 90)
				return CompassDirectionExt.EastNortheast;
			else if (directionAngle <= 112.5)
				return CompassDirectionExt.East;
			else if (directionAngle <= 135)
				return CompassDirectionExt.EastSoutheast;
			else if (directionAngle <= 157.5)
				return CompassDirectionExt.Southeast;
			else if (directionAngle <= 180)
				return CompassDirectionExt.SouthSoutheast;
			else if (directionAngle <= 202.5)
				return CompassDirectionExt.South;
			else if (directionAngle <= 225)
				return CompassDirectionExt.SouthSouthwest;
			else if (directionAngle <= 247.5)
				return CompassDirectionExt.Southwest;
			else if (directionAngle <= 270)
				return CompassDirectionExt.WestSouthwest;
			else if (directionAngle <= 292.5)
				return CompassDirectionExt.West;
			else if (directionAngle <= 315)
				return CompassDirectionExt.WestNorthwest;
			else if (directionAngle <= 337.8)
				return CompassDirectionExt.Northwest;
			else if (directionAngle <= 360)
				return CompassDirectionExt.NorthNorthwest;

			return CompassDirectionExt.North;
		}

		/// <summary>
		/// Returns the number of the bucket file holding the point. Files cover 2.5° of latitude by
		/// 5° of longitude, with 72 per row, and coordinates are in millionths of a degree. For
		/// example, latitude 40,000,000 and longitude -75,000,000 give row 52 and column 15, which
		/// is file 3759.
		/// </summary>
		public static int BucketFileNumberOfPoint(Coordinate point)
		{
			const int conLats = NumberOfConLatLngs;
			const int conLngs = 1800;
			const int latChunkSize = 2500000;
			const int lngChunkSize = 5000000;
			const int latFileChunkSize = 25;
			const int lngFileChunkSize = 50;

			var latitude = point.Latitude;
			var longitude = point.Longitude;
			var latDivisions = latitude / latChunkSize;

			// Integer division truncates toward zero. The decrement turns it into a floor for
			// negative values off a chunk boundary, so -1,000,000 gives -1, not 0.
			if (latitude < 0 && latitude % latChunkSize != 0)
			{
				latDivisions--;
			}

			// Dividing by 100000 gives tenths of a degree, so chunk starts are 25 apart here and
			// 50 apart for longitude.
			var startLat = (latDivisions * latChunkSize) / 100000;
			// Southern rows count by distance from the equator, and northern rows are moved past
			// them by 900 tenths. Longitude does the same with 1800.
			var latOffset = (startLat <= 0 ? 0 : conLats);
			var longDivisions = longitude / lngChunkSize;

			if (longitude < 0 && longitude % lngChunkSize != 0)
			{
				longDivisions--;
			}

			var startLng = (longDivisions * lngChunkSize) / 100000;
			var longOffset = (startLng <= 0 ? 0 : conLngs);

			// 2 * 1800 / 50 = 72 files per latitude row.
			var bucketFileId = ((Math.Abs(startLat) + latOffset) / latFileChunkSize) * (2 * conLngs / lngFileChunkSize) +
				((Math.Abs(startLng) + longOffset) / lngFileChunkSize);

			return bucketFileId;
		}

		public static IEnumerable<SpatialBucketID> BucketIDsOfPoint(Coordinate point)
		{
			// Covers detail levels 0 through 4.
			return Enumerable.Range(0, 5)
				.Select(detailLevel => BucketIDOfPoint(point, detailLevel));
		}

		/// <summary>
		/// The ID numbers cells inside the point's bucket file column by column: the longitude
		/// index times the latitude sections, plus the latitude index.
		/// </summary>
		public static SpatialBucketID BucketIDOfPoint(Coordinate point, int detailLevel)
		{
			var latitude = point.Latitude;
			var longitude = point.Longitude;
			var bucketFileNumber = BucketFileNumberOfPoint(point);
			var bucketLowerLeft = LowerLeftBucketFileCoordinate(bucketFileNumber);
			var longDiv = longitude - bucketLowerLeft.Longitude;
			var latDiv = latitude - bucketLowerLeft.Latitude;
			var longIndex = longDiv / SpatialBucketID.LongitudeRangeByDetailLevel[detailLevel];
			var latIndex = latDiv / SpatialBucketID.LatitudeRangeByDetailLevel[detailLevel];
			var id = longIndex * SpatialBucketID.LatitudeSectionsByDetailLevel[detailLevel] + latIndex;
			return new SpatialBucketID(bucketFileNumber, detailLevel, id);
		}

		public static IEnumerable<SpatialBucketID> BucketIDsOfViewport(Viewport viewport)
		{
			return BucketIDsOfViewport(viewport, Enumerable.Range(0, 5));
		}

		public static IEnumerable<SpatialBucketID> BucketIDsOfViewport(Viewport viewport, int detailLevel)
		{
			return BucketIDsOfViewport(viewport, new[] { detailLevel });
		}

		public static IEnumerable<SpatialBucketID> BucketIDsOfViewport(Viewport viewport, int minDetailLevel, int maxDetailLevel)
		{
			// Enumerable.Range throws when maxDetailLevel is less than minDetailLevel - 1. When it
			// equals minDetailLevel - 1, the sequence is empty.
			return BucketIDsOfViewport(viewport, Enumerable.Range(minDetailLevel, maxDetailLevel - minDetailLevel + 1));
		}

		/// <summary>
		/// Yields lazily, so each enumeration recomputes the cells. Lower viewport edges are
		/// floored and upper edges ceiled to the cell size, so partly covered cells are included.
		/// </summary>
		public static IEnumerable<SpatialBucketID> BucketIDsOfViewport(Viewport viewport, IEnumerable<int> detailLevels)
		{
			const int latChunkSize = 2500000;
			const int lngChunkSize = 5000000;

			var lowerLat = viewport.Bottom;
			var upperLat = viewport.Top;
			var lowerLng = viewport.Left;
			var upperLng = viewport.Right;
			foreach (var detailLevel in detailLevels)
			{
				var latRange = SpatialBucketID.LatitudeRangeByDetailLevel[detailLevel];
				var lngRange = SpatialBucketID.LongitudeRangeByDetailLevel[detailLevel];
				var latSections = SpatialBucketID.LatitudeSectionsByDetailLevel[detailLevel];

				var latDiv = lowerLat / latRange;
				if (lowerLat < 0 && lowerLat % latRange != 0)
				{
					latDiv--;
				}
				var lowerBorderLat = latDiv*latRange;

				var lngDiv = lowerLng / lngRange;
				if (lowerLng < 0 && lowerLng % lngRange != 0)
				{
					lngDiv--;
				}
				var leftBorderLng = lngDiv*lngRange;

				latDiv = upperLat / latRange;
				// Truncation already rounds negative values up, so only positive values off a
				// boundary need the increment.
				if (upperLat > 0 && upperLat % latRange != 0)
				{
					latDiv++;
				}
				var upperBorderLat = latDiv * latRange;

				lngDiv = upperLng / lngRange;
				if (upperLng > 0 && upperLng % lngRange != 0)
				{
					lngDiv++;
				}
				var rightBorderLng = lngDiv * lngRange;

				for (var lng = leftBorderLng; lng < rightBorderLng; lng += lngRange)
				{
					lngDiv = lng / lngChunkSize;
					if (lng < 0 && lng % lngChunkSize != 0)
					{
						 lngDiv--;
					}
					// Floors the cell to its file chunk, so the file number and in-file ID come
					// from the file's lower-left corner, as in BucketIDOfPoint.
					var baseLng = lngDiv * lngChunkSize;

					for (int lat = lowerBorderLat; lat < upperBorderLat; lat += latRange)
					{
						latDiv = lat / latChunkSize;
						if (lat < 0 && lat % latChunkSize != 0)
						{
							latDiv--;
						}
						var baseLat = latDiv * latChunkSize;

						var bucketFileNumber = BucketFileNumberOfPoint(new Coordinate(baseLng, baseLat));
						var id = ((lng - baseLng) / lngRange) * latSections + ((lat - baseLat) / latRange);
						yield return new SpatialBucketID(bucketFileNumber, detailLevel, id);
					}
				}
			}
		}

		public static int GetViewportBucketIDCount(Viewport viewport)
		{
			return GetViewportBucketIDCount(viewport, Enumerable.Range(0, 5));
		}

		public static int GetViewportBucketIDCount(Viewport viewport, int detailLevel)
		{
			return GetViewportBucketIDCount(viewport, new[] { detailLevel });
		}

		public static int GetViewportBucketIDCount(Viewport viewport, int minDetailLevel, int maxDetailLevel)
		{
			return GetViewportBucketIDCount(viewport, Enumerable.Range(minDetailLevel, maxDetailLevel - minDetailLevel + 1));
		}

		/// <summary>
		/// Must derive the same borders as BucketIDsOfViewport, so the count equals the number of
		/// IDs it yields.
		/// </summary>
		public static int GetViewportBucketIDCount(Viewport viewport, IEnumerable<int> detailLevels)
		{
			var count = 0;
			var lowerLat = viewport.Bottom;
			var upperLat = viewport.Top;
			var lowerLng = viewport.Left;
			var upperLng = viewport.Right;
			foreach (var detailLevel in detailLevels)
			{
				var latRange = SpatialBucketID.LatitudeRangeByDetailLevel[detailLevel];
				var lngRange = SpatialBucketID.LongitudeRangeByDetailLevel[detailLevel];
				var latSections = SpatialBucketID.LatitudeSectionsByDetailLevel[detailLevel];

				var latDiv = lowerLat / latRange;
				if (lowerLat < 0 && lowerLat % latRange != 0)
				{
					latDiv--;
				}
				var lowerBorderLat = latDiv*latRange;

				var lngDiv = lowerLng / lngRange;
				if (lowerLng < 0 && lowerLng % lngRange != 0)
				{
					lngDiv--;
				}
				var leftBorderLng = lngDiv*lngRange;

				latDiv = upperLat / latRange;
				if (upperLat > 0 && upperLat % latRange != 0)
				{
					latDiv++;
				}
				var upperBorderLat = latDiv * latRange;

				lngDiv = upperLng / lngRange;
				if (upperLng > 0 && upperLng % lngRange != 0)
				{
					lngDiv++;
				}
				var rightBorderLng = lngDiv * lngRange;

				var numBorderLngBuckets = rightBorderLng - leftBorderLng;

				var lngCount = numBorderLngBuckets / lngRange;
				if (numBorderLngBuckets % lngRange != 0)
				{
					lngCount++;
				}

				var numBorderLatBuckets = upperBorderLat - lowerBorderLat;

				var latCount = numBorderLatBuckets / latRange;
				if (numBorderLatBuckets % latRange != 0)
				{
					latCount++;
				}
				count += lngCount * latCount;
			}
			return count;
		}

		/// <summary>
		/// Inverts the row and column numbering of BucketFileNumberOfPoint. For example, file 3759
		/// gives latitude 40,000,000 and longitude -75,000,000.
		/// </summary>
		public static Coordinate LowerLeftBucketFileCoordinate(int fileNumber)
		{
			var latitude = (fileNumber / 72) * 25;
			// Rows past 900 tenths are northern; the rest are southern and are negated.
			if (latitude > NumberOfConLatLngs)
			{
				latitude -= NumberOfConLatLngs;
			}
			else
			{
				latitude *= -1;
			}

			var longitude = (fileNumber % 72) * 50;
			if (longitude > 1800)
			{
				longitude -= 1800;
			}
			else
			{
				longitude *= -1;
			}

			// Converts tenths of a degree back to millionths; longitude comes first.
			return new Coordinate(longitude * 100000, latitude * 100000);
		}
		#endregion // Methods
	}
}
