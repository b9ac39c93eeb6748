namespace Fenrario.Base.Spatial
{
    /// <summary>
    /// There are multiple ways to find coordinate intersection, all with varying level of performance hit.
    /// This class is one of those algorithm which can be used when you need to check multiple coordinates but not for
    /// out of sequence coordinates.
    /// 
    /// It may examine a segment in three disparate ways.
    /// (1) Examine for intersection only the passed coordinates
    /// (2) Examine for intersection only the passed Segment object
    /// (3) Examine for intersection both the From and To corner of the passed Segment object
    /// 
    /// If working with the From/To corner of a Segment and a series of Coordinates to compare, then do
    /// the Segment first, then follow with the series of Coordinates.
    /// </summary>
    internal struct SegmentIntersectionTester
    {
        #region private fields

        /*
         * inputs
         */
        private int _x1;
        private int _y1;
        private int _x2;
        private int _y2;

        /*
         * precalculated values for quick matching.
         */
        private int _xP;
        /// <summary>
        /// _xP/_yP hold the previous streamed point, and _xPmm/_yPmm its box side per axis (-1
        /// below, 1 above, 0 within). _xPdelta, _yPdelta and _pCross hold its offset from P1 and
        /// its cross product, and are current only while LAST_DELTA is set.
        /// </summary>
        private int _yP;
        private int _xLast;
        private int _yLast;
        private int _xMin;
        private int _xMax;
        private int _yMin;
        private int _yMax;
        private double _x2delta;
        private double _y2delta;

        /*
         * values for intermediate calculations.
         */
        private double _xPdelta;
        private double _yPdelta;
        private double _pCross;

        /*
         * flag fields
         */
        private int _xPmm;
        private int _yPmm;
        private int _flags;
        private int _lastResult;

        #endregion private fields

        #region public methods

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="segment">Segment object to test intersection against</param>
        public SegmentIntersectionTester(Segment segment)
        {
            // Calls change this struct's state, so keep one instance in a local or a non-readonly
            // field for the whole stream. A copy carries its own separate state.
            _x1 = segment.From.Longitude;
            _y1 = segment.From.Latitude;
            _x2 = segment.To.Longitude;
            _y2 = segment.To.Latitude;
            _flags = 0;

            if (_x1 > _x2)
            {
                _xMax = _x1;
                _xMin = _x2;
            }
            else
            {
                _xMax = _x2;
                _xMin = _x1;

                if (_x1 == _x2)
                {
                    // VERTICAL is set only when the longitudes are equal and HORIZONTAL only when
                    // the latitudes are equal; both together mean the segment is a single point.
                    _flags |= VERTICAL;
                }
            }

            if (_y1 > _y2)
            {
                _yMax = _y1;
                _yMin = _y2;
            }
            else
            {
                _yMax = _y2;
                _yMin = _y1;

                if (_y1 == _y2)
                {
                    _flags |= HORIZONTAL;
                }
            }

            if ((_flags & (VERTICAL | HORIZONTAL)) == (VERTICAL | HORIZONTAL))
            {
                // For a point segment the direction is zero, so every cross product is 0, and a
                // point inside the box can only be an endpoint.
                _x2delta = 0.00;
                _y2delta = 0.00;
                _flags |= DEGENERATE;
            }
            else
            {
                // Converted to double before subtracting, so the difference cannot overflow int
                // and the cross products below stay in double range.
                _x2delta = (double)_x2 - _x1;
                _y2delta = (double)_y2 - _y1;
            }

            _xP = 0;
            _yP = 0;
            _xLast = 0;
            _yLast = 0;
            _xPdelta = 0.00;
            _yPdelta = 0.00;
            _pCross = 0.00;
            _xPmm = 0;
            _yPmm = 0;
            _lastResult = 0;
        }

        /// <summary>
        /// Determine if the coordinate intersects the Segment, using the passed in Coordinates.
        /// </summary>
        /// <param name="coordinate">Coordinate object to test intersection with</param>
        /// <returns>True, if the Coordinates intersect; false, otherwise.</returns>
        public bool Intersects(Coordinate coordinate)
        {
            // Any nonzero result counts, including endpoint, on-line and COLINEAR results, not
            // only INTERSECT.
            return (IntersectionStreamTest(coordinate) != DO_NOT_INTERSECT);
        }

        /// <summary>
        /// Determine if the Segment intersects this Segment, using the From and To
        /// Coordinates of each Segment.
        /// </summary>
        /// <param name="segment"></param>
        /// <returns></returns>
        public bool Intersects(Segment segment)
        {
            // From and To are streamed as two consecutive points, so From is paired with whatever
            // point was passed before it. Returning early after From leaves From as the previous
            // point for the next call.
            if (IntersectionStreamTest(segment.From) != DO_NOT_INTERSECT)
            {
                return true;
            }

            if (IntersectionStreamTest(segment.To) != DO_NOT_INTERSECT)
            {
                return true;
            }

            return false;
        }

        #endregion public methods
        #region private methods

        /// <summary>
        /// Determine if the passed Coordinate, taken together with the previously passed
        /// Coordinate, intersects this segment.
        /// 
        /// Call method with the Coordinates in sequence; the state of the previous call
        /// is used to detect crossings of the segment.
        /// </summary>
        /// <param name="coordinate">Coordinate object to test for intersection</param>
        /// <returns>Result flags; DO_NOT_INTERSECT if there is no intersection.</returns>
        private int IntersectionStreamTest(Coordinate coordinate)
        {
            int result = DO_NOT_INTERSECT;
            int test = 0;
            int x3 = coordinate.Longitude;
            int y3 = coordinate.Latitude;
            int xPmm = 0;
            int yPmm = 0;
            double xP3delta = 0.00;
            double yP3delta = 0.00;
            double pCross = 0.00;
            int done = 0;
            int lr;

            // Classify the point against the segment's bounding box on each axis: -1 below the
            // minimum, 1 above the maximum, 0 inside.
            if (x3 < _xMin)
            {
                xPmm = -1;
            }
            else if (x3 > _xMax)
            {
                xPmm = 1;
            }

            if (y3 < _yMin)
            {
                yPmm = -1;
            }
            else if (y3 > _yMax)
            {
                yPmm = 1;
            }

            if (xPmm == 0 && yPmm == 0)     // must be within bounds, so calculate anyway
            {
                /*
                 * first verify it doesn't intersect the segment points.
                 */
                if (x3 == _x1 && y3 == _y1)
                {
                    xP3delta = 0.00;
                    yP3delta = 0.00;
                    pCross = 0.00;
                    result = PT_ON_P1;
                }
                else if (x3 == _x2 && y3 == _y2)
                {
                    xP3delta = _x2delta;
                    yP3delta = _y2delta;
                    pCross = 0.00;
                    result = PT_ON_P2;
                }
                else
                {
                    // Cross product of P1→point with P1→P2. Zero means the point is on the
                    // segment's line, and inside the box that means on the segment itself;
                    // otherwise its sign gives the side.
                    xP3delta = (double)x3 - _x1;
                    yP3delta = (double)y3 - _y1;
                    pCross = xP3delta * _y2delta -  _x2delta * yP3delta;

                    if (pCross == 0.00)
                    {
                        result = PT_ON_LINE;
                    }
                }

                done = 1;
                // Nonzero only when a previous point exists, so the first point of a stream never
                // tests a crossing.
                test = (_flags & LAST_EXISTS);
            }
            else if ((_flags & LAST_EXISTS) != 0)
            {
                /*
                 * last one on different side of this one?  if so we've already
                 * checked if it crosses the line.
                 */
                if (_xPmm == 0 || _xPmm != xPmm)        /* possible Y cross */
                {
                    // Skip the crossing test when the previous point was outside on the same side
                    // as this one in x or in y. The step between them cannot then reach the
                    // segment.
                    if (_yPmm == 0 || _yPmm != yPmm)    /* possible X cross) */
                    {
                        xP3delta = (double)x3 - _x1;
                        yP3delta = (double)y3 - _y1;
                        pCross = xP3delta * _y2delta - _x2delta * yP3delta;
                        done = 1;
                        test = 1;
                    }
                }
            }

            if (test != 0)
            {
                // calculate line crossing
                lr = _lastResult & (PT_ON_P1 | PT_ON_P2);


                // The previous point lay on the segment without a crossing. A new point on the
                // segment, or one on the line that passes the direction test below, marks a
                // COLINEAR run. The previous position is then moved into the LAST_ON bits by
                // shifting left 2; for example, PT_ON_P2 (2) becomes LAST_ON_P2 (8).
                if (lr != 0 && (_lastResult & INTERSECT) == 0)
                {
                    if (result != 0)     // found match with segment line?  then this is a COLINEAR result
                    {
                        result |= COLINEAR;
                    }
                    else if (pCross == 0.00)   // crosses segment line so might be COLINEAR match
                    {
                        if (lr == (PT_ON_P1 | PT_ON_P2))    // both match, so COLINEAR
                        {
                            result |= COLINEAR;
                        }
                        else
                        {
                            /*
                             * we might have COLINEAR if the points don't
                             * move towards opposite directions
                             */
                            double newDeltaD = xP3delta * _x2delta + _y2delta * yP3delta;

                            /*
                             * COLINEAR only if they move in the same direction.
                             */
                            if ((lr == PT_ON_P1 && newDeltaD > 0) || (lr == PT_ON_P2 && newDeltaD < 0))
                            {
                                result |= COLINEAR;
                            }
                        }
                    }

                    /*
                     * make result position relative to LAST point
                     */
                    result |= (lr << NEW_TO_LAST_SHIFT);
                }
                else
                {
                    // The previous point's deltas were not kept because it was outside the box and
                    // skipped, so compute them now from _xP/_yP.
                    if ((_flags & LAST_DELTA) != LAST_DELTA)
                    {
                        _xPdelta = (double)_xP - _x1;
                        _yPdelta = (double)_yP - _y1;
                        _pCross = _xPdelta * _y2delta - _x2delta * _yPdelta;
                    }

                    if (result != 0)
                    {
                        // already? then a point on line is only good for COLINEAR
                        if (_pCross == 0.00)
                        {
                            if ((result & (PT_ON_P1 | PT_ON_P2)) == (PT_ON_P1 | PT_ON_P2))
                            {
                                // colinear if new point and last point on same side
                                result |= COLINEAR;
                            }
                            else
                            {
                                /*
                                 * they are colinear if they move in the right direction.
                                 */
                                double newDeltaD = _xPdelta * _x2delta + _y2delta * _yPdelta;

                                // COLINEAR only if they move in the same direction.

                                if (((result & PT_ON_P1) != 0 && newDeltaD > 0) || ((result & PT_ON_P2) != 0 && newDeltaD < 0))
                                {
                                    result |= COLINEAR;
                                }
                            }
                        }
                    }
                    else if (pCross == 0.00 && _pCross == 0.00)
                    {
                        // Both points lie on the segment's infinite line.
                        result |= COLINEAR;
                    }
                    else if ((pCross < 0 && _pCross > 0) || (pCross > 0 && _pCross < 0))    // crosses
                    {
                        // The points lie on opposite sides of the segment's line. Now test the
                        // segment's ends against the line through the previous and current points;
                        // xEq and yEq are the cross products of that step with the vectors from
                        // the current point to P1 and to P2.
                        double hx = (double)x3 - _xP;
                        double hy = (double)y3 - _yP;
                        double xEq = hx * -yP3delta - -xP3delta * hy;

                        if (xEq == 0.00)
                        {
                            // P1 lies on the step's line, so the crossing is at P1.
                            result = PT_ON_P1 | INTERSECT;
                        }
                        else
                        {
                            double yEq = hx * ((double)_y2 - y3) - ((double)_x2 - x3) * hy;

                            if (yEq == 0.00)
                            {
                                result = PT_ON_P2 | INTERSECT;
                            }
                            else if ((xEq < 0 && yEq > 0) || (xEq > 0 && yEq < 0))
                            {
                                // P1 and P2 lie on opposite sides of the step's line, so the
                                // crossing is inside the segment. Equal signs leave the result at
                                // DO_NOT_INTERSECT.
                                result = PT_ON_LINE | INTERSECT;
                            }
                        }
                    }
                }
            }

            // Keep this point's deltas only when they were computed, so the next call knows
            // whether it must recompute them.
            if (done != 0)
            {
                // calculate deltas for next time
                _flags |= LAST_DELTA;
                _xPdelta = xP3delta;
                _yPdelta = yP3delta;
                _pCross = pCross;
            }
            else
            {
                _flags &= ~LAST_DELTA;
            }

            _xLast = _xP;
            _yLast = _yP;
            _xP = x3;
            _yP = y3;
            _xPmm = xPmm;
            _yPmm = yPmm;
            // Every call, including one with no result, becomes the previous point for the next
            // call.
            _flags |= LAST_EXISTS;
            _lastResult = result;
            return result;
        }

        #endregion private methods

        /// <summary>
        /// State bits for _flags, with DEGENERATE also kept there. Result bits use 0x01 to 0x20, so
        /// the two sets do not overlap.
        /// </summary>
        private const int VERTICAL = 0x8000;
        private const int HORIZONTAL = 0x4000;
        private const int LAST_EXISTS = 0x2000;
        private const int LAST_DELTA = 0x1000;

        private const int DO_NOT_INTERSECT = 0x00000000;
        /// <summary>
        /// The low two bits give the current point's position: 1 at P1, 2 at P2, and 3 (both bits)
        /// on the segment between them. Bits 2-3 repeat this for the previous point, followed by
        /// INTERSECT and COLINEAR.
        /// </summary>
        private const int PT_ON_P1 = 0x00000001;
        private const int PT_ON_P2 = 0x00000002;
        private const int PT_ON_LINE = PT_ON_P1 | PT_ON_P2;
        private const int LAST_ON_P1 = PT_ON_P1 << 2;
        private const int LAST_ON_P2 = PT_ON_P2 << 2;
        private const int LAST_ON_LINE = PT_ON_P1 << 2 | PT_ON_P2 << 2;
        private const int INTERSECT = 0x00000010;
        private const int COLINEAR = 0x00000020;
        private const int DEGENERATE = 0x00000040;

        private const int NEW_TO_LAST_SHIFT = 2;	// convert new to last
    }
}
