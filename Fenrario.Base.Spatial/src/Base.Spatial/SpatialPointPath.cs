/*
 * Finds the point on a polyline nearest to a reference point by first locating the nearest vertex
 * and then checking the segments on either side of it. On the first call to Closest, vertex
 * indices are grouped by standard spatial bucket. A caller-held SpatialSearchContext caches the
 * buckets ordered by distance from the reference point's bucket, so later queries from the same
 * bucket skip the sort.
 */
#region

using System.Collections.Generic;
using System.Linq;

#endregion

namespace Fenrario.Base.Spatial
{
	public class SpatialPointPath : PointPath
	{
		private Dictionary<SpatialBucketID, List<int>> _pointIndexesByBucketID;

		public SpatialPointPath(PointPath path) : base(path)
		{ }

		/// <summary>
		/// Returns Coordinate.Invalid with previousVertexIndex -1 when the path has fewer than two
		/// points; otherwise previousVertexIndex is the first vertex of the segment holding the
		/// returned point. A context should only be reused with the same path, because its cached
		/// bucket IDs are looked up in this path's dictionary.
		/// </summary>
		public Coordinate Closest(Coordinate refPoint, ref SpatialSearchContext searchContext, out int previousVertexIndex)
		{
			//
			// Construct Point Bucket Dictionary
			if(_pointIndexesByBucketID == null)
			{
				ConstructPointDictionary();
				// Any context passed in before the dictionary existed is replaced on the first
				// call.
				searchContext = new SpatialSearchContext();
			}
			if(searchContext == null)
				searchContext = new SpatialSearchContext();

			var bidds = searchContext.BucketIDsOrderedByDistance;
			var refBktID = SpatialUtilities.BucketIDOfPoint(refPoint, SpatialBucketType.SE_BUCKET_STANDARD);
			if(refBktID != searchContext.RefBucketID)
			{
				//
				// Order buckets by distance from ref point
				var refBktViewport = refBktID.GetBounds();
				bidds = _pointIndexesByBucketID
					.Select(kvp => new BucketIDDistance {BucketID = kvp.Key, Distance = kvp.Key.GetBounds().DistanceTo(refBktViewport)})
					.OrderBy(bidd => bidd.Distance).ToList();

				searchContext.RefBucketID = refBktID;
				searchContext.BucketIDsOrderedByDistance = bidds;
			}

			int closestPointIdx = -1;
			double minDist = double.MaxValue;

			//
			// Find closest vertex
			foreach(var bktDist in bidds)
			{
				// Buckets are sorted by distance to the reference bucket, so the loop stops at the
				// first bucket that is at least minDist away.
				if(bktDist.Distance >= minDist)
					break;

				var bucketID = bktDist.BucketID;
				var bucketVP = bucketID.GetBounds();
				if(bucketVP.DistanceTo(refPoint) < minDist)
				{
					//
					// Iterate through all included points
					var pointIndexes = _pointIndexesByBucketID[bktDist.BucketID];
					foreach(int n in pointIndexes)
					{
						var pt = this[n];
						var dist = pt.DistanceTo(refPoint);
						if(dist < minDist)
						{
							minDist = dist;
							closestPointIdx = n;
						}
					}
				}
			}

			//
			// Closest point on segment to ref point 
			previousVertexIndex = -1;
			var closestPoint = Coordinate.Invalid;
			var closestDist = double.MaxValue;
			if(closestPointIdx >= 0)
			{
				if(closestPointIdx > 0)
				{
					var seg = new Segment(this[closestPointIdx - 1], this[closestPointIdx]);
					closestPoint = seg.Closest(refPoint);
					closestDist = closestPoint.DistanceTo(refPoint);
					previousVertexIndex = closestPointIdx - 1;
				}

				if(closestPointIdx < (NumberOfPoints - 1))
				{
					var seg = new Segment(this[closestPointIdx], this[closestPointIdx + 1]);
					var closestPt2 = seg.Closest(refPoint);
					// When both segments give the same point, which happens at the shared vertex,
					// the earlier segment is kept.
					if(closestPt2 != closestPoint)
					{
						double dist = closestPt2.DistanceTo(refPoint);
						if(dist < closestDist)
						{
							closestPoint = closestPt2;
							closestDist = dist;
							previousVertexIndex = closestPointIdx;
						}
					}
				}
			}

			return closestPoint;
		}

		/// <summary>
		/// Consecutive points in the same bucket reuse the current list without a lookup, and a
		/// bucket entered again later appends to its existing list, so each list holds indices in
		/// ascending order.
		/// </summary>
		private void ConstructPointDictionary()
		{
			if(_pointIndexesByBucketID != null)
				_pointIndexesByBucketID.Clear();
			else
				_pointIndexesByBucketID = new Dictionary<SpatialBucketID, List<int>>();

			List<int> pointIndices = null;
			var curBktID = SpatialBucketID.InvalidID;
			for(int m = 0; m < NumberOfPoints; m++)
			{
				var bktID = SpatialUtilities.BucketIDOfPoint(this[m], SpatialBucketType.SE_BUCKET_STANDARD);
				if(curBktID != bktID)
				{
					if(!_pointIndexesByBucketID.TryGetValue(bktID, out pointIndices))
					{
						pointIndices = new List<int>();
						_pointIndexesByBucketID.Add(bktID, pointIndices);
					}
					curBktID = bktID;
				}
				pointIndices.Add(m);
			}
		}
	}

	/// <summary>
	/// RefBucketID starts invalid, so the first Closest call with a new context always sorts the
	/// buckets.
	/// </summary>
	public class SpatialSearchContext
	{
		internal SpatialBucketID RefBucketID;
		internal List<BucketIDDistance> BucketIDsOrderedByDistance;

		public SpatialSearchContext()
		{
			RefBucketID = SpatialBucketID.InvalidID;
		}
	}

	struct BucketIDDistance
	{
		public SpatialBucketID BucketID;
		public double Distance;

		public BucketIDDistance(SpatialBucketID bucketID, double distance)
		{
			BucketID = bucketID;
			Distance = distance;
		}
	}
}
