using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;

using System;
using System.Text;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Represents a the bing candidate for IGeocodeCandidate
    /// </summary>
    public  class BingGeocodeCandidate: IGeocodeCandidate, IGeocodePoint
    {

        /// <summary>
        /// confidence
        /// </summary>
        public enum BingGeocodeConfidence
        {
            /// <summary>
            /// none
            /// </summary>
            Unknown,

            /// <summary>
            /// Declaration order fixes Unknown = 0, High = 1, Medium = 2 and Low = 3. Quality
            /// exposes these numbers, so a larger Quality means lower confidence. Reordering the
            /// members changes what Quality returns for the same confidence.
            /// </summary>
            High,

            Medium,

            Low
        }

        /// <summary>
        /// Starts as Unknown (0) until Quality is assigned.
        /// </summary>
        private BingGeocodeCandidate.BingGeocodeConfidence _confidence;

        #region IGeocodeCandidate Members

        /// <summary>
        /// Gets the point of interest name.
        /// </summary>
        /// <value>The point of interest name.</value>
        public string PointOfInterestName
        {
            get;
            set;
        }

        /// <summary>
        /// The address
        /// </summary>
        public Address Address
        {
            get;
            set;
        }

        /// <summary>
        /// The query address, the address is only set in reverse geocode
        /// </summary>
        public Address QueryAddress
        {
            get;
            set;
        }

        /// <summary>
        /// The quality
        /// </summary>
        public int Quality
        {
            get
            {
                return (int)_confidence;
            }
            set
            {
                // Any int is stored without a range check. Values outside 0..3 stay as they are
                // and fall into the default branch of QualityToLocalizedString.
                _confidence = (BingGeocodeConfidence)value;
            }
        }

        /// <summary>
        /// The quality as a string
        /// </summary>
        public string QualityText
        {
            get
            { return QualityToLocalizedString(_confidence); }
        }

        public Distance Distance
        {
            get;
            set;
        }

        /// <summary>
        /// The geocode quality integer used by GridQuality bitmap
        /// </summary>
        public object GridQuality
        {
            // Returns the boxed enum value, not the int that Quality returns.
            get { return _confidence; }
        }

        /// <summary>
        /// The arc shape (not used)
        /// </summary>
        public PointPath ArcShape
        {
            get;
            set;
        }

        /// <summary>
        /// Converts the quality to localized quality string.
        /// </summary>
        /// <param name="quality">The quality.</param>
        /// <returns></returns>
        public static string QualityToLocalizedString(BingGeocodeCandidate.BingGeocodeConfidence quality)
        {
            switch (quality)
            {
                case BingGeocodeCandidate.BingGeocodeConfidence.High:
                    return ProjectResources.BingGeocoderConfidenceHighCaption;
                case BingGeocodeCandidate.BingGeocodeConfidence.Medium:
                    return ProjectResources.BingGeocoderConfidenceMediumCaption;
                case BingGeocodeCandidate.BingGeocodeConfidence.Low:
                    return ProjectResources.BingGeocoderConfidenceLowCaption;
                case BingGeocodeCandidate.BingGeocodeConfidence.Unknown:
                    return ProjectResources.BingGeocoderConfidenceUnknownCaption;
                default:
                    // Reached only for numbers with no named member, which the Quality setter
                    // allows. It shows the general geocode accuracy caption rather than the Bing
                    // unknown caption.
                    return ProjectResources.GeocodeAccuracyUnknownCaption;
            }
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            StringBuilder ret = new StringBuilder();

            // A whitespace-only name is left out, so the first line is then the address.
            if (!String.IsNullOrWhiteSpace(PointOfInterestName))
            {
                ret.AppendLine(PointOfInterestName);
            }

            // Address must be set before calling, because a null Address throws here.
            ret.AppendLine(Address.ToString());
            ret.Append(BingGeocodeCandidate.QualityToLocalizedString(_confidence));

            return ret.ToString();
        }

        /// <summary>
        /// The coordinate
        /// </summary>
        public Models.Coordinate Coordinate
        {
            get;
            set;
        }

        #endregion
    }
}
