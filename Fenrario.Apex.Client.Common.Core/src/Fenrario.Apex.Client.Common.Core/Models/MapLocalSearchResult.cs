using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Turns MapLocalSearchResult error codes into localized messages for display.
    /// </summary>
    public static class MapLocalSearchResultErrorCodeExtensions
    {
        /// <summary>
        /// Returns a localized string representation of the given enum value.
        /// </summary>
        /// <param name="self">The value to be converted.</param>
        /// <returns>The localized string representation.</returns>
        public static string ToLocalizedString(
            this MapLocalSearchResult.ErrorCode self)
        {
            switch (self)
            {
                case MapLocalSearchResult.ErrorCode.SearchProviderCommunicationError:
                    return ProjectResources.MapLocalSearchCommunicationError;
                case MapLocalSearchResult.ErrorCode.SearchProviderQueryLimitError:
                    return ProjectResources.MapLocalSearchQueryLimitError;
                case MapLocalSearchResult.ErrorCode.ValidationFailure:
                    return ProjectResources.MapLocalSearchValidationFailure;
                // Any error code without a specific message, including one added to the enum
                // later, shows the generic unexpected-error text.
                default:
                    return ProjectResources.UnexpectedErrorError;
            }
        }       
    }
}
