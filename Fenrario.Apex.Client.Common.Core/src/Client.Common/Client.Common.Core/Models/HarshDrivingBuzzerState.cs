/*
 * Turns a HarshDrivingBuzzerState value into localized display text. It covers three states, and
 * any other value gets the shared unknown caption.
 */
using System.Windows;
using System.Xml.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation.Extensions;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// A simple extension for the HarshDrivingBuzzerState enum
    /// </summary>
    public static class HarshDrivingBuzzerStateExtensions
    {
        /// <summary>
        /// Used to get the HarshDrivingBuzzerState value as a localizable string
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static string ToLocalizedString(this HarshDrivingBuzzerState self)
        {
            // Only exact matches to the three named states get a specific caption.
            switch (self)
            {
                case HarshDrivingBuzzerState.UseRegionSetting:
                    return ProjectResources.UseRegionSettingStateCaption;
                case HarshDrivingBuzzerState.Disabled:
                    return ProjectResources.DisabledStateCaption;
                case HarshDrivingBuzzerState.Enabled:
                    return ProjectResources.EnabledStateCaption;
                // Catches integer values cast to the enum that match no named state, so display
                // code never throws here.
                default:
                    return ProjectResources.UnknownCaption;
            }
        }
    }
}
