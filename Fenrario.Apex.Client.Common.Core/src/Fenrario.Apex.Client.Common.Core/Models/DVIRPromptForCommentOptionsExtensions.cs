/*
 * Turns a Region.DVIRPromptForCommentOptions value into its localized caption from
 * ProjectResources. DVIRPromptForCommentOptionsCollection is an expression-bodied property, so it
 * calls EnumeratorTool.GetEnumeratorDictionary again on every access and returns a dictionary from
 * string keys to the enum's values.
 */
using Fenrario.Apex.Client.Common.Core.Resources;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Tools;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    #region DVIRPromptForCommentOptions

    /// <summary>
    /// Extension methods for DVIRPromptForCommentOptions.
    /// </summary>
    public static class RegionDVIRPromptForCommentOptionsExtensions
    {
        /// <summary>
        /// Returns a localized description of the DVIRPromptForCommentOptions.
        /// </summary>
        public static string ToLocalizedString(this Region.DVIRPromptForCommentOptions self)
        {
            // Only Always, Never and WhenDefectExists have captions of their own. Every other
            // value goes to the default branch.
            switch (self)
            {

            case Region.DVIRPromptForCommentOptions.Always:
                return ProjectResources.DVIRPromptForCommentOptionsAlwaysCaption;
            case Region.DVIRPromptForCommentOptions.Never:
                return ProjectResources.DVIRPromptForCommentOptionsNeverCaption;
            case Region.DVIRPromptForCommentOptions.WhenDefectExists:
                // The caption resource key is spelled WhenDefectsExist, which differs from the
                // enum member name WhenDefectExists, so a search by member name will not find it.
                return ProjectResources.DVIRPromptForCommentOptionsWhenDefectsExistCaption;
            default:
                // An unmatched value returns ProjectResources.UnknownCaption rather than null.
                return ProjectResources.UnknownCaption;
            }
        }

        /// <summary>
        /// Returns a collection of descriptions and values of the DVIRPromptForCommentOptions enumerator.
        /// </summary>
        public static Dictionary<string,Region.DVIRPromptForCommentOptions> DVIRPromptForCommentOptionsCollection => 
            EnumeratorTool.GetEnumeratorDictionary<Region.DVIRPromptForCommentOptions>();

    }
    #endregion
}
