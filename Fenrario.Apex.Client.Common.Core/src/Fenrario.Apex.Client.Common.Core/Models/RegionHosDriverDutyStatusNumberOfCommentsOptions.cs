/*
 * Turns each driver duty status comment-count option into its localized caption, and exposes a
 * string-keyed dictionary of the same options that is requested from EnumeratorTool on each read
 * of the property. The switch covers the unspecified, one-comment and two-comment values. Any
 * other value, such as an integer cast into the enum, gets the generic unknown caption.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class RegionHosDriverDutyStatusNumberOfCommentsOptionsExtensions
    {
        public static string ToLocalizedString(this Region.HosDriverDutyStatusNumberOfCommentsOptions self)
        {
            switch (self)
            {
                // Unspecified uses the same caption as the in-motion warning time options'
                // Unspecified value, not a caption of its own.
                case Region.HosDriverDutyStatusNumberOfCommentsOptions.Unspecified:
                    return ProjectResources.HosOptionsUnspecifiedCaption;
                case Region.HosDriverDutyStatusNumberOfCommentsOptions.OneComment:
                    return ProjectResources.HosDriverDutyStatusNumberOfCommentsOneCommentCaption;
                case Region.HosDriverDutyStatusNumberOfCommentsOptions.TwoComments:
                    return ProjectResources.HosDriverDutyStatusNumberOfCommentsTwoCommentsCaption;
                default:
                    return ProjectResources.UnknownCaption;
            }
        }

        public static Dictionary<string, Region.HosDriverDutyStatusNumberOfCommentsOptions> HosDriverDutyStatusNumberOfCommentsOptionsCollection
        {
            get
            {
                return EnumeratorTool.GetEnumeratorDictionary<Region.HosDriverDutyStatusNumberOfCommentsOptions>(false);
            }
        }
    }
}
