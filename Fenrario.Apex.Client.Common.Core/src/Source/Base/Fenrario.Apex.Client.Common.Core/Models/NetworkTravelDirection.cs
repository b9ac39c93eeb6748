/*
 * Maps each NetworkTravelDirection value to a localized caption from the project resources. It
 * also exposes a name-to-value dictionary of the enum built by EnumeratorTool. The two static
 * members share no state.
 */
using Fenrario.Apex.Client.Common.Core.Tools;

using System.Collections.Generic;

using RMWResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class NetworkTravelDirectionExtensions
    {
        public static string ToLocalizedString(this NetworkTravelDirection self)
        {
            switch (self)
            {
                case NetworkTravelDirection.TwoWay:
                    return RMWResources.NetworkArcTravelDirectionTwoWayCaption;
                case NetworkTravelDirection.OneWayTowardStart:
                    return RMWResources.NetworkArcTravelDirectionOneWayTowardStartCaption;
                case NetworkTravelDirection.OneWayTowardEnd:
                    return RMWResources.NetworkArcTravelDirectionOneWayTowardEndCaption;
                // Any value without a case gets the two-way caption, so an unlisted direction is
                // shown as two-way rather than as blank or unknown.
                default:
                    return RMWResources.NetworkArcTravelDirectionTwoWayCaption;
            }
        }

        /// <summary>
        /// Calls EnumeratorTool on every read. The keys and values are whatever that tool produces
        /// for the enum.
        /// </summary>
        public static Dictionary<string, NetworkTravelDirection> TravelDirectionDictionary
        {
            get
            {
                return EnumeratorTool.GetEnumeratorDictionary<NetworkTravelDirection>();
            }
        }
    }
}
