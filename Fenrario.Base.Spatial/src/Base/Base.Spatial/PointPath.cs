using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Base.IO;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Base.Spatial
{
    /// <summary>
    ///     Class to support a list of coordinates.
    /// </summary>
    [Serializable]
    public class PointPath : 
        ISpatial,
        ICollection<Coordinate>,
        IEquatable<PointPath>
    {
	    #region Compression

        /// <summary>
        /// Width of the per-point format descriptor. The encoder and decoder both read it, so
        /// changing it makes existing data unreadable.
        /// </summary>
        private static int _descriptorBitLen = 2;

        /// <summary>
        /// One growth step always covers the largest point record of 64 bits.
        /// </summary>
        private static readonly int _growthSize = 4096;   // how many bytes to grow by when needed

        /// <summary>
        /// The compressed format starts with a 32-bit integer giving the number of 
        /// (latitude, longitude) pairs in the polyline, if encodeNumberOfCoordinates is set.
        /// (In little endian order)
        /// Then the first coordinate consumes 8 bytes encoding the latitude and 
        /// longitude.
        /// All subsequent points consume a variable number of bytes, encoding the
        /// deltas from the previous point's latitude and longitude.  Since each 
        /// latitude or longitude component requires a signed integer, we start off
        /// with a 2-bit descriptor that describes the number of bits used to encode
        /// the next latitude and longitude components.  The descriptor assumes a
        /// little-endian interpretation of the bits.  Thus a descriptor of:
        /// 
        /// 00 means that the next delta latitude and delta longitude each fit into
        ///    a single signed byte.  6 bits are used to encode the delta latitude, but
        ///    the coordinate delta is bounded by 31 millionths of a degree (roughly 
        ///    3 meters).  8 bits are used to encode the coordinate delta longitude
        ///    (bounded by 127 millionths of a degree).  I.e.
        ///    
        ///    llllllbbbbbbbbdd for coordinate delta (dd)
        ///    where
        ///    dd = 00
        ///    l = latitude bits
        ///    b = longitude bits
        ///    
        /// 01 means that the next delta latitude and delta longitude each fit into
        ///    two signed bytes.  14 bits are used to encode the delta latitude, but
        ///    the coordinate delta is bounded by 8191 millionths of a degree (roughly 
        ///    1000 meters).  16 bits are used to encode the coordinate delta longitude
        ///    (bounded by roughly 32767 millionths of a degree). I.e.
        ///    
        ///    llllllllllllllbbbbbbbbbbbbbbbbdd for coordinate delta (dd)
        ///    
        /// 10 means that the next delta latitude is encoded in 30 bits and the
        ///    next delta longitude in 32 bits.
        /// </summary>
        /// <param name="points">List of points to encode</param>
        /// <param name="bitIx">
        /// Updated to be the index of the bit that should be the first free bit
        /// after the coordinates have been encoded.
        /// </param>
        /// <param name="bytes">
        /// Bytes to encode the points into.  This method might reallocate the array.
        /// On output the array will be resized to be exactly big enough to hold the
        /// encoded coordinates.
        /// If null is passed in for bytes, then a byte array will be allocated.
        /// </param>
        /// <param name="encodeNumberOfCoordinates">
        /// If true, then the number of coordinates in the list will be encoded
        /// as a 32-bit signed integer before the latitude/longitude pairs.
        /// </param>
        public static void EncodeCoordinateSequence(List<Coordinate> points, ref int bitIx, ref byte[] bytes,
                                                    bool encodeNumberOfCoordinates = false)
        {
            // An empty list writes nothing, not even the count, and leaves bytes unchanged, so
            // Compress returns null for an empty path.
            if (!points.Any())
            {
                return;
            }

            int deltaLatMillionths;
            int deltaLongMillionths;

            int absDeltaLat = 0;
            int absDeltaLong = 0;
            int absOfEncodableDelta;
            int coordIndex;

            if (encodeNumberOfCoordinates)
            {
                // A point record is at most 2+30+32 = 64 bits, so reserving 64 bits before every
                // point keeps the buffer large enough.
                ValidateBufferSize(ref bytes, bitIx, 32);
                BitEncoder.Encode(bytes, bitIx, 32, points.Count);
                bitIx += 32;
            }

            ValidateBufferSize(ref bytes, bitIx, 64);
            // Latitude is written before longitude, and the decoder reads them in that order.
            BitEncoder.Encode(bytes, bitIx, 32, points[0].Latitude);
            bitIx += 32;
            BitEncoder.Encode(bytes, bitIx, 32, points[0].Longitude);
            bitIx += 32;

            // We start encoding deltas starting with the second point.
            // The first point encoded is taken in as the "previous point".
            Coordinate previous = points[0];

            for (coordIndex = 1; coordIndex < points.Count; ++coordIndex)
            {
                ValidateBufferSize(ref bytes, bitIx, 64);
                Coordinate current = points[coordIndex];

                // We allocate a small number of bits on a per-point basis to
                // give the number of bytes needed to encode the latitude
                // and longitude deltas.
                deltaLatMillionths = current.Latitude - previous.Latitude;
                absDeltaLat = Math.Abs(deltaLatMillionths);
                deltaLongMillionths = current.Longitude - previous.Longitude;
                absDeltaLong = Math.Abs(deltaLongMillionths);

                // Format 00 limits: latitude delta within 31 (6 signed bits) and longitude delta
                // within 127 (8 signed bits). Deltas (+10, -50) cost 2+6+8 = 16 bits.
                absOfEncodableDelta = (1 << 5) - 1;

                if ((absDeltaLat <= absOfEncodableDelta) &&
                    (absDeltaLong <= ((1 << 7) - 1)))
                {
                    BitEncoder.Encode(bytes, bitIx, _descriptorBitLen, 0u);
                    bitIx += _descriptorBitLen;

                    BitEncoder.Encode(bytes, bitIx, 6, deltaLatMillionths);
                    bitIx += 6;

                    BitEncoder.Encode(bytes, bitIx, 8, deltaLongMillionths);
                    bitIx += 8;
                }
                else if ((absDeltaLat < (1 << 13)) && (absDeltaLong < (1 << 15)))
                {
                    // Format 01: latitude delta magnitude below 8192 and longitude below 32768, 32
                    // bits per point.
                    BitEncoder.Encode(bytes, bitIx, _descriptorBitLen, 1u);
                    bitIx += _descriptorBitLen;

                    BitEncoder.Encode(bytes, bitIx, 14, deltaLatMillionths);
                    bitIx += 14;

                    BitEncoder.Encode(bytes, bitIx, 16, deltaLongMillionths);
                    bitIx += 16;
                }
                else
                {
                    // Format 10: full 30-bit latitude and 32-bit longitude deltas, 64 bits per
                    // point.
                    BitEncoder.Encode(bytes, bitIx, _descriptorBitLen, 2u);
                    bitIx += _descriptorBitLen;

                    BitEncoder.Encode(bytes, bitIx, 30, deltaLatMillionths);
                    bitIx += 30;

                    BitEncoder.Encode(bytes, bitIx, 32, deltaLongMillionths);
                    bitIx += 32;
                }
                previous = current;
            }
            // Rounds up to whole bytes. A 32-bit count, a 64-bit first point and one 16-bit delta
            // make 112 bits, which is 14 bytes; 113 bits would take 15.
            int numBytes = (bitIx + 7)/8;

            // Trims the growth slack so the returned array holds exactly the encoded bytes.
            Array.Resize(ref bytes, numBytes);
        }

        /// <summary>
        /// Decode a variable-length sequence of bytes representing a sequence
        /// of (latitude, longitude) pairs.
        /// </summary>
        /// <param name="encodedCoordinates"></param>
        /// <param name="bitIx">
        /// The bit that complements the last-encoded coordinate - the first
        /// bit that was not encoded to support the struct we're decoding.
        /// This parameter is updated with the next bit after the compressed
        /// structure on exit.
        /// </param>
        /// <returns>A list of latitude/longitude pairs.</returns>
        public static List<Coordinate> DecodeCoordinateSequence(byte[] encodedCoordinates, ref int bitIx)
        {
            // Reads the 32-bit count that is written only when encodeNumberOfCoordinates is set,
            // so only data written with the count fits this overload.
            int numCoordinates = BitEncoder.Decode(encodedCoordinates, bitIx, 32);

            bitIx += 32;

            return DecodeCoordinateSequence(encodedCoordinates, ref bitIx, numCoordinates);
        }

        /// <summary>
        /// Decode a fixed number of (latitude, longitude) pairs encoded in a
        /// compact form.
        /// </summary>
        /// <param name="encodedCoordinates">Data encoding the points</param>
        /// <param name="bitIx">Bit index to the next unused bit (first bit of future structure)</param>
        /// <param name="numCoordinates">How many (latitude, longitude) pairs are encoded</param>
        /// <returns></returns>
        public static List<Coordinate> DecodeCoordinateSequence(byte[] encodedCoordinates, ref int bitIx, int numCoordinates)
        {
            List<Coordinate> points = new List<Coordinate>(numCoordinates);

            if (numCoordinates == 0)
            {
                return points;
            }
            int deltaLatMillionths;
            int deltaLongMillionths;
            uint formatIndicator = 0;

            // The first point is absolute, latitude first. Coordinate's constructor takes
            // longitude first.
            deltaLatMillionths = BitEncoder.Decode(encodedCoordinates, bitIx, 32);
            bitIx += 32;
            deltaLongMillionths = BitEncoder.Decode(encodedCoordinates, bitIx, 32);
            bitIx += 32;

            // Since first point is known in its entirety, we interpret
            // the "delta's" as actual absolute latitude and longitude.
            Coordinate current = new Coordinate(deltaLongMillionths, deltaLatMillionths);
            Coordinate previous = current;
            points.Add(current);

            int pointIndex;
            for (pointIndex = 1; pointIndex < numCoordinates; ++pointIndex)
            {
                // Any descriptor other than 0 or 1 is read as the 30/32-bit format.
                formatIndicator = BitEncoder.DecodeUnsigned(encodedCoordinates, bitIx, _descriptorBitLen);
                bitIx += _descriptorBitLen;

                if (formatIndicator == 0)
                {
                    deltaLatMillionths = BitEncoder.Decode(encodedCoordinates, bitIx, 6);
                    bitIx += 6;

                    deltaLongMillionths = BitEncoder.Decode(encodedCoordinates, bitIx, 8);
                    bitIx += 8;
                }
                else if (formatIndicator == 1)
                {
                    deltaLatMillionths = BitEncoder.Decode(encodedCoordinates, bitIx, 14);
                    bitIx += 14;

                    deltaLongMillionths = BitEncoder.Decode(encodedCoordinates, bitIx, 16);
                    bitIx += 16;
                }
                else
                {
                    deltaLatMillionths = BitEncoder.Decode(encodedCoordinates, bitIx, 30);
                    bitIx += 30;

                    deltaLongMillionths = BitEncoder.Decode(encodedCoordinates, bitIx, 32);
                    bitIx += 32;
                }
                // Each point adds its delta to the previous decoded point, so one misread bit
                // shifts every later point.
                int latitude = previous.Latitude + deltaLatMillionths;
                int longitude = previous.Longitude + deltaLongMillionths;
                current = new Coordinate(longitude, latitude);
                points.Add(current);

                previous = current;
            }
            return points;
        }

	    #endregion

        private readonly List<Coordinate> _points;

        public PointPath()
        {
            _points = new List<Coordinate>();
        }
        public PointPath(int capacity)
        {
            _points = new List<Coordinate>(capacity);
        }
        public PointPath(PointPath path)
        {
            // Copies the list, so the new path does not share its vertex list with the source.
            _points = new List<Coordinate>(path._points);
        }
        public PointPath(IEnumerable<Coordinate> points)
        {
            _points = new List<Coordinate>(points);
        }

        public void Add(Coordinate coordinate)
        {
            _points.Add(coordinate);
        }

        public void AddPoints(IEnumerable<Coordinate> coordinates)
        {
            _points.AddRange(coordinates);
        }

        public void RemovePoints(int firstPointIndex, int count)
        {
            _points.RemoveRange(firstPointIndex, count);
        }

        /// <summary>
        /// Compress a polyline comprising a list of (latitude, longitude) pairs.
        /// </summary>
        /// <returns></returns>
        public byte[] Compress()
        {
            // Starts from a null buffer so EncodeCoordinateSequence allocates it. The count prefix
            // is written, as DecodeCoordinateSequence(bytes, ref bitIx) expects.
            byte[] bytes = null;
            int bitIx = 0;
            EncodeCoordinateSequence(_points, ref bitIx, ref bytes, true);
            return bytes;
        }

        /// <summary>
        /// Inserts a point where it adds the least length to the path.
        /// </summary>
        /// <param name="insertPoint"></param>
        public int Insert(Coordinate insertPoint)
        {
            if (_points.Count == 0)
            {
                _points.Add(insertPoint);
                return 0;
            }
            // A point equal to the first vertex is not inserted and 0 is returned. A match with
            // any later vertex likewise returns that vertex's index without inserting.
            if (_points[0] == insertPoint)
            {
                return 0;
            }

            if (_points.Count == 1)
            {
                _points.Add(insertPoint);
                return 1;
            }

            double shortestDistance = double.MaxValue;

            int shortestDistanceIndex = -1;
            for (int i = 1; i < _points.Count; ++i)
            {
                // a is the coordinate that preceeds b in the path
                Coordinate a = _points[i - 1];
                Coordinate b = _points[i];

                if (b == insertPoint)
                {
                    return i;
                }

                double distanceOfAB = a.DistanceTo(b);
                double distanceOfAA = a.DistanceTo(insertPoint);
                double distanceOfAB1 = insertPoint.DistanceTo(b);
                // Detour added by placing the point between a and b. With a and b 10 apart and the
                // point 3 from a and 8 from b, it adds 1. Only positions 1 to Count-1 are tried,
                // so the point never becomes a new end.
                double addedDistance = Math.Abs(distanceOfAA + distanceOfAB1 - distanceOfAB);

                if (addedDistance < shortestDistance)
                {
                    shortestDistance = addedDistance;
                    shortestDistanceIndex = i;
                }
            }

            _points.Insert(shortestDistanceIndex, insertPoint);
            return shortestDistanceIndex;
        }

        public void Insert(int index, Coordinate point)
        {
            _points.Insert(index, point);
        }
        
        public void Reverse()
        {
            _points.Reverse();
        }

        /// <summary>
        /// Sums DistanceTo between neighbours. SphericalLength and GetSegmentLengths use
        /// SphericalDistanceTo, so their totals can differ from this one.
        /// </summary>
        public double Length()
        {
            double accumDistance = 0.0;
           
            for (int indexA = 1; indexA < _points.Count; ++indexA)
            {
                // a is the coordinate that preceeds b in the path
                Coordinate a = _points[indexA-1];
                Coordinate b = _points[indexA];

                accumDistance += a.DistanceTo(b);
            }

            return accumDistance;
        }
	    
        public double SphericalLength()
        {
            double accumDistance = 0.0;

            for (int indexA = 1; indexA < _points.Count; ++indexA)
            {
                // a is the coordinate that preceeds b in the path
                Coordinate a = _points[indexA - 1];
                Coordinate b = _points[indexA];

                accumDistance += a.SphericalDistanceTo(b);
            }

            return accumDistance;
        }

        public double GetSegmentLengths(out double[] segmentLengths)
        {
            double accumDistance = 0.0;

            // Holds one length per segment, Count-1 entries. An empty path gives a negative size,
            // which throws.
            segmentLengths = new double[_points.Count - 1];

            for (int indexA = 1; indexA < _points.Count; ++indexA)
            {
                // a is the coordinate that preceeds b in the path
                Coordinate a = _points[indexA - 1];
                Coordinate b = _points[indexA];

                double distanceAb = a.SphericalDistanceTo(b);
                
                segmentLengths[indexA-1] = distanceAb;
                accumDistance += distanceAb;
            }

            return accumDistance;
        }

        public Coordinate MidPoint()
        {
            return InterpolatePointByPercentage(0.5);
        }
        
        /// <summary>
        /// Interpolate the specified point on a path.
        /// </summary>
        /// <param name="percentAlongPath">
        /// Where along the path does the caller want to find a point?
        /// 0.0 means at the path's start point; 1.0 means the end point.
        /// Values outside the range [0.0, 1.0] will map the to the beginning
        /// or end point of the path.
        /// </param>
        /// <returns></returns>
        public Coordinate InterpolatePointByPercentage(double percentAlongPath)
        {
            int segmentIndex;

            double distanceFromFirstPoint;
            double distanceFromLastPoint;
            double distanceFromSegmentStart;
            double distanceFromSegmentEnd;
            
            return InterpolatePointByPercentage(percentAlongPath, out segmentIndex,
                out distanceFromFirstPoint, out distanceFromLastPoint, out distanceFromSegmentStart,
                out distanceFromSegmentEnd);
        }

        public Coordinate InterpolatePointByPercentage(double percentAlongPath, 
            out int segmentIndex,
            out double distanceFromFirstPoint, 
            out double distanceFromLastPoint,
            out double distanceFromSegmentStart, 
            out double distanceFromSegmentEnd)
        {
            double segmentLengths_total;
            double[] segmentLengths;
            segmentLengths_total = GetSegmentLengths(out segmentLengths);

            // Percentages outside 0..1 return the end vertices directly without interpolating.
            if (percentAlongPath <= 0.0)
            {
                segmentIndex = 0;

                distanceFromFirstPoint = 0.0;
                distanceFromLastPoint = 0.0;
                distanceFromSegmentStart = 0.0;
                distanceFromSegmentEnd = 0.0;

                return FirstPoint;
            }
            
            if (percentAlongPath >= 1.0)
            {
                segmentIndex = 0;

                distanceFromFirstPoint = segmentLengths_total;
                distanceFromLastPoint = 0.0;
                distanceFromSegmentStart = 0.0;
                distanceFromSegmentEnd = 0.0;

                return LastPoint;
            }

            // A total of 10 at 0.25 looks for the point 2.5 along the path.
            double distanceAlongArc = segmentLengths_total * percentAlongPath;

            return InterpolatePoint(distanceAlongArc, segmentLengths_total, segmentLengths, out segmentIndex, out distanceFromFirstPoint, out distanceFromLastPoint, out distanceFromSegmentStart, out distanceFromSegmentEnd);
        }

        public Coordinate InterpolatePointByDistance(double distanceAlongPath)
        {
            int segmentIndex;

            double distanceFromFirstPoint;
            double distanceFromLastPoint;
            double distanceFromSegmentStart;
            double distanceFromSegmentEnd;

            return InterpolatePointByDistance(distanceAlongPath, out segmentIndex,
                out distanceFromFirstPoint, out distanceFromLastPoint, out distanceFromSegmentStart,
                out distanceFromSegmentEnd);
        }

        /// <summary>
        /// The distance is not clamped here; the percentage overload clamps before calling.
        /// </summary>
        public Coordinate InterpolatePointByDistance(double distanceAlongPath,
            out int segmentIndex,
            out double distanceFromFirstPoint,
            out double distanceFromLastPoint,
            out double distanceFromSegmentStart,
            out double distanceFromSegmentEnd)
        {
            double segmentLengths_total;
            double[] segmentLengths;
            segmentLengths_total = GetSegmentLengths(out segmentLengths);

            return InterpolatePoint(distanceAlongPath, segmentLengths_total, segmentLengths, out segmentIndex, out distanceFromFirstPoint, out distanceFromLastPoint, out distanceFromSegmentStart, out distanceFromSegmentEnd);
        }

	    public Coordinate Closest(Coordinate refPoint)
        {
            int nullLocation;
            return Closest(refPoint, out nullLocation);
        }
        
        public Coordinate Closest(Coordinate refPoint, out int previousVertexIndex)
        {
            previousVertexIndex = -1;
            Coordinate closestPointThusFar = Coordinate.Invalid;
            double squareDistance = double.MaxValue;

            // A single vertex is its own closest point, with index 0. An empty path returns
            // Coordinate.Invalid and -1.
            if (_points.Count == 1)
            {
                previousVertexIndex = 0;
                return _points[0];
            }
            
            for (int index = 0; index < _points.Count - 1; ++index)
            {
                Segment segment = new Segment(_points[index], _points[index + 1]);
                Coordinate pointOnSegment = segment.Closest(refPoint);
                double distanceToRefPoint = refPoint.DistanceTo(pointOnSegment);

                // Compares plain DistanceTo values. Strict less-than keeps the earliest segment on
                // ties.
                if (distanceToRefPoint < squareDistance)
                {
                    squareDistance = distanceToRefPoint;
                    closestPointThusFar = pointOnSegment;
                    previousVertexIndex = index;
                }
            }
            return closestPointThusFar;
        }

        /// <summary>
        /// Returns the closest point on the path, the side of the closest segment that refPoint
        /// lies on, the fraction of Length() up to that point, and the segment index.
        /// </summary>
        public Tuple<Coordinate, Side, double, int> ClosestEx(Coordinate refPoint)
        {
            int segmentIndex = -1;
            Coordinate closestPointThusFar = Coordinate.Invalid;

            Segment? closestSegment = null;

            double percentAlongStsLine = 0.0;

            Side side = Side.Unknown;

            double closestSquareDistanceThusFar = double.MaxValue;

            if (_points.Count == 1)
            {
                segmentIndex = 0;
                return new Tuple<Coordinate, Side, double, int>(_points[0], Side.ExactlyOn, 0.0, 0);
            }

            for (int i = 0; i < _points.Count - 1; ++i)
            {
                // The A (first) point of the measured segment
                Coordinate ptA = _points[i];

                // The B (last) point of the measured segment
                Coordinate ptB = _points[i + 1];

                Segment segAb = new Segment(ptA, ptB);
                Coordinate pointOnSegment = segAb.Closest(refPoint);
                double distanceToRefPoint = refPoint.DistanceTo(pointOnSegment);

                if (distanceToRefPoint < closestSquareDistanceThusFar)
                {
                    closestSquareDistanceThusFar = distanceToRefPoint;
                    closestPointThusFar = pointOnSegment;

                    closestSegment = segAb;

                    segmentIndex = i;
                }
            }

		    // Distance along the path to the closest point: every whole segment before it plus the
		    // part of its own segment.
		    double distanceToClosestPoint = 0.0;
            // get the current distance traveled along the STS line
            for (int i = 0; i < segmentIndex; ++i)
            {
                Coordinate a = _points[i];
                Coordinate b = _points[i + 1];

                Segment segAb = new Segment(a, b);

                distanceToClosestPoint += segAb.Length();
            }

            Segment segAbClosest = new Segment(_points[segmentIndex], closestPointThusFar);

            distanceToClosestPoint += segAbClosest.Length();

            percentAlongStsLine = distanceToClosestPoint / Length();

            // Just use the closest segment found to determine whether the point is left/right/on the path,
            // no matter what the distance is from the ref point.
            if (closestSegment.HasValue)
            {
                side = closestSegment.Value.CalculateSide(refPoint);
            }
            
		    return new Tuple<Coordinate, Side, double, int>(closestPointThusFar, side, percentAlongStsLine, segmentIndex);
        }	

        public Segment GetLongestSegment()
        {
            // Stays the default Segment when the path has fewer than two points or no segment is
            // longer than 0.
            Segment longestSegment = new Segment();
            
            double maxLength = 0.0;

            foreach (Segment segment in GetSegements())
            {
                double length = segment.Length();
                
                if (length > maxLength)
                {
                    maxLength = length;
                    longestSegment = segment;
                }
            }

            return longestSegment;
        }

	    #region Properties

        /// <summary>
        ///     get the backing for this PointPath- a list of Coordinates
        /// </summary>
        public List<Coordinate> Coordinates
        {
            // This is the live list, not a copy, so changes through it change the path.
            get
            {
                return _points;
            }
        }

        public Coordinate this[int index]
        {
            get
            {
                return _points[index];
            }
            set
            {
                _points[index] = value;
            }
        }
        
        public int NumberOfPoints
        {
            get
            {
                return _points.Count;
            }
        }

        /// <summary>
        ///     equivalent to points[0]
        /// </summary>
        public Coordinate FirstPoint
        {
            get
            {
                return _points[0];
            }
        }

        /// <summary>
        ///     equivalent to points[points.Count - 1]
        /// </summary>
        public Coordinate LastPoint
        {
            get
            {
                return _points[_points.Count - 1];
            }
        }

        #endregion

        #region MemberFunctions

        /// <summary>
        /// Interpolate along a movement's path.  The assumption is being made that there are
        /// exactly 1 fewer segment lengths than latitude/longitude pairs in the PointPath.
        /// (This will NEVER need to interpolate past the second-to-last latitude/latitude pair.)
        /// </summary>
        /// <param name="distanceAlongArc"></param>
        /// <param name="totalLength"></param>
        /// <param name="segmentLengths"></param>
        /// <param name="segmentIndex"></param>
        /// <param name="distanceFromFirstPoint"></param>
        /// <param name="distanceFromLastPoint"></param>
        /// <param name="distanceFromSegmentStart"></param>
        /// <param name="distanceFromSegmentEnd"></param>
        /// <returns></returns>
        private Coordinate InterpolatePoint(double distanceAlongArc, double totalLength, double[] segmentLengths,
            out int segmentIndex,
            out double distanceFromFirstPoint,
            out double distanceFromLastPoint,
            out double distanceFromSegmentStart,
            out double distanceFromSegmentEnd)
        {
            double distanceToStartOfSegment = 0.0;

            for (int index = 1; index < _points.Count; ++index)
            {
                // index is the current segment being checked
                // therefore, the segment's length is in segmentLengths[index - 1];
                int segment = index - 1;

                Coordinate start = _points[segment];
                Coordinate end = _points[index];
                double distanceSegment = segmentLengths[segment];
                
                // Strict less-than sends a distance exactly at a segment end to the next segment.
                // A distance equal to the total goes to the end handling below.
                if (distanceAlongArc < distanceToStartOfSegment + distanceSegment)
                {
                    double distanceTravelledSinceSegmentStart = distanceAlongArc - distanceToStartOfSegment;

                    // percent along the segment
                    double percentAlongSegment = distanceSegment <= 0.0 ? 0.0 : distanceTravelledSinceSegmentStart/distanceSegment;

                    // return value
                    Coordinate stsPoint = end - start;
                    // Linear interpolation in millionths, truncated toward zero by the int cast.
                    // Start (0,0) and end (100,50) at 0.3 give (30,15).
                    Coordinate stsPosition = new Coordinate(start.Longitude + (int)(stsPoint.Longitude*percentAlongSegment), start.Latitude + (int)(stsPoint.Latitude*percentAlongSegment));
                    
                    segmentIndex = segment;

                    distanceFromFirstPoint = distanceToStartOfSegment + distanceTravelledSinceSegmentStart;
                    distanceFromLastPoint = totalLength - distanceFromFirstPoint;
                    distanceFromSegmentStart = distanceSegment * percentAlongSegment;
                    distanceFromSegmentEnd = distanceSegment - distanceFromSegmentStart;
                    
                    return stsPosition;
                }

                distanceToStartOfSegment += distanceSegment;
            }

            // Reached when the distance is at or beyond the total: returns the end vertex,
            // reported with segmentIndex Count-1.
            if (distanceAlongArc >= distanceToStartOfSegment)
            {
                segmentIndex = _points.Count - 1;
                distanceFromFirstPoint = totalLength;
                distanceFromLastPoint = 0;
                distanceFromSegmentStart = segmentIndex > 0 ? segmentLengths[segmentIndex - 1] : 0.0;
                distanceFromSegmentEnd = 0;
                return LastPoint;
            }
            
            // Reached only when no segment returned and the distance is below the total, as with a
            // single-vertex path and a negative distance.
            segmentIndex = 0;
            distanceFromFirstPoint = 0.0;
            distanceFromLastPoint = totalLength;
            distanceFromSegmentStart = 0.0;
            distanceFromSegmentEnd = segmentLengths.Length > 0 ? segmentLengths[0] : 0.0;
            return FirstPoint;
        }
        #endregion
	    
        #region ISpatial Members
	    
        public bool Intersects(Coordinate coordinate)
        {
            return IntersectionTool.Intersects(coordinate, this);
        }

        public bool Intersects(Coordinate coordinate, out int previousVertexIndex)
        {
            for (int i = 0; i < _points.Count-1; ++i)
            {
                Segment s = new Segment(_points[i], _points[i+1]);
                
                if (s.Intersects(coordinate))
                {
                    // A hit on the last vertex reports Count-1, the vertex itself, rather than the
                    // index of the segment that ends there.
                    if (coordinate == LastPoint)
                    {
                        previousVertexIndex = _points.Count - 1;
                    }
                    else
                    {
                        previousVertexIndex = i;
                    }
                    return true;
                }
            }
            previousVertexIndex = -1;
            return false;
        }

        public bool Intersects(Segment segment)
        {
            return IntersectionTool.Intersects(segment, this);
        }

        public bool Intersects(Viewport viewport)
        {
            return IntersectionTool.Intersects(viewport, this);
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
            // Grows from Viewport.Invalid, so an empty path returns Viewport.Invalid.
            Viewport bbox = Viewport.Invalid;
            
            for (int i = 0; i < _points.Count; ++i)
            {
                bbox.AddPoint(_points[i]);
            }
            
            return bbox;
        }

        public double DistanceTo(Coordinate destPoint)
        {
            return Closest(destPoint).DistanceTo(destPoint);
        }
        
        public double SphericalDistanceTo(Coordinate destPoint)
        {
            return Closest(destPoint).SphericalDistanceTo(destPoint);
        }
        #endregion

        #region Public Methods

        public IEnumerable<Segment> GetSegements()
        {
            List<Segment> segments = new List<Segment>();

            for (int i = 0; i < _points.Count; i++)
            {
                if (i < _points.Count - 1)
                {
                    segments.Add(new Segment(_points[i],_points[i+1]));
                }
            }

            return segments;
        }


        #endregion

        #region IEnumerable<Coordinate> Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _points.GetEnumerator();
        }

        public IEnumerator<Coordinate> GetEnumerator()
        {
            return _points.GetEnumerator();
        }

        #endregion

        #region ICollection<Coordinate> Members

        public void Clear()
        {
            _points.Clear();
        }

        public bool Contains(Coordinate item)
        {
            return _points.Contains(item);
        }

        public void CopyTo(Coordinate[] array, int arrayIndex)
        {
            _points.CopyTo(array, arrayIndex);
        }

        public bool Remove(Coordinate item)
        {
            return _points.Remove(item);
        }

        public int Count
        {
            get
            {
                return _points.Count;
            }
        }
        
        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region System.IEquatable<PointPath> Implementation
        
        public bool Equals(PointPath otherPointPath)
        {
            // Check if equal by comparing to itself (same memory address).
            if (ReferenceEquals(this, otherPointPath))
                return true;

            return _points.FullyEquals(otherPointPath._points);
        }

        public override bool Equals(object otherPointPath)
        {
            return (otherPointPath is PointPath && Equals((PointPath)otherPointPath));            
        }

        /// <summary>
        /// Hashes only the count and the first point. This is cheap, and equal paths always agree
        /// on both.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = NumberOfPoints.GetHashCode();
            if (NumberOfPoints > 0)
                hash ^= _points[0].GetHashCode();
            return hash;
        }
        #endregion

        /// <summary>
        /// Validate that there's sufficient room in 'bytes' to store 'bitNeeded' bits.
        /// If not, allocate more space.
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="bitIx"></param>
        /// <param name="bitNeeded"></param>
        private static void ValidateBufferSize(ref byte[] bytes, int bitIx, int bitNeeded)
        {
            // A null buffer starts at _growthSize bytes, and a full one grows by _growthSize. One
            // step always suffices because bitNeeded is at most 64.
            if (bytes == null)
            {
                bytes = new byte[_growthSize];
            }
            else if ((bitIx + bitNeeded) >= bytes.Length * 8)
            {
                Array.Resize(ref bytes, bytes.Length + _growthSize); // need to grow - large routes need a bigger buffer
            }
        }
    }

    public static class PointPathListExtensions
    {
        /// <summary>
        /// Chains paths that share end coordinates into longer paths, yielded lazily, and uses each
        /// input path once. Paths left over once no loose ends remain, such as closed loops, are
        /// emitted starting from any unconnected endpoint.
        /// </summary>
        public static IEnumerable<PointPath> Connect(this IList<PointPath> pathList)
        {
            int totalPathsToConnect = pathList.Count;
            int totalPathsConnected = 0;

            // pull off each start and end point
            var pathEndpoints = new List<PointPathEndpoint>(totalPathsToConnect * 2);
            foreach (PointPath path in pathList)
            {
                PointPathToConnect pointPath = new PointPathToConnect(path);
                pathEndpoints.Add(new PointPathEndpoint(path.FirstPoint, pointPath));
                pathEndpoints.Add(new PointPathEndpoint(path.LastPoint, pointPath));
            }

            // sort them by value
            pathEndpoints.Sort();

            // Sorting places equal coordinates next to each other. The run counting below and the
            // BinarySearch in GenerateExtendededPath both depend on that.
            int totalPathsConnectedPreviously;
            do
            {
                // keep track of this call to avoid infinite loop
                totalPathsConnectedPreviously = totalPathsConnected;

                PointPathEndpoint firstMatchingEndpoint = PointPathEndpoint.Invalid;
                int numMatchingPoints = 0;

                // Building a chain sets Connected on shared PointPathToConnect objects while this
                // loop runs. The list itself is not modified, so the foreach stays valid.
                foreach (PointPathEndpoint currentEndpoint in pathEndpoints)
                {
                    // If this path has already been connected, skip it.
                    if (currentEndpoint.PathToConnect.Connected)
                        continue;

                    // If the new value is different, we want to move on.
                    else if (currentEndpoint.Endpoint != firstMatchingEndpoint.Endpoint)
                    {
                        // If there was only one match we found an endpoint that doesn't connect with any other path, so we'll connect it to the nearest path.
                        if (numMatchingPoints == 1)
                        {
                            // A coordinate seen only once among unconnected paths is a loose end,
                            // so a chain starts there.
                            yield return GenerateExtendededPath(firstMatchingEndpoint, pathEndpoints, totalPathsToConnect, ref totalPathsConnected);

                            // even after we've connected a path, we still might have no matching end and another iteration may abort.
                            if (currentEndpoint.PathToConnect.Connected)
                            {
                                // clear out the old compare value and points
                                firstMatchingEndpoint = PointPathEndpoint.Invalid;
                                numMatchingPoints = 0;

                                // move to next element
                                continue;
                            }
                        }
                        firstMatchingEndpoint = currentEndpoint;
                        numMatchingPoints = 1;
                    }
                    else // the only compare is equal, so count the number of times we see that coordinate
                    {
                        numMatchingPoints++;
                    }
                }
                // The last run of equal endpoints is not followed by a different value, so it is
                // checked here.
                if (firstMatchingEndpoint.PathToConnect != null && !firstMatchingEndpoint.PathToConnect.Connected && numMatchingPoints == 1)
                {
                    // check the last value, it might be a final match
                    yield return GenerateExtendededPath(firstMatchingEndpoint, pathEndpoints, totalPathsToConnect, ref totalPathsConnected);
                }
            } while (totalPathsConnected != totalPathsConnectedPreviously && totalPathsConnected < totalPathsToConnect);

            if (totalPathsConnected < totalPathsToConnect) // couldn't connect all segments of road, need to just return generated ones
            {
                // Where is evaluated as the loop advances, so paths consumed by a chain built here
                // are skipped.
                foreach (PointPathEndpoint endPoint in pathEndpoints.Where(endPoint => !endPoint.PathToConnect.Connected))
                {
                    yield return GenerateExtendededPath(endPoint, pathEndpoints, totalPathsToConnect, ref totalPathsConnected);
                }
            }
        }

        private static PointPath GenerateExtendededPath(PointPathEndpoint firstPoint, List<PointPathEndpoint> pathEndpoints, int totalPathsToConnect, ref int totalPathsConnected)
        {
            // we build the path off the first endpoint found
            var generatedPath = new PointPath(firstPoint.PathToConnect.PointPath);

            // the generated path must travel from start to finish or we reverse the path
            if (firstPoint.Endpoint != generatedPath.FirstPoint)
            {
                // Orients the copy so the chain grows away from firstPoint.
                generatedPath.Reverse();
            }


            firstPoint.PathToConnect.Connected = true;
            ++totalPathsConnected;

            while (totalPathsConnected < totalPathsToConnect)
            {
                // The chain's last point is always an endpoint of the last path added, so the
                // search finds an entry. BinarySearch may land anywhere in a run of equal
                // coordinates, which is why the run is scanned backwards and then forwards below.
                int pathEndpoint = pathEndpoints.BinarySearch(generatedPath.LastPoint);
                PointPathEndpoint currentPointPath = pathEndpoints[pathEndpoint];

                if (!currentPointPath.PathToConnect.Connected)
                {
                    AppendPath(generatedPath, currentPointPath.PathToConnect.PointPath);
                    currentPointPath.PathToConnect.Connected = true;
                }
                else
                {
                    bool foundPathToConnect = false;

                    int index = pathEndpoint;
                    while (--index >= 0)
                    {
                        currentPointPath = pathEndpoints[index];

                        if (currentPointPath.Endpoint != generatedPath.LastPoint)
                        {
                            break;
                        }
                        if (!currentPointPath.PathToConnect.Connected)
                        {
                            AppendPath(generatedPath, currentPointPath.PathToConnect.PointPath);
                            currentPointPath.PathToConnect.Connected = true;
                            foundPathToConnect = true;
                            break;
                        }
                    }

                    if (!foundPathToConnect)
                    {
                        index = pathEndpoint;
                        while (++index < pathEndpoints.Count)
                        {
                            currentPointPath = pathEndpoints[index];

                            if (currentPointPath.Endpoint != generatedPath.LastPoint)
                            {
                                break;
                            }
                            if (!currentPointPath.PathToConnect.Connected)
                            {
                                AppendPath(generatedPath, currentPointPath.PathToConnect.PointPath);
                                currentPointPath.PathToConnect.Connected = true;
                                foundPathToConnect = true;
                                break;
                            }
                        }

                        if (!foundPathToConnect) // couldn't find a matching connection, so return the partially-built path
                            return generatedPath;
                    }
                }

                // Counts paths consumed across all chains. The loop ends when every input path has
                // been used.
                ++totalPathsConnected;
            }

            return generatedPath;
        }

        /// <summary>
        /// The appended path must touch pointPath's end with one of its own ends, and the shared
        /// point is not repeated. If its first point does not match, its last point is taken to
        /// match.
        /// </summary>
        private static void AppendPath(PointPath pointPath, PointPath pointPathToAppend)
        {
            // if they were aligned nicely, we just append the path
            if (pointPath.LastPoint == pointPathToAppend.FirstPoint)
            {
                for (int index = 1; index < pointPathToAppend.NumberOfPoints; ++index)
                {
                    pointPath.Add(pointPathToAppend[index]);
                }
            }
            else // grab the coordinates and add (in reverse order)
            {
                for (int index = pointPathToAppend.NumberOfPoints - 2; index >= 0; --index)
                {
                    pointPath.Add(pointPathToAppend[index]);
                }
            }
        }

        private class PointPathEndpoint : IComparable<PointPathEndpoint>, IComparable<Coordinate>
        {
            /// <summary>
            /// Sentinel holding Coordinate.Invalid and no path. Connect compares against its
            /// Endpoint and checks its PathToConnect for null.
            /// </summary>
            internal static readonly PointPathEndpoint Invalid = new PointPathEndpoint(Coordinate.Invalid, null);

            internal Coordinate Endpoint;
            internal PointPathToConnect PathToConnect;

            public PointPathEndpoint(Coordinate endpoint, PointPathToConnect pathToConnect)
            {
                Endpoint = endpoint;
                PathToConnect = pathToConnect;
            }

            #region IComparable<PointPathEndpoint> Members

            public int CompareTo(PointPathEndpoint other)
            {
                return Endpoint.CompareTo(other.Endpoint);
            }

            #endregion IComparable<PointPathEndpoint> Members

            #region IComparable<Coordinate> Members

            public int CompareTo(Coordinate point)
            {
                return Endpoint.CompareTo(point);
            }

            #endregion IComparable<Coordinate> Members
        }

        /// <summary>
        /// Shared by both endpoints of one path, so marking it connected hides both ends at once.
        /// </summary>
        private class PointPathToConnect
        {
            internal PointPath PointPath;
            internal bool Connected;

            internal PointPathToConnect(PointPath pointPath)
            {
                PointPath = pointPath;
            }
        }
    }

    /// <summary>
    /// Ring of vertices held in a PointPath. The closing point is stored only if the caller adds
    /// it.
    /// </summary>
    [Serializable]
	public class Polygon :
		ISpatial,
		IEnumerable<Coordinate>,
        IEquatable<Polygon>
	{
		protected readonly PointPath _points;
		
		public Polygon()
		{
			_points = new PointPath();
		}

        /// <summary>
        /// polygon._points goes through the IEnumerable&lt;Coordinate&gt; constructor, which copies
        /// the vertices.
        /// </summary>
        public Polygon(Polygon polygon)
            : this(polygon._points)
        {
        }

		public Polygon(IEnumerable<Coordinate> points)
		{
			_points = new PointPath(points);
		}

        /// <summary>
        /// Intersection
        /// intersects a polygon with a line segment, returning the intersection
        /// point of the closest part of the polygon to the 'from' part of the segment.
        /// For example, if the 'from' part of the segment is contained in the polygon,
        /// the 'to' part of the segment is on the outside, and there are two different
        /// intersection points, the 'from' part of the segment will point to the intersection
        /// that is closest along the segment, to 'from'.
        /// </summary>
        /// <param name="seg">Intersecting segment</param>
        /// <returns>Coordinate representing the point of intersection</returns>
        public Coordinate Intersection(Segment seg)
        {
            Coordinate p0 = Coordinate.Invalid;
            Coordinate closest = Coordinate.Invalid;
            double closestDistance = double.MaxValue;
            Segment s = new Segment();

            // Only edges between consecutive stored points are tested, so the closing edge counts
            // only when the last point repeats the first. Returns Coordinate.Invalid when no edge
            // meets seg.
            for (int i = 0; i < _points.Count - 1; ++i)
            {
                s.From = _points[i];
                s.To = _points[i + 1];

                p0 = Spatial.IntersectionTool.FindIntersection(s, seg);

                if (p0.IsValid)
                {
                    double distance = seg.From.DistanceTo(p0);
                    if (distance < closestDistance)
                    {
                        closestDistance = distance;
                        closest = p0;
                    }
                }
            }
            return closest;
        }
 
        public Coordinate ClosestPoint(Coordinate refPoint)
        {
            return _points.Closest(refPoint);
        }

        public Coordinate this[int index]
        {
            get
            {
                return _points[index];
            }
            set
            {
                _points[index] = value;
            }
        }

		#region ISpatial Members
	    
        public bool Contains(Coordinate coordinate)
        {
            return IntersectionTool.Contains(coordinate, this);
        }
        /// <summary>
        /// Determines whether a Polygon is simple.  This implementation should follow OGC 
        /// Simple Features specifications that are roughly summarized as:
        /// 
        /// 1. The Polygon boundary self-intersects at zero or more discrete points.
        /// 2. At least one point must be shared between neighboring points.
        /// 3. If the polygon is closed (i.e. its first and last points are the same), the 
        ///    first and last points must be the only common points.
        /// 4. A polygon must not have zero area - this can occur if all of its points are 
        ///    collinear.
        /// 5. Any duplicate (i.e. same x, y - same place) point is considered to be "self-intersecting."
        /// </summary>
        /// <returns></returns>
        public bool IsSimple()
		{
			// every OGC spec requires at least 3 points
			if ( _points.NumberOfPoints < 3 )
				return false;

            bool testClosedPoly;
			if ( _points.First() == _points.Last() )
            {
                testClosedPoly = true;
				// 3.  If the polygon is closed (i.e. its first and last points are the same), the 
				// first and last points must be the only common points.
				//
				// Because we test any pair of points for an intersection or collinearity, we
				// would have to start testing at the element 2 back from the end, in order
				// to not catch the closing edge's intersection and reject a valid polygon.
				// However, the only possible quadrangle that would still test valid is
				// the one where the first, middle and last (vertices) are collinear.  We
				// reject that as a degenerate case by checking for it explicitly.
				if (_points.NumberOfPoints == 3)
					return false;
			}
            else
            {
                testClosedPoly = false;
            }
            
			// 5. Any duplicate (i.e. same x, y - same place) point is considered to be "self-intersecting."
			// 1. The PGON "boundary" self-intersects at zero or more discrete points.
			// Needs to be tested by actual intersection testing
			// But if initial tests indicate non-intersection, we should also test collinearity
			
			// test points against neighbors
			int distinctLocationCount = _points.Distinct().Count();
		
			// A closed square stored as 5 points has 4 distinct locations, so 1 duplicate, which
			// the closing point accounts for.
			int duplicatePointCount = (_points.NumberOfPoints - distinctLocationCount);
			if (testClosedPoly == true)
			{
				// We expect there to be 1 distinct location more than there are vertex
				// points (vertices >= 3; points >= 4), so account for it.
				duplicatePointCount--;
			}
			if ( duplicatePointCount > 0 )
				return false;
			
			// Test for self-intersecting vertices.  Note that by passing in 'testClosedPoly'
			// the caller is asking that the ends of the polygon by exluded from the tests.
			// If the caller has passed in an open 'polygon', then we should also test
			// the ends (hence the '!testClosedPoly').
			bool testCollinear = false;
			if (  IntersectionTool.Intersects(_points, testCollinear, !testClosedPoly) )
				return false;
			
			return true;
		}

        public bool IntersectsSide(Segment segment)
		{
			return IntersectionTool.IntersectsSide(segment, this);
		}

        public bool ApproxIntersects(Viewport viewport)
        {
            return BoundingBox().Intersects(viewport);
        }

        /// <summary>
        /// Calculates the area of the polygon under the shoelace formula
        /// </summary>
        /// <returns>The area of the polygon</returns>
        public double Area()
        {
            double area = 0.0;
            double minLatitude = double.PositiveInfinity;
            double maxLatitude = double.NegativeInfinity;

            // Starting with the final index pairs the last vertex with the first, closing an open
            // ring. A stored closing point adds a zero term.
            int last = this._points.NumberOfPoints - 1;
            for (int i = 0; i < this._points.NumberOfPoints; ++i)
            {
                double lastLatitude = this._points[last].Latitude / SpatialConstants.MillionthsToDecimalDegreesFactor;
                double lastLongitude = this._points[last].Longitude / SpatialConstants.MillionthsToDecimalDegreesFactor;
                double latitude = this._points[i].Latitude / SpatialConstants.MillionthsToDecimalDegreesFactor;
                double longitude = this._points[i].Longitude / SpatialConstants.MillionthsToDecimalDegreesFactor;

                double lA = lastLongitude * latitude - longitude * lastLatitude;
                area += lA;

                if (lastLatitude < minLatitude)
                    minLatitude = lastLatitude;
                if (lastLatitude > maxLatitude)
                    maxLatitude = lastLatitude;

                last = i;
            }
            // Shoelace area in square degrees, converted to square miles. The longitude scale is
            // taken at the middle of the latitude range. A 1 by 1 degree square gives miles per
            // degree of latitude times miles per degree of longitude at its middle latitude.
            return Math.Abs(area / 2) * SpatialConstants.MilesPerDegreeLatitude * SpatialUtilities.GetMilesPerDegreeLongitude((minLatitude + maxLatitude) / 2);
        }
		#endregion

        #region IEnumerable<Coordinate> Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _points.GetEnumerator();
        }

        public IEnumerator<Coordinate> GetEnumerator()
        {
            return _points.GetEnumerator();
        }

        #endregion

        public virtual bool Add(Coordinate coordinateInput)
        {
	        _points.Coordinates.Add(coordinateInput);
	        // Always returns true. The point is appended without any simplicity check.
	        return true;
        }

        public virtual bool Remove(Coordinate coordinateInput)
        {
            return _points.Coordinates.Remove(coordinateInput);
        }

        /// <summary>
        ///     get the backing for the polygon's points
        /// </summary>
        public List<Coordinate> Coordinates
        {
	        get
	        {
		        return _points.Coordinates;
	        }
        }

        public int NumberOfPoints
        {
	        get
	        {
		        return _points.NumberOfPoints;
	        }
        }

        #region ISpatial Members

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
            return IntersectionTool.Intersects(viewport, this);
        }

        public bool Intersects(PointPath pointPath)
        {
			return IntersectionTool.Intersects(pointPath, this);
        }

        public bool Intersects(Polygon polygon)
        {
            return IntersectionTool.Intersects(this, polygon);
        }
        
        public bool Intersects(Ellipse ellipse)
        {
            return IntersectionTool.Intersects(this, ellipse);
        }
        
        public Viewport BoundingBox()
        {
            return _points.BoundingBox();
        }

        public double DistanceTo(Coordinate destPoint)
        {
            return ClosestPoint(destPoint).DistanceTo(destPoint);
        }
        
        public double SphericalDistanceTo(Coordinate destPoint)
        {
            return ClosestPoint(destPoint).SphericalDistanceTo(destPoint);
        }

        #endregion

        #region System.IEquatable<Polygon> Implementation

        public bool Equals(Polygon otherPolygon)
        {
            return _points.Equals(otherPolygon._points);
        }

        public override bool Equals(object otherPolygon)
        {
            return otherPolygon is Polygon && Equals((Polygon)otherPolygon);
        }

        public override int GetHashCode()
        {
            return _points.GetHashCode();
        }
        #endregion
        
    }
}
