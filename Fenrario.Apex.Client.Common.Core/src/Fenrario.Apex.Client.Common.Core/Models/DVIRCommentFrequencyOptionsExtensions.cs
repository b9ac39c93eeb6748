using Fenrario.Apex.Client.Common.Core.Resources;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Tools;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region DVIRCommentFrequencyOptions

    /// <summary>
    /// Extension methods for DVIRCommentFrequencyOptions.
    /// </summary>
    public static class RegionDVIRCommentFrequencyOptionsExtensions
    {
        /// <summary>
        /// Returns a localized description of the DVIRCommentFrequencyOptions.
        /// </summary>
        public static string ToLocalizedString(this Region.DVIRCommentFrequencyOptions self)
        {
            // Only OnePerDefect and OnePerInspection have captions of their own.
            switch (self)
            {

            case Region.DVIRCommentFrequencyOptions.OnePerDefect:
                return ProjectResources.DVIRCommentFrequencyOptionsOnePerDefectCaption;
            case Region.DVIRCommentFrequencyOptions.OnePerInspection:
                // The resource property is spelled OnePerInspectionsCaption, with a plural. It
                // must keep matching the generated ProjectResources name, not the enum member.
                return ProjectResources.DVIRCommentFrequencyOptionsOnePerInspectionsCaption;
            default:
                // Unmatched values return UnknownCaption rather than null, unlike the Brimeto
                // extensions in this folder.
                return ProjectResources.UnknownCaption;
            }
        }

        /// <summary>
        /// Returns a collection of descriptions and values of the DVIRCommentFrequencyOptions enumerator.
        /// </summary>
        public static Dictionary<string,Region.DVIRCommentFrequencyOptions> DVIRCommentFrequencyOptionsCollection => 
            EnumeratorTool.GetEnumeratorDictionary<Region.DVIRCommentFrequencyOptions>();

    }
    #endregion
}
