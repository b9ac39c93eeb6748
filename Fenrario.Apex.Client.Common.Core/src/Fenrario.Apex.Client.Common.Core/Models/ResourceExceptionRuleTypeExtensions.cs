/*
 * Maps resource exception rule types to the localized title shown for that kind of exception. The
 * types cover route and stop deviations, GPS and contact problems, driving behaviour,
 * hours-of-service, device, door, temperature and telematics events. It is a single switch with no
 * state. Values without a case, including integers cast into the enum, get the generic unknown
 * caption rather than an exception. Unlike the option extensions beside it, no dictionary of all
 * values is offered here.
 */
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public static class ResourceExceptionRuleExRuleTypeExtensions
    {
        /// <summary>
        /// When a rule type is added to the enum, it needs a matching case here; otherwise its
        /// exceptions are titled with the unknown caption.
        /// </summary>
        public static string ToLocalizedString(this ResourceExceptionRuleEx.RuleType self)
        {
            switch (self)
            {
                // Custom rules all share one title, so nothing here tells one custom rule from
                // another.
                case ResourceExceptionRuleEx.RuleType.Custom:
                    return ProjectResources.CustomExceptionTitle;
                case ResourceExceptionRuleEx.RuleType.GPSGap:
                    return ProjectResources.GpsGapExceptionTitle;
                case ResourceExceptionRuleEx.RuleType.NetworkSpeed:
                    return ProjectResources.NetworkSpeedExceptionTitle;
                case ResourceExceptionRuleEx.RuleType.NoGPS:
                    return ProjectResources.NoGpsExceptionTitle;
                case ResourceExceptionRuleEx.RuleType.OffPlanTime:
                    return ProjectResources.OffPlanTimeExceptionTitle;
                case ResourceExceptionRuleEx.RuleType.OutOfBounds:
                    return ProjectResources.OutOfBoundsExceptionTitle;
                case ResourceExceptionRuleEx.RuleType.OutOfContact:
                    return ProjectResources.OutOfContactExceptionTitle;
                case ResourceExceptionRuleEx.RuleType.OutOfSequence:
                    return ProjectResources.OutOfSequenceExceptionTitle;
                // RoutePathDev and the NavClientRoutePathDeviation case further down map to
                // different resources, so the two rule types show different titles.
                case ResourceExceptionRuleEx.RuleType.RoutePathDev:
                    return ProjectResources.RoutePathDevExceptionTitle;
                // StaticSpeed likewise has a separate title from NavClientSpeedViolation.
                case ResourceExceptionRuleEx.RuleType.StaticSpeed:
                    return ProjectResources.StaticSpeedExceptionTitle;
                case ResourceExceptionRuleEx.RuleType.StopCancel:
                    return ProjectResources.StopCancelExceptionTitle;
                case ResourceExceptionRuleEx.RuleType.UnDeliverableStop:
                    return ProjectResources.UnDeliverableStopExceptionTitle;
                // UnPlannedStop has no resource named after it. It is shown with the
                // stationary-resource title, so a maintainer searching resources by the enum name
                // will not find it.
                case ResourceExceptionRuleEx.RuleType.UnPlannedStop:
                    return ProjectResources.StationaryResourceExceptionTitle;
                case ResourceExceptionRuleEx.RuleType.ServiceTimeDeviation:
                    return ProjectResources.ServiceTimeDeviationExceptionTitle;
                case ResourceExceptionRuleEx.RuleType.ProjectedServiceWindowDeviation:
                    return ProjectResources.ProjectedServiceWindowDeviationExceptionTitle;
                case ResourceExceptionRuleEx.RuleType.DeviceLowBattery:
                    return ProjectResources.DeviceLowBatteryExceptionTitle;
                // The resource for TelematicsAccessoryStateChange is named without the
                // state-change part. The mapping is fixed by this case, not by matching names.
                case ResourceExceptionRuleEx.RuleType.TelematicsAccessoryStateChange:
                    return ProjectResources.TelematicsAccessoryExceptionTitle;
                case ResourceExceptionRuleEx.RuleType.ExcessiveIdling:
                    return ProjectResources.ExcessiveIdlingExceptionTitle;
                case ResourceExceptionRuleEx.RuleType.RestrictedEquipmentHours:
                    return ProjectResources.RestrictedEquipmentHoursExceptionTitle;
                case ResourceExceptionRuleEx.RuleType.RestrictedLocation:
                    return ProjectResources.RestrictedLocationExceptionTitle;
                case ResourceExceptionRuleEx.RuleType.HarshAcceleration:
                    return ProjectResources.HarshAccelerationExceptionTitle;
                case ResourceExceptionRuleEx.RuleType.HarshBraking:
                    return ProjectResources.HarshBrakingExceptionTitle;
                case ResourceExceptionRuleEx.RuleType.HarshCornering:
                    return ProjectResources.HarshCorneringExceptionTitle;
                // The three hours-of-service rule types are potential duty-time violation, on-duty
                // without activity and potential drive-time violation. Each has its own title, so
                // they stay distinguishable in lists of exceptions.
                case ResourceExceptionRuleEx.RuleType.PotentialHOSDutyTimeViolation:
                    return ProjectResources.PotentialHOSDutyTimeViolationExceptionTitle;
                case ResourceExceptionRuleEx.RuleType.HOSOnDutyWithoutActivity:
                    return ProjectResources.HOSOnDutyWithoutActivityExceptionTitle;
                case ResourceExceptionRuleEx.RuleType.PotentialHOSDriveTimeViolation:
                    return ProjectResources.PotentialHOSDriveTimeViolationExceptionTitle;
                case ResourceExceptionRuleEx.RuleType.PanicButton:
                    return ProjectResources.PanicButtonExceptionTitle;
                case ResourceExceptionRuleEx.RuleType.RemoteVehicleShutdown:
                    return ProjectResources.RemoteVehicleShutdownExceptionTitle;
                case ResourceExceptionRuleEx.RuleType.SeatBeltViolation:
                    return ProjectResources.SeabeltViolationExceptionTitle;
                case ResourceExceptionRuleEx.RuleType.DiagnosticTroubleCode:
                    return ProjectResources.DiagnosticTroubleCodeExceptionTitle;
                case ResourceExceptionRuleEx.RuleType.DoorState:
                    return ProjectResources.DoorStateExceptionTitle;
                case ResourceExceptionRuleEx.RuleType.Temperature:
                    return ProjectResources.TemperatureExceptionTitle;
                case ResourceExceptionRuleEx.RuleType.NavClientSpeedViolation:
                    return ProjectResources.NavClientSpeedViolationExceptionTitle;
                case ResourceExceptionRuleEx.RuleType.NavClientRoutePathDeviation:
                    return ProjectResources.NavClientRoutePathDeviationExceptionTitle;
                case ResourceExceptionRuleEx.RuleType.DeviceUnplugged:
                    return ProjectResources.DeviceUnpluggedExceptionTitle;
                // Returns a caption, not the enum name, so every unrecognized rule type looks
                // alike when displayed.
                default:
                    return ProjectResources.UnknownCaption;
            }
        }
    }
}
