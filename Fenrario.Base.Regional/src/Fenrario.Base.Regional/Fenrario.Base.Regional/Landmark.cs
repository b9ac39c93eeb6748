/*
 * Defines a place fixed at a coordinate, plus shared landmark instances built once when the type
 * is first used. Each constructor passes the address and name to NamedPlace and stores the point.
 * The parameterless constructor uses Coordinate.Invalid and backs the Empty instance.
 */
using Fenrario.Base.Spatial;


namespace Fenrario.Base.Regional
{
    public class Landmark : NamedPlace
    {
        public Landmark() : this(Coordinate.Invalid) { }

        public Landmark(Coordinate point, string name = null, Address address = null) : base(address, name)
        {
            Point = point;
        }

        /// <summary>
        /// Copies only the address and name from namedPlace. A null namedPlace throws
        /// NullReferenceException when its members are read.
        /// </summary>
        public Landmark(Coordinate point, NamedPlace namedPlace) : base(namedPlace.PlaceAddress, namedPlace.PlaceName)
        {
            Point = point;
        }

        /// <summary>
        /// Only the constructors assign this, so each instance keeps its point for life.
        /// </summary>
        public Coordinate Point { get; private set; }

        public static Landmark Empty
        {
            get { return _empty; }
        }

        public static Landmark Fenrario
        {
            get { return _fenrario; }
        }

        public static Landmark WhiteHouse
        {
            get { return _whiteHouse; }
        }

        public static Landmark FenwayPark
        {
            get { return _fenwayPark; }
        }

        public static Landmark GatewayArch
        {
            get { return _gatewayArch; }
        }

        public static Landmark TheAlamo
        {
            get { return _theAlamo; }
        }

        /// <summary>
        /// Each static property returns this same shared instance, not a new one per call.
        /// </summary>
        private static readonly Landmark _empty = new Landmark();

        /// <summary>
        /// Coordinates go longitude first: the White House entry below lists -77.03632 before
        /// 38.897738.
        /// </summary>
        private static readonly Landmark _fenrario = new Landmark(new Coordinate(-76.598323, 39.406173),
            "Example Logistics HQ",
            new Address(new Locality(Country.USA, new[] { "XX", "Example County", "Example City" }, "00000"),
                "100 Example Street", "Suite #100"));

        private static readonly Landmark _whiteHouse = new Landmark(new Coordinate(-77.03632, 38.897738),
            "The White House",
            new Address(new Locality(Country.USA, new[] { "DC", "District of Columbia", "Washington" }, "20500"),
                "1600 Pennsylvania Ave NW"));

        private static readonly Landmark _fenwayPark = new Landmark(new Coordinate(-71.098508, 42.346691),
            "Fenway Park",
            new Address(new Locality(Country.USA, new[] { "MA", "Suffolk", "Boston" }, "02215"), "4 Yawkey Way"));

        private static readonly Landmark _gatewayArch = new Landmark(new Coordinate(-90.18471, 38.62452),
            "Gateway Arch",
            new Address(new Locality(Country.USA, new[] { "MO", "St. Louis City", "St. Louis" }, "63102"),
                "200 Washington Ave"));

        private static readonly Landmark _theAlamo = new Landmark(new Coordinate(-98.4861, 29.4258), "The Alamo",
            new Address(new Locality(Country.USA, new[] { "TX", "Bexar", "San Antonio" }, "78205"), "300 Alamo Plaza"));
    }
}
