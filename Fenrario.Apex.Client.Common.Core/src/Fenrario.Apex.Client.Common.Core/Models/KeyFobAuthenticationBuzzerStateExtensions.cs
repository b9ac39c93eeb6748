/*
 * Maps each KeyFobAuthenticationBuzzerState value to a caption from the project resources so the
 * setting can be shown to users.
 */
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class KeyFobAuthenticationBuzzerStateExtensions
    {
        public static string ToLocalizedString(this KeyFobAuthenticationBuzzerState self)
        {
            switch (self)
            {
                case KeyFobAuthenticationBuzzerState.UseRegionSetting:
                    return ProjectResources.UseRegionSettingStateCaption;
                case KeyFobAuthenticationBuzzerState.Disabled:
                    return ProjectResources.DisabledStateCaption;
                case KeyFobAuthenticationBuzzerState.Enabled:
                    return ProjectResources.EnabledStateCaption;
                // Any value outside the three named members, such as an integer 5 cast to the
                // enum, gets the unknown caption instead of throwing.
                default:
                    return ProjectResources.UnknownCaption;
            }
        }

    }
}
