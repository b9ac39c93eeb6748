using System.Text;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Wrapper for candidates (matched addresses and corresponding coordinates)
    /// returned by GoogleGeocodeProvider service
    /// </summary>
    /// <remarks>
    /// Current geocode candidates classes doesn't implement any polymorphism,
    /// this created more complexity for maintenance.
    /// If another geocoding provider appear, this must be redesigned
    /// </remarks>
    public class GoogleGeocodeCandidate : IGeocodeCandidate
    {  
        // ReSharper disable once InconsistentNaming
        public enum GoogleGeocodeAccuracy
        {
            /// <summary>
            /// Members carry implicit values 0 to 3 in this order, and Quality exposes those
            /// numbers, so reordering or inserting members changes what a stored Quality integer
            /// means.
            /// </summary>
            RoofTop,
            Range_Interpolated,
            Geometric_Center,
            Approximate
        }

        /// <summary>
        /// Name of the building, terminal or location
        /// </summary>
        public string PointOfInterestName { get; set; }

        /// <summary>
        /// Spatial coordinate result of the geocoding operation
        /// </summary>
        public Coordinate Coordinate { get; set; }

        /// <summary>
        /// Address information corresponding to point coordinate
        /// </summary>
        public Address Address { get; set; }

        /// <summary>
        /// Query address used for the geocode operation
        /// </summary>
        public Address QueryAddress { get; set; }

        /// <summary>
        /// Detail of the point geocode match (maps to RoutingPoint.MatchDetail)
        /// </summary>
        public Distance Distance { get; set; }

        /// <summary>
        /// PointPath geometry for a located highway intersection
        /// </summary>
        public PointPath ArcShape { get; set; }

        /// <summary>
        /// Geocoding accuracy encoded as integer
        /// </summary>
        public int Quality
        {
            get
            {
                return (int) _quality;
            }
            set
            {
                // The cast does no range check: any integer is kept, and a value outside 0 to 3
                // later shows the unknown-accuracy caption.
                _quality = (GoogleGeocodeAccuracy) value;
            }
        }
        /// <summary>
        /// Until Quality is set this holds 0, which is RoofTop.
        /// </summary>
        private GoogleGeocodeAccuracy _quality;

        /// <summary>
        /// Maps to Google Maps dynamic property sent in the request
        /// </summary>
        public string QualityText => QualityToLocalizedString(_quality);

        /// <summary>
        /// Geocode candidate provides quality for grid presentation
        /// as a GoogleGeocodeAccuracy enum value
        /// </summary>
        public object GridQuality => _quality;

        /// <summary>
        /// Converts google geocode quality to localized string
        /// (maps to Google Maps dynamic entity property)
        /// </summary>
        /// <param name="quality">Quality to convert</param>
        /// <returns>Localized string for a quality</returns>
        public static string QualityToLocalizedString(GoogleGeocodeAccuracy quality)
        {
            switch (quality)
            {
                case GoogleGeocodeAccuracy.RoofTop:
                    return ProjectResources.GoogleGeocoderAccuracyRoofTopCaption;
                case GoogleGeocodeAccuracy.Range_Interpolated:
                    return ProjectResources.GoogleGeocoderAccuracyRangeInterpolationCaption;
                case GoogleGeocodeAccuracy.Geometric_Center:
                    return ProjectResources.GoogleGeocoderAccuracyGeometricCenterCaption;
                case GoogleGeocodeAccuracy.Approximate:
                    return ProjectResources.GoogleGeocoderAccuracyApproximate;
                // Reached for integers set through Quality that match no member, for example
                // Quality = 7.
                default:
                    return ProjectResources.GeocodeAccuracyUnknownCaption;
            }
        }

        /// <summary>
        /// String representation of geocode candidate
        /// </summary>
        /// <remarks>
        /// As fa as Google geocoder doesn't provide identifier for candidate,
        /// label cream from address representation and place name (if supplied)
        /// </remarks>
        public override string ToString()
        {
            var builder = new StringBuilder();
            // A blank or whitespace-only name is skipped, so the label then starts with the
            // address line.
            if (!string.IsNullOrWhiteSpace(PointOfInterestName))
            {
                builder.AppendLine(PointOfInterestName);
            }
            // Address must be set before ToString is called; its text becomes its own line.
            builder.AppendLine(Address.ToString());
            // The quality caption ends the label without a trailing line break.
            builder.Append(QualityToLocalizedString(_quality));
            return builder.ToString();
        }
    }
}
