/*
 * Turns each in-motion mobile warning time option into its localized caption, and exposes a
 * string-keyed dictionary of the options that is requested from EnumeratorTool on each read. The
 * 5, 10, 15, 30 and 60 second durations each have their own caption. Unspecified shares its
 * caption with the duty status comment-count options.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class RegionHosInMotionMobileWarningTimeOptionsExtensions
    {
        public static string ToLocalizedString(this Region.HosInMotionMobileWarningTimeOptions self)
        {
            switch (self)
            {
                case Region.HosInMotionMobileWarningTimeOptions.Unspecified:
                    return ProjectResources.HosOptionsUnspecifiedCaption;
                case Region.HosInMotionMobileWarningTimeOptions.DurationSeconds5:
                    return ProjectResources.HosInMotionMobileWarningDurationSeconds5Caption;
                case Region.HosInMotionMobileWarningTimeOptions.DurationSeconds10:
                    return ProjectResources.HosInMotionMobileWarningDurationSeconds10Caption;
                case Region.HosInMotionMobileWarningTimeOptions.DurationSeconds15:
                    return ProjectResources.HosInMotionMobileWarningDurationSeconds15Caption;
                case Region.HosInMotionMobileWarningTimeOptions.DurationSeconds30:
                    return ProjectResources.HosInMotionMobileWarningDurationSeconds30Caption;
                case Region.HosInMotionMobileWarningTimeOptions.DurationSeconds60:
                    return ProjectResources.HosInMotionMobileWarningDurationSeconds60Caption;
                // Reached for any value outside the six named ones. For example,
                // (HosInMotionMobileWarningTimeOptions)20 shows the unknown caption rather than
                // throwing.
                default:
                    return ProjectResources.UnknownCaption;
            }
        }

        public static Dictionary<string, Region.HosInMotionMobileWarningTimeOptions> HosInMotionMobileWarningTimeOptionsCollection
        {
            get
            {
                return EnumeratorTool.GetEnumeratorDictionary<Region.HosInMotionMobileWarningTimeOptions>(false);
            }
        }
    }
}
