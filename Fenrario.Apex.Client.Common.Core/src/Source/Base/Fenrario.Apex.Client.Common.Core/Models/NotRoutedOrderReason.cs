/*
 * Turns each reason a routing result gives for leaving an order unrouted into a localized caption
 * from the project resources. The single extension method is a flat switch over the nested
 * NotRoutedOrderReason enum. Each listed reason returns its own resource, and any value without a
 * case gets the shared unknown caption. The method keeps no state.
 */
using RMWResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class NotRoutedOrderReasonExtensions
    {
        /// <summary>
        /// An extension on an enum nested two levels inside RoutingResult, so callers can write
        /// reason.ToLocalizedString() on a value taken from a not-routed order result.
        /// </summary>
        public static string ToLocalizedString(this RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason self)
        {
            switch (self)
            {
                // The undetermined reason maps to the resource named for "could not be routed",
                // not to one named after the enum member.
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.CouldNotBeDetermined:
                    return RMWResources.NotRoutedOrderReasonCouldNotBeRoutedCaption;
                // From here through TemplateResources, each reason maps to the resource named
                // NotRoutedOrderReason plus the member name plus Caption, apart from the key noted
                // below. Case order has no effect, because each value matches only one case.
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.AllowedDeliveryDays:
                    return RMWResources.NotRoutedOrderReasonAllowedDeliveryDaysCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.CellBoundaries:
                    return RMWResources.NotRoutedOrderReasonCellBoundariesCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.CellEquipmentTypeRestrictions:
                    return RMWResources.NotRoutedOrderReasonCellEquipmentTypeRestrictionsCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.Filter:
                    return RMWResources.NotRoutedOrderReasonFilterCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.LocationEquipmentTypeRestrictions:
                    return RMWResources.NotRoutedOrderReasonLocationEquipmentTypeRestrictionsCaption;
                // MaxQuantity, MaxReloads, MaxStops, MaxTime and MaxTravelTime each have a
                // separate caption, so a user can tell which limit stopped the order.
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.MaxQuantity:
                    return RMWResources.NotRoutedOrderReasonMaxQuantityCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.MaxReloads:
                    return RMWResources.NotRoutedOrderReasonMaxReloadsCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.MaxStops:
                    return RMWResources.NotRoutedOrderReasonMaxStopsCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.MaxTime:
                    return RMWResources.NotRoutedOrderReasonMaxTimeCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.MaxTravelTime:
                    return RMWResources.NotRoutedOrderReasonMaxTravelTimeCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.MustMakeTimeWindow:
                    return RMWResources.NotRoutedOrderReasonMustMakeTimeWindowCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.OrderBeginEndDate:
                    return RMWResources.NotRoutedOrderReasonOrderBeginEndDateCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.PickupsAtEnd:
                    return RMWResources.NotRoutedOrderReasonPickupsAtEndCaption;
                // The resource key spells the identifier as ID in capitals, while the enum member
                // uses Id. A search for the caption must use the key's spelling.
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.PreferredRouteId:
                    return RMWResources.NotRoutedOrderReasonPreferredRouteIDCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.Priority:
                    return RMWResources.NotRoutedOrderReasonPriorityCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.ReloadAsLastStop:
                    return RMWResources.NotRoutedOrderReasonReloadAsLastStopCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.ReloadCapThreshold:
                    return RMWResources.NotRoutedOrderReasonReloadCapThresholdCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.RequiredOrigin:
                    return RMWResources.NotRoutedOrderReasonRequiredOriginCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.RouteMinimums:
                    return RMWResources.NotRoutedOrderReasonRouteMinimumsCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.RunningCap:
                    return RMWResources.NotRoutedOrderReasonRunningCapCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.StartTime:
                    return RMWResources.NotRoutedOrderReasonStartTimeCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.Template:
                    return RMWResources.NotRoutedOrderReasonTemplateCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.TimeOfDay:
                    return RMWResources.NotRoutedOrderReasonTimeOfDayCaption;
                // TripMaxTime and TripMinimums have captions distinct from MaxTime and
                // RouteMinimums, even though their names overlap.
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.TripMaxTime:
                    return RMWResources.NotRoutedOrderReasonTripMaxTimeCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.TripMinimums:
                    return RMWResources.NotRoutedOrderReasonTripMinimumsCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.VehicleRestriction:
                    return RMWResources.NotRoutedOrderReasonVehicleRestrictionCaption;
                // CellRouteLimit and the reasons that follow, up to TemplateResources, keep the
                // reason-plus-Caption naming.
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.CellRouteLimit:
                    return RMWResources.NotRoutedOrderReasonCellRouteLimitCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.NoRemainingEquipment:
                    return RMWResources.NotRoutedOrderReasonNoRemainingEquipmentCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.NoRoutes:
                    return RMWResources.NotRoutedOrderReasonNoRoutesCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.NoValidResourceAssignment:
                    return RMWResources.NotRoutedOrderReasonNoValidResourceAssignmentCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.OnlyCellRouting:
                    return RMWResources.NotRoutedOrderReasonOnlyCellRoutingCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.OnlyTemplateRouting:
                    return RMWResources.NotRoutedOrderReasonOnlyTemplateRoutingCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.TemplateResources:
                    return RMWResources.NotRoutedOrderReasonTemplateResourcesCaption;
                //multiday routing
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.RouteTemplateDeliveryDays:
                    // This key starts with NotRoutedReason rather than NotRoutedOrderReason and
                    // has no Caption suffix.
                    return RMWResources.NotRoutedReasonRouteTemplateDeliveryDays;
                //incremental routing
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.TargetRouteIsBuilt:
                    // This key has no Caption suffix, unlike most keys above.
                    return RMWResources.NotRoutedOrderReasonTargetRouteIsBuilt;
                // LocationNotGeocoded and LocationDeleted return the caption keys named after
                // them.
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.LocationNotGeocoded:
                    return RMWResources.NotRoutedOrderReasonLocationNotGeocodedCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.LocationDeleted:
                    return RMWResources.NotRoutedOrderReasonLocationDeletedCaption;
                // The two compartment reasons have separate captions, so a capacity shortfall and
                // the lack of a matching compartment read differently.
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.CompartmentCapacity:
                    return RMWResources.NotRoutedOrderReasonCompartmentCapacityCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.NoMatchingCompartment:
                    return RMWResources.NotRoutedOrderReasonNoMatchingCompartmentCaption;
                // The enum member is singular, LocationWorkerRestriction, but the caption key is
                // plural, ending in RestrictionsCaption.
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.LocationWorkerRestriction:
                    return RMWResources.NotRoutedOrderReasonLocationWorkerRestrictionsCaption;
                // The caption key drops the Reload prefix of the enum member and reads
                // NotRoutedOrderReasonDepotSkuRestrictionsCaption.
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.ReloadDepotSkuRestrictions:
                    return RMWResources.NotRoutedOrderReasonDepotSkuRestrictionsCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.DepotSkuMinimums:
                    return RMWResources.NotRoutedOrderReasonDepotSkuMinimumsCaption;
                case RoutingResult.NotRoutedOrderResult.NotRoutedOrderReason.TargetRouteIsDispatched:
                    // Like TargetRouteIsBuilt, this key has no Caption suffix.
                    return RMWResources.NotRoutedOrderReasonTargetRouteIsDispatched;
                // Any value without a case gets the shared unknown caption rather than an empty
                // string or an exception. This includes a number cast to the enum that has no
                // member.
                default:
                    return RMWResources.UnknownCaption;
            }
        }
    }
}
