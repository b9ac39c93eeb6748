using Fenrario.Apex.Client.Common.Core.Resources;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Tools;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region DVIRCommentOptions

    /// <summary>
    /// Extension methods for DVIRCommentOptions.
    /// </summary>
    public static class RegionDVIRCommentOptionsExtensions
    {
        /// <summary>
        /// Returns a localized description of the DVIRCommentOptions.
        /// </summary>
        public static string ToLocalizedString(this Region.DVIRCommentOptions self)
        {
            // Required and Optional each need a case. A member added to DVIRCommentOptions without
            // one is shown with the unknown caption.
            switch (self)
            {

            case Region.DVIRCommentOptions.Required:
                return ProjectResources.DVIRCommentOptionsRequiredCaption;
            case Region.DVIRCommentOptions.Optional:
                return ProjectResources.DVIRCommentOptionsOptionalCaption;
            default:
                // Values other than Required and Optional fall back to UnknownCaption, so this
                // switch returns a caption rather than null.
                return ProjectResources.UnknownCaption;
            }
        }

        /// <summary>
        /// Returns a collection of descriptions and values of the DVIRCommentOptions enumerator.
        /// </summary>
        public static Dictionary<string,Region.DVIRCommentOptions> DVIRCommentOptionsCollection => 
            EnumeratorTool.GetEnumeratorDictionary<Region.DVIRCommentOptions>();

    }
    #endregion
}
