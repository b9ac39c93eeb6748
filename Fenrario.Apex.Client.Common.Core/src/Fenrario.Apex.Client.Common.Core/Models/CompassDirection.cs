using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Tools;
using ProjectResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extensions for translating the compass directions represented 
    /// in the database to the qualified client-side enumeration.
    /// </summary>
    public static class CompassDirectionExtensions
    {
        /// <summary>
        /// Returns a localized string representation of the given
        /// <paramref name="self"/> <see cref="CompassDirection"/>
        /// considering the current culture info.
        /// </summary>
        /// <param name="self">The <see cref="CompassDirection"/> to be
        /// converted to string.</param>
        /// <returns>A localized string representation of the 
        /// <see cref="CompassDirection"/>, considering the current culture.</returns>
        public static string ToLocalizedString(this CompassDirection self)
        {
            // The diagonal captions contain a space, for example "North East", so a caption does
            // not equal the enum member name and cannot be parsed back into the enum by name.
            switch (self)
            {
                case CompassDirection.East:
                    return "East";
                case CompassDirection.North:
                    return "North";
                case CompassDirection.Northeast:
                    return "North East";
                case CompassDirection.Northwest:
                    return "North West";
                case CompassDirection.South:
                    return "South";
                case CompassDirection.Southeast:
                    return "South East";
                case CompassDirection.Southwest:
                    return "South West";
                case CompassDirection.West:
                    return "West";
                // Values with no case, including combined or cast integers, return the shared
                // unknown caption instead of throwing.
                default:                   
                    return ProjectResources.NetworkArcRenderingCodeUnknownCaption;                   
            }
        }

        /// <summary>
        /// Gets a collection of all valid CompassDirection enumerators. 
        /// This is used for giving the user a collection to filter with.
        /// </summary>
        /// <value>The compass direction collection.</value>
        public static Dictionary<string, CompassDirection> CompassDirectionCollection
        {
            // EnumeratorTool is called on every read and no copy is kept here, so repeated reads
            // repeat the work.
            get { return EnumeratorTool.GetEnumeratorDictionary<CompassDirection>(false, false, false); }
        }
    }


}
