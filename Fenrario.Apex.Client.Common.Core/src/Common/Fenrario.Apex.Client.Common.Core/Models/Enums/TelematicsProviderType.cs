/*
 * Gives the TelematicsProviderType enumeration two independent lookups. One is a dictionary from
 * string keys to values, which EnumeratorTool builds with all three flags false. The other is a
 * switch that returns a localized resource caption for each named provider. The dictionary
 * property calls EnumeratorTool on every get. Callers that read it often, or compare two reads,
 * should keep in mind that each read goes through that call again.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    ///     Extension methods for an enumeration of GPS provider type
    /// </summary>
    public static class TelematicsProviderTypeExtensions
    {
        /// <summary>
        ///     Returns a collection of TelematicsProviderType string mapped to the corresponding enumeration value.
        /// </summary>
        public static Dictionary<string, TelematicsProviderType> TelematicsProviderTypeCollection
        {
            get { return EnumeratorTool.GetEnumeratorDictionary<TelematicsProviderType>(false, false, false); }
        }

        /// <summary>
        ///     Returns a localized string for the given enumeration value.
        /// </summary>
        /// <param name="self">enumeration value.</param>
        /// <returns>localized string.</returns>
        public static string ToLocalizedString(this TelematicsProviderType self)
        {
            // Fifteen providers each return their own resource caption. Adding a provider to the
            // enumeration gives it a dictionary entry through EnumeratorTool, but it gets no
            // caption until a case is added here.
            switch (self)
            {
                case TelematicsProviderType.Geotab:
                    return ProjectResources.TelematicsProviderGeotabCaption;
                case TelematicsProviderType.Fenrario:
                    return ProjectResources.TelematicsProviderFenrarioCaption;
                case TelematicsProviderType.Belbemex:
                    return ProjectResources.TelematicsProviderBelbemexCaption;
                case TelematicsProviderType.QUAVITEC:
                    return ProjectResources.TelematicsProviderQUAVITECCaption;
                case TelematicsProviderType.PeopleNet:
                    return ProjectResources.TelematicsProviderPeopleNetCaption;
                case TelematicsProviderType.Volvo:
                    return ProjectResources.TelematicsProviderVolvoCaption;
                case TelematicsProviderType.BelbemexMexico:
                    return ProjectResources.TelematicsProviderBelbemexMexicoCaption;
                case TelematicsProviderType.GpsInsight:
                    return ProjectResources.TelematicsProviderGpsInsightCaption;
                case TelematicsProviderType.Inthinc:
                    return ProjectResources.TelematicsProviderInthincCaption;
                case TelematicsProviderType.DriveCam:
                    return ProjectResources.TelematicsProviderDriveCamCaption;
                case TelematicsProviderType.Samsara:
                    return ProjectResources.TelematicsProviderSamsaraCaption;
                case TelematicsProviderType.BlackBerry:
                    return ProjectResources.TelematicsProviderBlackBerryCaption;
                case TelematicsProviderType.Cooltrax:
                    return ProjectResources.TelematicsProviderCooltraxCaption;
                case TelematicsProviderType.GreenRoad:
                    return ProjectResources.TelematicsProviderGreenRoadCaption;
                case TelematicsProviderType.BasicGPS:
                    return ProjectResources.TelematicsProviderBasicGPSCaption;
                default:
                    // An unlisted value falls back to the enumeration's own ToString instead of a
                    // shared unknown caption. That gives the member name, or the plain number for
                    // an integer with no named member, so a new provider shows its identifier
                    // rather than blank or generic text.
                    return self.ToString();
            }
        }
    }
}
