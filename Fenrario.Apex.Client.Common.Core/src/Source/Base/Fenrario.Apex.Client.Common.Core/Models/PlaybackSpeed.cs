/*
 * Exposes the playback speed enum as a name-to-value dictionary through EnumeratorTool. It also
 * maps each of the five speeds to a localized caption. The two members are independent.
 */
using System.Collections.Generic;

using Fenrario.Apex.Client.Common.Core.Tools;

using RMWResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class PlaybackSpeedExtensions
    {
        /// <summary>
        /// Fetched from EnumeratorTool on every read. Its key format comes from that tool.
        /// </summary>
        public static Dictionary<string, PlaybackSpeed> PlaybackSpeedCollection
        {
            get
            {
                return EnumeratorTool.GetEnumeratorDictionary<PlaybackSpeed>();
            }
        }

        public static string ToLocalizedString(this PlaybackSpeed self)
        {
            switch (self)
            {
                case PlaybackSpeed.VerySlow:
                    return RMWResources.PlaybackSpeedVerySlowCaption;
                case PlaybackSpeed.Slow:
                    return RMWResources.PlaybackSpeedSlowCaption;
                case PlaybackSpeed.Normal:
                    return RMWResources.PlaybackSpeedNormalCaption;
                case PlaybackSpeed.Fast:
                    return RMWResources.PlaybackSpeedFastCaption;
                case PlaybackSpeed.VeryFast:
                    return RMWResources.PlaybackSpeedVeryFastCaption;
                // Unlisted values show the normal speed caption, so an undefined speed reads as
                // Normal rather than as unknown or blank.
                default:
                    return RMWResources.PlaybackSpeedNormalCaption;
            }
        }
    }
}
