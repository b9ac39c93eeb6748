using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models
{
    /// <summary>
    /// Provides extended functionality for the <see cref="Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models.PageOrientation"/> class.
    /// </summary>
    public static class PageOrientationExtensions
    {
        #region Methods

        /// <summary>
        /// Converts a PageOrientation to its string representation based on the current CurrentCulture.
        /// </summary>
        /// <param name="orientation">The PageOrientation whose string representation you want.</param>
        /// <returns>The string representation of this PageOrientation.</returns>
        public static string ToLocalizedString(this PageOrientation orientation)
        {
            // Captions are read from ProjectResources, so the text follows the current culture.
            switch (orientation)
            {
                case PageOrientation.Portrait:
                    return ProjectResources.PortraitCaption;
                // Every value other than Portrait, including undefined ones, gets the landscape
                // caption.
                default:
                    return ProjectResources.LandscapeCaption;
            }
        }

        #endregion // Methods

        #region Properties

        /// <summary>
        /// Gets a collection containing all PageOrientation values and their string representations.
        /// </summary>
        public static Dictionary<string, PageOrientation> PageOrientationCollection
        {
            // Each read calls GetEnumeratorDictionary, mapping strings to PageOrientation values.
            get { return EnumeratorTool.GetEnumeratorDictionary<PageOrientation>(); }
        }

        #endregion // Properties
    }
}
