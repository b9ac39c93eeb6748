/*
 * Gives display names for telematics device hardware platforms, and a string-keyed dictionary of
 * all platforms from EnumeratorTool. Most platforms map to a dedicated localized resource.
 * Reserved maps to an empty string. Any value without a case falls back to the enum's own name, so
 * a platform added to the enum still shows text before it gets a resource.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class TelematicsDeviceHardwarePlatformExtensions 
    {
        public static string ToLocalizedString(this TelematicsDeviceHardwarePlatform self)
        {
            switch (self)
            {
                // Unspecified has a platform-specific caption rather than the shared unspecified
                // text used by other option types.
                case TelematicsDeviceHardwarePlatform.Unspecified:
                    return ProjectResources.TelematicsDeviceHardwarePlatformUnspecified;
                case TelematicsDeviceHardwarePlatform.Relay:
                    return ProjectResources.TelematicsDeviceHardwarePlatformRelay;
                case TelematicsDeviceHardwarePlatform.AMGC:
                    return ProjectResources.TelematicsDeviceHardwarePlatformAMGC;
                case TelematicsDeviceHardwarePlatform.FenrarioTelematics:
                    return ProjectResources.TelematicsDeviceHardwarePlatformFenrarioTelematics;
                case TelematicsDeviceHardwarePlatform.IVGB:
                    return ProjectResources.TelematicsDeviceHardwarePlatformIVGB;
                case TelematicsDeviceHardwarePlatform.B200:
                    return ProjectResources.TelematicsDeviceHardwarePlatformB200;
                case TelematicsDeviceHardwarePlatform.SkyBitz:
                    return ProjectResources.TelematicsDeviceHardwarePlatformSkyBitz;
                case TelematicsDeviceHardwarePlatform.TT150:
                    return ProjectResources.TelematicsDeviceHardwarePlatformTT150;
                case TelematicsDeviceHardwarePlatform.TT100:
                    return ProjectResources.TelematicsDeviceHardwarePlatformTT100;
                case TelematicsDeviceHardwarePlatform.TT210:
                    return ProjectResources.TelematicsDeviceHardwarePlatformTT210;
                case TelematicsDeviceHardwarePlatform.TTID:
                    return ProjectResources.TelematicsDeviceHardwarePlatformTTID;
                case TelematicsDeviceHardwarePlatform.TT200:
                    return ProjectResources.TelematicsDeviceHardwarePlatformTT200;
                case TelematicsDeviceHardwarePlatform.SR4:
                    return ProjectResources.TelematicsDeviceHardwarePlatformSR4;
                case TelematicsDeviceHardwarePlatform.Brightdrop:
                    return ProjectResources.TelematicsDeviceHardwarePlatformBrightdrop;
                case TelematicsDeviceHardwarePlatform.Geometris:
                    return ProjectResources.TelematicsDeviceHardwarePlatformGeometris;
                // Reserved yields an empty string rather than a caption, so it appears blank
                // wherever this text is shown.
                case TelematicsDeviceHardwarePlatform.Reserved:
                    return string.Empty;
                case TelematicsDeviceHardwarePlatform.SR5:
                    return ProjectResources.TelematicsDeviceHardwarePlatformSR5;
                // Enum.ToString gives the member name for defined values that have no case here.
                // For undefined values it gives the number, so a value cast from 99 shows as "99".
                default:
                    return self.ToString();
            }
        }

        public static Dictionary<string,TelematicsDeviceHardwarePlatform> HardwarePlatformCollection
        {
            get
            {
                return EnumeratorTool.GetEnumeratorDictionary<TelematicsDeviceHardwarePlatform>(false);
            }
        }
    }
}
