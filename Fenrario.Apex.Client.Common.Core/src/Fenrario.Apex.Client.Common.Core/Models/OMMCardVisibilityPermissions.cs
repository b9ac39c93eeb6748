/*
 * Turns an OMMCardVisibilityPermissions value into its resource caption for display, with one case
 * per named permission.
 */
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extension methods for <see cref="OMMCardVisibilityPermissions"/>
    /// </summary>
    public static class OMMCardVisibilityPermissionsExtensions
    {
        public static string ToLocalizedString(this OMMCardVisibilityPermissions self)
        {
            // Matching is by exact value, so a value holding two permissions together, or any
            // unnamed value, falls through to the default.
            switch (self)
            {
                case OMMCardVisibilityPermissions.CanViewRoutes:
                    return ProjectResources.OMMCardEnumCanViewRoutesCaption;
                case OMMCardVisibilityPermissions.CanViewExceptions:
                    return ProjectResources.OMMCardEnumCanViewExceptionsCaption;
                case OMMCardVisibilityPermissions.CanViewCancelledOrders:
                    return ProjectResources.OMMCardEnumCanViewCancelledOrdersCaption;
                case OMMCardVisibilityPermissions.CanViewUnassignedOrders:
                    return ProjectResources.OMMCardEnumCanViewUnassignedOrdersCaption;
                case OMMCardVisibilityPermissions.CanViewWorkers:
                    return ProjectResources.OMMCardEnumCanViewWorkersCaption;
                case OMMCardVisibilityPermissions.CanViewEquipment:
                    return ProjectResources.OMMCardEnumCanViewEquipmentCaption;
                case OMMCardVisibilityPermissions.CanViewOrderStatus:
                    return ProjectResources.OMMCardEnumCanViewOrderStatusCaption;
                // Unmatched values give an empty string, as the hazmat captions do, rather than
                // the unknown caption that the buzzer-state captions fall back to.
                default:
                    return "";
            }
            
        }
    }
}
