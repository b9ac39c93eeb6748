using System;
using System.Text;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Wrapper for the geo-candidate classes in the Map namespace.
    /// </summary>
    public class FenrarioGeocodeCandidate : IGeocodeCandidate, IGeocodePoint
    {
        /// <summary>
        /// Quality is kept as the enum; the Quality property exposes it as an int.
        /// </summary>
        private GeocodeAccuracy _quality;
        private GeocodeCandidate _geocodeCandidate;

        /// <summary>
        /// Creates the wrapper class.
        /// </summary>
        /// <param name="candidate">The GeocodeCandidate object.</param>
        public FenrarioGeocodeCandidate(GeocodeCandidate candidate)
        {
            _geocodeCandidate = candidate;
            // Initialize reads from _geocodeCandidate straight away, so a null candidate throws
            // here.
            Initialize();
        }

        #region IGeocodeCandidate Members

        /// <summary>
        /// Gets the wrapped candidate.
        /// </summary>
        public GeocodeCandidate GeocodeCandidate
        {
            get { return _geocodeCandidate; }
        }

        /// <summary>
        /// Returns true of the wrapped candidate is a PointOfInterestCandidate.
        /// </summary>
        /// <returns>True or false.</returns>
        public bool IsPointOfInterestCandidate()
        {
            // Point-address and POI candidates count as points of interest; every other candidate
            // type does not.
            return (_geocodeCandidate is NetworkPointAddressCandidate || _geocodeCandidate is NetworkPOICandidate);
        }

        /// <summary>
        /// Gets the point of interest name.
        /// </summary>
        public string PointOfInterestName { get; set; }

        #endregion

        #region IGeocodePoint Members

        /// <summary>
        /// Gets the coordinate for the Geocode candidate.
        /// </summary>
        public Coordinate Coordinate { get; set; }

        /// <summary>
        /// Gets the Address for the Geocode Candidate.
        /// </summary>
        public Address Address { get; set; }

        /// <summary>
        /// Gets the QueryAddress for the Geocode Candidate.
        /// </summary>
        public Address QueryAddress { get; set; }

        /// <summary>
        /// Gets the Distance for the Geocode Candidate.
        /// </summary>
        public Distance Distance { get; set; }

        /// <summary>
        /// Gets the ArcShape for the Geocode Candidate.
        /// </summary>
        public PointPath ArcShape { get; set; }

        /// <summary>
        /// Gets the numeric value representing the quality of the candidate.
        /// </summary>
        public int Quality
        {
            get { return (int)_quality; }
            // Any int is accepted. A value with no named GeocodeAccuracy member is stored
            // unchanged and is passed to the localizer as it is.
            set { _quality = (GeocodeAccuracy)value; }
        }

        /// <summary>
        /// Gets the display string representation of the candidates quality.
        /// </summary>
        public string QualityText
        {
            get { return QualityToLocalizedString(_quality); }
        }

        /// <summary>
        /// Gets the string representation of the geocode candidate.
        /// </summary>
        public string MapDescription
        {
            get { return ToString(); }
        }

        /// <summary>
        /// Gets the quality of this candidate for display in an L1 grid.
        /// </summary>
        /// <remarks>
        /// This is a GeocodePoint member.
        /// </remarks>
        public object GridQuality
        {
            // Returns the boxed enum rather than the int from Quality.
            get { return _quality; }
        }

        #endregion

        #region IL10nableEnumeratee Members

        /// <summary>
        /// Formats a GeocodeAccuracy enumeration into a localized string.
        /// </summary>
        /// <param name="quality">The quality to format.</param>
        /// <returns>The localized, display-ready string.</returns>
        public static string QualityToLocalizedString(GeocodeAccuracy quality)
        {
            return quality.ToLocalizedString();
        }
        #endregion


        /// <summary>
        /// Provide the default string for the object.
        /// </summary>
        /// <returns>Default Candidate string.</returns>
        public override string ToString()
        {
            StringBuilder description = new StringBuilder();
            // The name line appears only for a non-blank POI name. The address line and the
            // quality text are always written, so the minimum is two lines.
            if (!String.IsNullOrWhiteSpace(PointOfInterestName))
            {
                description.AppendLine(PointOfInterestName);
            }
            description.AppendLine(Address.ToString());
            description.Append(QualityToLocalizedString(_quality));
            return description.ToString();
        }

        /// <summary>
        /// Initializes the wrapper class.
        /// </summary>
        private void Initialize()
        {
            Coordinate = _geocodeCandidate.Coordinate;
            _quality = _geocodeCandidate.Quality;
            // Starts from an empty Address so each branch only fills in what its candidate type
            // provides. A candidate of an unlisted type keeps it empty.
            Address = new Address();
            if (_geocodeCandidate is NetworkArcCandidate)
            {
                NetworkArcCandidate arcCandidate = _geocodeCandidate as NetworkArcCandidate;
                if (arcCandidate.NetArc != null)
                {
                    ArcShape = arcCandidate.NetArc.ShapePoints;
                    // ArcShape is taken from the arc even when the arc has no streets; naming is
                    // then left to the filter.
                    FilterNetworkArcNamingInfo(arcCandidate.NetArc);
                }
            }
            else if (_geocodeCandidate is NetworkPOICandidate)
            {
                NetworkPOICandidate poiCandidate = _geocodeCandidate as NetworkPOICandidate;
                if (poiCandidate.NetPOI.Streets != null && poiCandidate.NetPOI.Streets.Length > 0)
                {
                    Address.AddressLine1 = string.Format(
                       ProjectResources.AddressLine1Format,
                        poiCandidate.NetPOI.HouseNumber,
                        poiCandidate.NetPOI.Streets[0].Prefix,
                        poiCandidate.NetPOI.Streets[0].Name,
                        poiCandidate.NetPOI.Streets[0].Type,
                        poiCandidate.NetPOI.Streets[0].Postfix);
                }
                // Replaces the Locality of the new Address with the POI's own object.
                // AddressLine1, set just above, is kept.
                Address.Locality = poiCandidate.NetPOI.Locality;
                // An empty name leaves PointOfInterestName unset, so ToString omits the name line.
                if (poiCandidate.NetPOI.Name.Length > 0)
                {
                    PointOfInterestName = poiCandidate.NetPOI.Name;
                }
            }
            else if (_geocodeCandidate is CityCenterCandidate)
            {
                CityCenterCandidate cityCandidate = _geocodeCandidate as CityCenterCandidate;
                // Sets one field on the existing Locality rather than replacing the whole object.
                Address.Locality.AdminDivision3 = cityCandidate.City;
            }
            else if (_geocodeCandidate is CrossStreetCandidate)
            {
                CrossStreetCandidate crossCandidate = _geocodeCandidate as CrossStreetCandidate;
                // Only the first cross arc supplies the shape and the address. Any later arcs are
                // ignored.
                if (crossCandidate.CrossArcs != null && crossCandidate.CrossArcs.Length > 0
                    && crossCandidate.CrossArcs[0] != null)
                {
                    ArcShape = crossCandidate.CrossArcs[0].ShapePoints;
                    FilterNetworkArcNamingInfo(crossCandidate.CrossArcs[0]);
                }
            }
            else if (_geocodeCandidate is PostalDetailCandidate)
            {
                PostalDetailCandidate postalCandidate = _geocodeCandidate as PostalDetailCandidate;
                Address.Locality.PostalCode = postalCandidate.PostalCode;
            }
            else if (_geocodeCandidate is PostalCenterCandidate)
            {
                PostalCenterCandidate postalCandidate = _geocodeCandidate as PostalCenterCandidate;
                Address.Locality.PostalCode = postalCandidate.PostalCode;
            }
            else if (_geocodeCandidate is NetworkPointAddressCandidate)
            {
                NetworkPointAddressCandidate pointAddressCandidate = _geocodeCandidate as NetworkPointAddressCandidate;
                if (pointAddressCandidate.NetPointAddress == null)
                {
                    // With no point address, Address stays empty, but Coordinate and quality are
                    // already copied from the candidate.
                    return;
                }
                if (pointAddressCandidate.NetPointAddress.Streets != null && pointAddressCandidate.NetPointAddress.Streets.Length > 0)
                {
                    Address.AddressLine1 = string.Format(
                        ProjectResources.AddressLine1Format,
                        pointAddressCandidate.NetPointAddress.HouseNumber,
                        pointAddressCandidate.NetPointAddress.Streets[0].Prefix,
                        pointAddressCandidate.NetPointAddress.Streets[0].Name,
                        pointAddressCandidate.NetPointAddress.Streets[0].Type,
                        pointAddressCandidate.NetPointAddress.Streets[0].Postfix);
                }
                Address.Locality = pointAddressCandidate.NetPointAddress.Locality;
            }
        }

        /// <summary>
        /// Filters the network arc naming information.
        /// </summary>
        ///<param name="arc">The network arc.</param>
        private void FilterNetworkArcNamingInfo(NetworkArc arc)
        {
            if (arc.Streets != null && arc.Streets.Length > 0)
            {
                // Uses the arc's Range in place of a house number, with a literal format. For
                // example, Range "100-198", Prefix "N", Name "Main", Type "St" and an empty
                // Postfix give "100-198 N Main St " with a trailing space.
                Address.AddressLine1 = string.Format("{0} {1} {2} {3} {4}",
                    arc.Range,
                    arc.Streets[0].Prefix,
                    arc.Streets[0].Name,
                    arc.Streets[0].Type,
                    arc.Streets[0].Postfix);
            }
            // The left-side locality wins; the right side is used only when the left is null. If
            // both are null, the default Locality stays.
            if (arc.LeftLocality != null)
            {
                Address.Locality = arc.LeftLocality;
            }
            else if (arc.RightLocality != null)
            {
                Address.Locality = arc.RightLocality;
            }
        }

    }
}
