/*
 * Maps each purchasable module to a localized caption from the project resources and returns the
 * unknown caption for any value without a case. Most modules use a key that begins with
 * PurchasableModules and ends with Caption, but several use keys named differently, as noted at
 * their cases. The switch matches single values exactly.
 */
using RMWResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class PurchasableModulesExtensions
    {
        public static string ToLocalizedString(this PurchasableModules self)
        {
            switch (self)
            {
                case PurchasableModules.All:
                    return RMWResources.PurchasableModulesAllCaption;
                case PurchasableModules.Dispatch:
                    return RMWResources.PurchasableModulesDispatchCaption;
                case PurchasableModules.RIC:
                    return RMWResources.PurchasableModulesRICCaption;
                case PurchasableModules.Insight:
                    return RMWResources.PurchasableModulesInsightCaption;
                case PurchasableModules.Routing:
                    return RMWResources.PurchasableModulesRoutingCaption;
                case PurchasableModules.ActiveAlert:
                    return RMWResources.PurchasableModulesActiveAlertCaption;
                case PurchasableModules.Telematics:
                    return RMWResources.PurchasableModulesTelematicsCaption;
                case PurchasableModules.Compliance:
                    return RMWResources.PurchasableModulesComplianceCaption;
                case PurchasableModules.Planning:
                    return RMWResources.PurchasableModulesPlanningCaption;
                case PurchasableModules.DVIR:
                    return RMWResources.PurchasableModulesDVIRCaption;
                case PurchasableModules.IFTA:
                    // The key spells the module as Ifta, not IFTA.
                    return RMWResources.PurchasableModulesIftaCaption;
                case PurchasableModules.Navigation:
                    // Navigation reads the general NavigationCaption key, not a PurchasableModules
                    // one, so its text is shared with anything else that reads that resource.
                    return RMWResources.NavigationCaption;
                case PurchasableModules.HOS3:
                    // The key spells the module as Hos3.
                    return RMWResources.PurchasableModulesHos3Caption;
                case PurchasableModules.DVIRDrive:
                    // DVIRDrive reads a Title resource rather than a Caption resource.
                    return RMWResources.DVIRDriveTitle;
                case PurchasableModules.RollingHorizonRouting:
                    // This key is RollingHorizonRoutingModuleCaption, without the
                    // PurchasableModules prefix.
                    return RMWResources.RollingHorizonRoutingModuleCaption;
                // Any value without its own case, such as a number with no enum member, gets the
                // unknown caption.
                default:
                    return RMWResources.UnknownCaption;
            }
        }
    }
}
