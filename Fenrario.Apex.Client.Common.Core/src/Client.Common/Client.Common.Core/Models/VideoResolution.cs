using System;
using System.Collections.Generic;
using System.Windows;
using System.Xml.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation.Extensions;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extension methods for the VideoResolution enumeration
    /// </summary>
    public static class VideoResolutionExtensions
    {
        /// <summary>
        /// Returns the display text for self.
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static string ToLocalizedString(this VideoResolution self)
        {
            // There is no default branch. Unlisted values leave the switch and reach the return
            // below.
            switch (self)
            {
                case VideoResolution.CifAt5Fps:
                    return ProjectResources.VideoResolutionCifAt5FpsCaption;
                case VideoResolution.D1At15Fps:
                    return ProjectResources.VideoResolutionD1At15FpsCaption;
                case VideoResolution.D1At5Fps:
                    return ProjectResources.VideoResolutionD1At5FpsCaption;
            }

            // Unlisted values give an empty string, not the shared unknown caption used by most
            // other extensions.
            return String.Empty;
        }

        /// <summary>
        /// Returns a collection of all video resolutions including display values
        /// </summary>
        public static Dictionary<String, VideoResolution> VideoResolutionCollection
        {
            get
            {
                // The enumerator tool is called on every read of this property.
                return Tools.EnumeratorTool.GetEnumeratorDictionary<VideoResolution>();
            }
        }
    }
}
