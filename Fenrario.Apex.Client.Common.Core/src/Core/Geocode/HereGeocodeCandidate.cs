/*
 * Holds one geocoding match: an optional point-of-interest name, the matched and queried
 * addresses, coordinate, distance and shape. Its confidence is kept in one private enum field.
 * That field is exposed as an int through Quality, as the raw enum through GridQuality, and as a
 * localized caption through QualityText. ToString builds a multi-line summary from the name, the
 * address and that caption.
 */
using System;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	#region Binding

	public class HereGeocodeCandidate : IGeocodeCandidate, IGeocodePoint
	{
		public string PointOfInterestName
		{
			get;
			set;
		}

		public Address Address
		{
			get;
			set;
		}

		public Address QueryAddress
		{
			get;
			set;
		}

		private HereGeocodeConfidence _confidence;
		/// <summary>
		/// Casts both ways without a range check, so setting 7 stores an undefined confidence value
		/// that maps to the default caption.
		/// </summary>
		public int Quality
		{
			get
			{
				return (int)_confidence;
			}

			set
			{
				_confidence = (HereGeocodeConfidence)value;
			}
		}

		public string QualityText
		{
			get
			{
				return QualityToLocalizedString(_confidence);
			}
		}

		public Distance Distance { get; set; }
		public object GridQuality => _confidence;

		public PointPath ArcShape { get; set; }

		public enum HereGeocodeConfidence
		{
			Unknown = 0,
			Exact = 1,
			High = 2, 
			Medium = 3, 
			Low = 4
		}

		/// <summary>
		/// Exact and High share one caption. Values outside the enum fall to the default branch.
		/// </summary>
		public static string QualityToLocalizedString(HereGeocodeConfidence quality)
		{
			switch (quality)
			{
				case HereGeocodeConfidence.Exact:
				case HereGeocodeConfidence.High:
					return ProjectResources.BingGeocoderConfidenceHighCaption;
				case HereGeocodeConfidence.Medium:
					return ProjectResources.BingGeocoderConfidenceMediumCaption;
                case HereGeocodeConfidence.Low:
                    return ProjectResources.BingGeocoderConfidenceLowCaption;
				case HereGeocodeConfidence.Unknown:
					return ProjectResources.BingGeocoderConfidenceUnknownCaption;
				default:
					return ProjectResources.GeocodeAccuracyUnknownCaption;
			}
		}

		public override string ToString()
		{
			var output = new System.Text.StringBuilder();
			// A null or whitespace name adds no line, so the address becomes the first line.
			if (!String.IsNullOrWhiteSpace(PointOfInterestName))
				output.AppendLine(PointOfInterestName);
			// Address must be set before calling ToString, or this dereference throws.
			output.AppendLine(Address.ToString());
			output.Append(QualityToLocalizedString(_confidence));

			return output.ToString();
		}

		public Coordinate Coordinate { get; set; }
	}

	#endregion
}
