/*
 * Maps each onboard data provider value to a localized caption. None uses the shared none caption,
 * the other providers have their own captions, and any other value gives an empty string.
 */
using RMWResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class OnboardDataProviderExtensions
    {
        public static string ToLocalizedString(this OnboardDataProvider self)
        {
            switch (self)
            {
                // None reuses the general NoneCaption resource rather than a provider-specific
                // one.
                case OnboardDataProvider.None:
                    return RMWResources.NoneCaption;
                case OnboardDataProvider.Custom:
                    return RMWResources.OnboardDataProviderCustomCaption;
                case OnboardDataProvider.Cadec:
                    return RMWResources.OnboardDataProviderCadecCaption;
                case OnboardDataProvider.Xata:
                    return RMWResources.OnboardDataProviderXataCaption;
                case OnboardDataProvider.Tripmaster:
                    return RMWResources.OnboardDataProviderTripmasterCaption;
                case OnboardDataProvider.InfoTrax:
                    // The enum member is InfoTrax, but the resource key spells it Infotrax.
                    return RMWResources.OnboardDataProviderInfotraxCaption;
                // Values without a case give an empty string rather than the unknown caption some
                // other extensions use.
                default:
                    return string.Empty;
            }
        }
    }
}
