using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models
{
    /// <summary>
    /// Provides extended functionality for the <see cref="Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models.MapImageDetailLevel"/> class.
    /// </summary>
    public static class MapImageDetailLevelExtensions
    {
        #region Methods

        /// <summary>
        /// Converts a MapImageDetailLevel to its string representation based on the current CurrentCulture.
        /// </summary>
        /// <param name="detailLevel">The MapImageDetailLevel whose string representation you want.</param>
        /// <returns>The string representation of this MapImageDetailLevel.</returns>
        public static string ToLocalizedString(this MapImageDetailLevel detailLevel)
        {
            // Each caption comes from ProjectResources, so the result follows the current UI
            // culture.
            switch (detailLevel)
            {
                case MapImageDetailLevel.Low:
                    return ProjectResources.LowDetailCaption;
                case MapImageDetailLevel.Medium:
                    return ProjectResources.MediumDetailCaption;
                // High and any value not listed above, including an undefined cast, get the high
                // detail caption.
                default:
                    return ProjectResources.HighDetailCaption;
            }
        }

        #endregion // Methods

        #region Properties

        /// <summary>
        /// Gets a collection containing all MapImageDetailLevel values and their string representations.
        /// </summary>
        public static Dictionary<string, MapImageDetailLevel> MapImageDetailLevelCollection
        {
            // Calls GetEnumeratorDictionary on every read. The keys are the strings and the values
            // are the detail levels.
            get { return EnumeratorTool.GetEnumeratorDictionary<MapImageDetailLevel>(); }
        }

        #endregion // Properties
    }
}
