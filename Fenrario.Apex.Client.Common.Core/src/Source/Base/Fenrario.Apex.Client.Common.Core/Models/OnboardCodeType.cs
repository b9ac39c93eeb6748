/*
 * Gives localized captions for the three onboard code types. It also exposes a name-to-value
 * dictionary of the enum, produced by EnumeratorTool.
 */
using Fenrario.Apex.Client.Common.Core.Tools;

using System.Collections.Generic;

using RMWResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class OnboardCodeTypeExtensions
    {
        public static string ToLocalizedString(this OnboardCodeType self)
        {
            switch (self)
            {
                case OnboardCodeType.Break:
                    return RMWResources.OnboardCodeTypeBreakCaption;
                case OnboardCodeType.Wait:
                    return RMWResources.OnboardCodeTypeWaitCaption;
                case OnboardCodeType.Layover:
                    return RMWResources.OnboardCodeTypeLayoverCaption;
                // Values without a case return an empty string, not an unknown caption, so a
                // caller that displays the result shows a blank.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Taken from EnumeratorTool on every read. The key format is set by that tool.
        /// </summary>
        public static Dictionary<string, OnboardCodeType> OnboardCodeTypeCollection
        {
            get
            {
                return EnumeratorTool.GetEnumeratorDictionary<OnboardCodeType>();
            }
        }
    }
}
