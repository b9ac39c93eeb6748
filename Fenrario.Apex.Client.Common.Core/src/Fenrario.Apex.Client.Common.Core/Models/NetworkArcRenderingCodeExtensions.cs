/*
 * Turns road-network arc rendering codes into localized labels and exposes the enumeration as a
 * name-to-value dictionary for lists. Each named code with a case maps to a resource of the same
 * name. Any other value gets a composed label that still identifies it.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class NetworkArcRenderingCodeExtensions
    {
        #region General methods

        /// <summary>
        /// This extension method returns <see cref="NetworkArcRenderingCode"/> value in human readable representation based on current culture.
        /// </summary>
        public static string ToLocalizedString(this NetworkArcRenderingCode self)
        {
            // Fifteen codes have cases here; any code added to the enumeration without a case
            // falls to the composed label in the default branch.
            switch (self)
            {
                case NetworkArcRenderingCode.HighwayRamp:
                    return ProjectResources.HighwayRamp;
                case NetworkArcRenderingCode.Interstate:
                    return ProjectResources.Interstate;
                case NetworkArcRenderingCode.Local:
                    return ProjectResources.Local;
                case NetworkArcRenderingCode.LocalRamp:
                    return ProjectResources.LocalRamp;
                case NetworkArcRenderingCode.PassengerFerry:
                    return ProjectResources.PassengerFerry;
                case NetworkArcRenderingCode.Primary:
                    return ProjectResources.Primary;
                case NetworkArcRenderingCode.Secondary:
                    return ProjectResources.Secondary;
                case NetworkArcRenderingCode.TrafficCircle:
                    return ProjectResources.TrafficCircle;
                case NetworkArcRenderingCode.UnpavedRoad:
                    return ProjectResources.UnpavedRoad;
                case NetworkArcRenderingCode.VehicleFerry:
                    return ProjectResources.VehicleFerry;
                case NetworkArcRenderingCode.Walkway:
                    return ProjectResources.Walkway;
                case NetworkArcRenderingCode.Alley:
                    return ProjectResources.Alley;
                case NetworkArcRenderingCode.Driveway:
                    return ProjectResources.Driveway;
                case NetworkArcRenderingCode.ParkingAisle:
                    return ProjectResources.ParkingAisle;
                case NetworkArcRenderingCode.RoughTerrain:
                    return ProjectResources.RoughTerrain;
                // Unlisted values are labeled as the unknown caption, a hyphen and the value's
                // ToString text. A named member without a case shows its member name. A cast
                // number with no named member, such as 99, shows as the unknown caption followed
                // by - 99.
                default:
                    return string.Format("{0} - {1}",
                        ProjectResources.NetworkArcRenderingCodeUnknownCaption,
                        self.ToString());
            }            
        }

        /// <summary>
        /// Returns dictionary of <see cref="NetworkArcRenderingCode"/> items.
        /// </summary>
        public static Dictionary<string, NetworkArcRenderingCode> NetworkArcRenderingCodeCollection
        {
            // Delegates to the shared helper with no arguments, unlike the mobile collections,
            // which pass false and true.
            get { return EnumeratorTool.GetEnumeratorDictionary<NetworkArcRenderingCode>(); }
        }

        #endregion
    }
}
