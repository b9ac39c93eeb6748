/*
 * Wraps one geocoder match: point-of-interest name, matched and queried addresses, coordinate,
 * distance, arc shape and a confidence level. The confidence lives in a private enum field and is
 * exposed three ways: as an int through Quality, as localized text through QualityText, and as the
 * boxed enum through GridQuality.
 */
using System.Text;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public class TomTomGeocodeCandidate : IGeocodeCandidate 
    {
        public string PointOfInterestName { get; set; }
        public Address Address { get; set; }
        public Address QueryAddress { get; set; }

        public int Quality
        {
            // The setter casts without a range check. Setting 7 stores 7, and QualityText then
            // falls through to the generic accuracy-unknown caption.
            get{ return (int)_confidence; }
            set{ _confidence = (TomTomGeocodeConfidence)value; }
        }

        public string QualityText
        {
            get
            {
                return QualityToLocalizedString(_confidence);
            }
        }
        public Distance Distance { get; set; }

        public object GridQuality
        {
            get { return _confidence; }
        }

        public PointPath ArcShape { get; set; }

        public static string QualityToLocalizedString(TomTomGeocodeConfidence quality)
        {
            switch (quality)
            {
                // Exact and High share the high-confidence caption, so the two cannot be told
                // apart in text.
                case TomTomGeocodeConfidence.Exact:
                case TomTomGeocodeConfidence.High:
                    return ProjectResources.BingGeocoderConfidenceHighCaption;
                case TomTomGeocodeConfidence.Medium:
                    return ProjectResources.BingGeocoderConfidenceMediumCaption;
                case TomTomGeocodeConfidence.Low:
                    return ProjectResources.BingGeocoderConfidenceLowCaption;
                // Unknown is 0, which is also the field's default before Quality is set. It has
                // its own caption, separate from the default branch.
                case TomTomGeocodeConfidence.Unknown:
                    return ProjectResources.BingGeocoderConfidenceUnknownCaption;
                default:
                    return ProjectResources.GeocodeAccuracyUnknownCaption;
            }
        }

        /// <summary>
        /// Builds an optional name line, then the address line, then the confidence caption with no
        /// trailing newline.
        /// </summary>
        public override string ToString()
        {
            var description = new StringBuilder();
            if (!string.IsNullOrWhiteSpace(PointOfInterestName))
            {
                description.AppendLine(PointOfInterestName);
            }
            description.AppendLine(Address.ToString());
            description.Append(QualityToLocalizedString(_confidence));
            return description.ToString();
        }
        #region IGeocodePoint implementation

        public Coordinate Coordinate { get; set; }

        #endregion

        private TomTomGeocodeConfidence _confidence;

        public enum TomTomGeocodeConfidence
        {
            Unknown = 0,
            Exact = 1,
            High = 2,
            Medium = 3,
            Low = 4,
        }
    }
}
