using Fenrario.Apex.Client.Common.Core.Models;
namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Models
{
    /// <summary>
    /// Preview only from the update preferred routeIds method
    /// </summary>
    public class UpdatePreferredRouteIdsPreview
    {
        /// <summary>
        /// Only the location and the proposed route id are set here. Result and ResultDetail keep
        /// their defaults until the calling method fills them in.
        /// </summary>
        public UpdatePreferredRouteIdsPreview(ServiceLocation serviceServiceLocation, string preferredRouteIdentifier)
        {
            ServiceLocation = serviceServiceLocation;
            NewPreferredRouteId = preferredRouteIdentifier;
        }

        /// <summary>
        /// Service location for the order
        /// </summary>
        public ServiceLocation ServiceLocation { get; set; }

        /// <summary>
        /// Result of the method to be set by the calling method
        /// </summary>
        public UpdatePreferredRouteIdsResult Result { get; set; }

        /// <summary>
        /// New Preferred Route Id for the service location
        /// </summary>
        public string NewPreferredRouteId { get; set; }

        /// <summary>
        /// Detail string to be set by the calling method
        /// </summary>
        public string ResultDetail { get; set; }

    }
}
