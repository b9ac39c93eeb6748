using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Defines a set of methods to extends the <see cref="GeocodeAttentionReason" /> feature.
    /// </summary>
    public static class GeocodeAttentionReasonExtensions
    {
        /// <summary>
        /// Converts a <see cref="GeocodeAttentionReason"/> into a <see cref="string"/>.
        /// </summary>
        /// <param name="self">
        /// Instance of the <see cref="GeocodeAttentionReason"/> being extended.
        /// </param>
        /// <returns>
        /// Localized <see cref="string"/>, representing the <see cref="GeocodeAttentionReason"/>.
        /// </returns>
        public static string ToLocalizedString(this GeocodeAttentionReason self)
        {
            // Each reason maps to a caption with the matching name, apart from the default below.
            switch (self)
            {
                case GeocodeAttentionReason.None:
                    return ProjectResources.GeocodeAttentionReasonNoneCaption;
                case GeocodeAttentionReason.Ambiguous:
                    return ProjectResources.GeocodeAttentionReasonAmbiguousCaption;
                case GeocodeAttentionReason.Threshold:
                    return ProjectResources.GeocodeAttentionReasonThresholdCaption;
                case GeocodeAttentionReason.MissingFields:
                    return ProjectResources.GeocodeAttentionReasonMissingFieldsCaption;
                case GeocodeAttentionReason.NoMatches:
                    return ProjectResources.GeocodeAttentionReasonNoMatchesCaption;
                case GeocodeAttentionReason.GeocodeError:
                    return ProjectResources.GeocodeAttentionReasonGeocodeErrorCaption;
                case GeocodeAttentionReason.CountryNotSupported:
                    return ProjectResources.GeocodeAttentionReasonCountryNotSupportedCaption;
                case GeocodeAttentionReason.CountryNotFound:
                    return ProjectResources.GeocodeAttentionReasonCountryNotFoundCaption;
                case GeocodeAttentionReason.NoResponse:
                    return ProjectResources.GeocodeAttentionReasonNoResponseCaption;
                default:
                    // Unlisted values show the None caption. On screen an unknown reason therefore
                    // looks the same as no attention reason, so a new member needs its own case.
                    return ProjectResources.GeocodeAttentionReasonNoneCaption;
            }
        }
    }
}
