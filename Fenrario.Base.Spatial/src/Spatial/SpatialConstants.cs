/*
 * Holds fixed numeric factors for the spatial code as static read-only fields, each exposed only
 * through a getter, so callers can read but never reassign them.
 */
namespace Fenrario.Base.Spatial
{
    public static class SpatialConstants
    {
        public static double ConLAT
        {
            get { return _conLAT; }
        }

        public static double ConLNG
        {
            get { return _conLNG; }
        }

        public static double CosOneDegLong
        {
            get { return _cosOneDegLong; }
        }

        /// <summary>
        /// Converts radians to degrees by multiplication; Segment.AngleBetween applies it to the
        /// difference of two Math.Atan2 results before wrapping negatives into 0 to 360.
        /// </summary>
        public static double DegreesPerRadian
        {
            get { return _degreesPerRadian; }
        }

        public static double MillionthsToDecimalDegreesFactor
        {
            get { return _millionthsToDecimalDegreesFactor; }
        }

        public static double MilesPerDegreeLatitude
        {
            get { return _milesPerDegreeLatitude; }
        }
        public static double RadiusOfEarthInMiles
        {
            get { return _radiusOfEarthInMiles; }
        }

        private static readonly double _conLAT = 6.8965E-3;
        private static readonly double _conLNG = 5.3829E-3;
        private static readonly double _cosOneDegLong = 0.999847695;
        /// <summary>
        /// Equals 180 divided by pi.
        /// </summary>
        private static readonly double _degreesPerRadian = 57.29577951308232;
        private static readonly double _millionthsToDecimalDegreesFactor = 1000000.00;
        private static readonly double _milesPerDegreeLatitude = 68.965;
        private static readonly double _radiusOfEarthInMiles = 3958.76;
    }
}
