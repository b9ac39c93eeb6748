/*
 * Gives each NetworkHazmatTypeFlags member a display caption from the project resources. It also
 * exposes the enum's members as a name-to-value dictionary obtained from EnumeratorTool. Captions
 * come from an exact-value switch, so only the ten named values, None and Class1 through Class9,
 * have captions.
 */
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using System.Collections.Generic;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extension methods for <see cref="NetworkHazmatTypeFlags"/>
    /// </summary>
    public static class NetworkHazmatTypeFlagsExtensions
    {
        /// <summary>
        /// Gets caption of the provided network hazmat type
        /// </summary>
        /// <param name="self">Instance of <see cref="NetworkHazmatTypeFlags"/> the extension method was called on</param>
        /// <returns>Resourced string caption for provided <see cref="NetworkHazmatTypeFlags"/></returns>
        public static string ToLocalizedString(this NetworkHazmatTypeFlags self)
        {
            // The switch matches whole values only, so a combination of two classes, if the enum
            // allows one, equals no case and goes to the default.
            switch (self)
            {
                case NetworkHazmatTypeFlags.None:
                    return ProjectResources.NetworkHazmatTypeFlagsNoneCaption;
                case NetworkHazmatTypeFlags.Class1:
                    return ProjectResources.NetworkHazmatTypeFlagsClass1Caption;
                case NetworkHazmatTypeFlags.Class2:
                    return ProjectResources.NetworkHazmatTypeFlagsClass2Caption;
                case NetworkHazmatTypeFlags.Class3:
                    return ProjectResources.NetworkHazmatTypeFlagsClass3Caption;
                case NetworkHazmatTypeFlags.Class4:
                    return ProjectResources.NetworkHazmatTypeFlagsClass4Caption;
                case NetworkHazmatTypeFlags.Class5:
                    return ProjectResources.NetworkHazmatTypeFlagsClass5Caption;
                case NetworkHazmatTypeFlags.Class6:
                    return ProjectResources.NetworkHazmatTypeFlagsClass6Caption;
                case NetworkHazmatTypeFlags.Class7:
                    return ProjectResources.NetworkHazmatTypeFlagsClass7Caption;
                case NetworkHazmatTypeFlags.Class8:
                    return ProjectResources.NetworkHazmatTypeFlagsClass8Caption;
                case NetworkHazmatTypeFlags.Class9:
                    return ProjectResources.NetworkHazmatTypeFlagsClass9Caption;
                // Unmatched values yield an empty string rather than an unknown caption, so
                // callers see a blank label.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Gets list of <see cref="NetworkHazmatTypeFlags"/> and its localized counterparts
        /// </summary>
        public static Dictionary<string, NetworkHazmatTypeFlags> NetworkHazmatTypeFlagsCollection
        {
            get
            {
                // Calls EnumeratorTool on every read, since nothing is cached in this class; the
                // three false arguments are passed as they stand.
                return EnumeratorTool.GetEnumeratorDictionary<NetworkHazmatTypeFlags>(false, false, false);
            }
        }
    }
}
