/*
 * Provides two static extension helpers over PurchasableFeaturesEx that share no state: one tests
 * whether a feature array contains a given feature, and the other maps one feature value to its
 * display caption. The caption lookup is a switch in which each listed member returns a
 * ProjectResources property read at call time. Two members return an empty string, and any
 * unlisted value returns UnknownCaption. The two methods do not call each other and can be used in
 * any order.
 */
using System.Resources;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extensions for <see cref="PurchasableFeaturesEx"/> enumerator
    /// </summary>
    public static class PurchasableFeaturesExExtensions
    {
        /// <summary>
        /// Array extension method, returns true if the flag's been set in the array
        /// </summary>
        /// <param name="features">Features array</param>
        /// <param name="feature">Specific feature the method checks</param>
        /// <returns></returns>
        public static bool HasFlag(this PurchasableFeaturesEx[] features, PurchasableFeaturesEx feature)
        {
            // Array.IndexOf throws ArgumentNullException for a null array, so this guard turns a
            // missing feature list into a plain false. An empty list would give -1 below anyway,
            // and it also yields false.
            if (features == null || features.Length == 0)
            {
                return false;
            }

            // IndexOf scans from the start using the enum's equality, so duplicate entries are
            // harmless and the first match ends the search. For example, features
            // {AdvancedMapEditing, SingleSignOn} with feature SingleSignOn gives index 1, which is
            // above -1, so the result is true.
            return System.Array.IndexOf(features, feature) > -1;
        }

        /// <summary>
        /// Converts the enumarator to the localized string
        /// </summary>
        /// <param name="self"><see cref="PurchasableFeaturesEx"/> enumerator</param>
        /// <returns>Localized string</returns>
        /// <exception cref="MissingManifestResourceException"/>
        public static string ToLocalizedString(this PurchasableFeaturesEx self)
        {
            // Each case returns at once, so the order of cases carries no meaning. The caption is
            // whatever ProjectResources resolves when the property is read.
            switch (self)
            {
                case PurchasableFeaturesEx.PurchasableFeaturesAdditionalBusinessUnitAndRegionCapability:
                    return ProjectResources.PurchasableFeaturesAdditionalBusinessUnitAndRegionCapabilityCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesAdvancedInteractiveGeocoder:
                    return ProjectResources.PurchasableFeaturesAdvancedInteractiveGeocoderCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesAdvancedMapEditing:
                    return ProjectResources.PurchasableFeaturesAdvancedMapEditingCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesAdvancedRoutingSpeedAssign:
                    return ProjectResources.PurchasableFeaturesAdvancedRoutingSpeedAssignCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesAdvancedRoutingCellRouting:
                    return ProjectResources.PurchasableFeaturesAdvancedRoutingCellRoutingCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesAdvancedRoutingEquipmentRestrictions:
                    return ProjectResources.PurchasableFeaturesAdvancedRoutingEquipmentRestrictionsCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesAdvancedRoutingHelper:
                    return ProjectResources.PurchasableFeaturesAdvancedRoutingHelperCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesAdvancedRoutingMeetTimeWindows:
                    return ProjectResources.PurchasableFeaturesAdvancedRoutingMeetTimeWindowsCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesAdvancedRoutingOptimizeRoutes:
                    return ProjectResources.PurchasableFeaturesAdvancedRoutingOptimizeRoutesCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesAdvancedRoutingOrderLocking:
                    return ProjectResources.PurchasableFeaturesAdvancedRoutingOrderLockingCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesAdvancedRoutingPriorityStops:
                    return ProjectResources.PurchasableFeaturesAdvancedRoutingPriorityStopsCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesAdvancedRoutingReloads:
                    return ProjectResources.PurchasableFeaturesAdvancedRoutingReloadsCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesAdvancedRoutingRoutingGoals:
                    return ProjectResources.PurchasableFeaturesAdvancedRoutingRoutingGoalsCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesAdvancedRoutingSequenceWithNonePassGoals:
                    return ProjectResources.PurchasableFeaturesAdvancedRoutingSequenceWithNonePassGoalsCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesAdvancedRoutingTemplateRoutingWithDynamicOrders:
                    return ProjectResources.PurchasableFeaturesAdvancedRoutingTemplateRoutingWithDynamicOrdersCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesAdvancedRulesBasedExceptions:
                    return ProjectResources.PurchasableFeaturesAdvancedRulesBasedExceptionsCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesAdvancedUserSecurity:
                    return ProjectResources.PurchasableFeaturesAdvancedUserSecurityCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesCustomProperties:
                    return ProjectResources.PurchasableFeaturesCustomPropertiesCaption;
                // This member and PurchasableFeaturesRouteType give an empty string rather than
                // UnknownCaption. A caller that displays the result shows blank text for them, and
                // a caller comparing against UnknownCaption will not match them.
                case PurchasableFeaturesEx.PurchasableFeaturesIftaMilageReporting:
                    return string.Empty;
                case PurchasableFeaturesEx.PurchasableFeaturesServiceTimeUpdater:
                    return ProjectResources.PurchasableFeaturesServiceTimeUpdaterCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesTravelRulesCustomizeableRushHourArea:
                    return ProjectResources.PurchasableFeaturesTravelRulesCustomizeableRushHourAreaCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesTravelRulesHeightAndWeightRestrictions:
                    return ProjectResources.PurchasableFeaturesTravelRulesHeightAndWeightRestrictionsCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesTravelRulesHistoricalSpeeds:
                    return ProjectResources.PurchasableFeaturesTravelRulesHistoricalSpeedsCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesTravelRulesRestrictedAreas:
                    return ProjectResources.PurchasableFeaturesTravelRulesRestrictedAreasCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesAdvancedRoutingRouteAlerts:
                    return ProjectResources.PurchasableFeaturesAdvancedRoutingRouteAlertsCaption;
                // Resource keys do not always mirror the enum member name: here WebServices maps
                // to WebServiceIntegration, and further down StopEquivalencies maps to
                // UseEquivalence and BasicRoutingForDispatchAndTelematics maps to
                // BasicRoutingForDispatchTelematics. From AutoArriveDepart on, the keys drop the
                // PurchasableFeatures prefix, so each new member needs its key checked by hand
                // rather than built from its name.
                case PurchasableFeaturesEx.PurchasableFeaturesWebServicesIntegration:
                    return ProjectResources.PurchasableFeaturesWebServiceIntegrationCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesAdvancedRoutingLastStopIsDestination:
                    return ProjectResources.PurchasableFeaturesAdvancedRoutingLastStopIsDestinationCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesAdvancedRoutingStopEquivalencies:
                    return ProjectResources.PurchasableFeaturesAdvancedRoutingUseEquivalenceCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesAdvancedRoutingSameSideStreetRouting:
                    return ProjectResources.PurchasableFeaturesAdvancedRoutingSameSideStreetRoutingCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesEnableLineItems:
                    return ProjectResources.PurchasableFeaturesEnableLineItemsCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesAdvancedRoutingLimitStopsOnRoute:
                    return ProjectResources.PurchasableFeaturesAdvancedRoutingLimitStopsOnRouteCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesAdvancedRoutingMultiRouter:
                    return ProjectResources.PurchasableFeaturesAdvancedRoutingMultiRouterCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesAdvancedRoutingServiceWaitTime:
                    return ProjectResources.PurchasableFeaturesAdvancedRoutingServiceWaitTimeCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesAdvancedRoutingPreferredRouteId:
                    return ProjectResources.PurchasableFeaturesAdvancedRoutingPreferredRouteIdCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesAdvancedRoutingFilterCriteria:
                    return ProjectResources.PurchasableFeaturesAdvancedRoutingFilterCriteriaCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesAdvancedRoutingRouteMinimums:
                    return ProjectResources.PurchasableFeaturesAdvancedRoutingRouteMinimumsCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesRouteType:
                    return string.Empty;
                case PurchasableFeaturesEx.PurchasableFeaturesBasicRoutingForDispatchAndTelematics:
                    return ProjectResources.PurchasableFeaturesBasicRoutingForDispatchTelematicsCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesAutoArriveDepart:
                    return ProjectResources.AutoArriveDepartCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesSignatureCapture:
                    return ProjectResources.SignatureCaptureCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesPictureNotes:
                    return ProjectResources.PictureNotesCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesScanning:
                    return ProjectResources.ScanningCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesMobileForms:
                    return ProjectResources.MobileFormsCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesAddServiceableStops:
                    return ProjectResources.AddServiceableStopsCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesRouteSharing:
                    return ProjectResources.RouteSharingCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesInsightRouting:
                    return ProjectResources.InsightRoutingCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesInsightDispatch:
                    return ProjectResources.InsightDispatchCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesInsightTelematics:
                    return ProjectResources.InsightTelematicsCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesAdvancedStopAnalyzer:
                    return ProjectResources.AdvancedStopAnalyzerCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesServicePatternAnalyzer:
                    return ProjectResources.ServicePatternAnalyzerCaption;
                case PurchasableFeaturesEx.PurchasableFeaturesSingleSignOn:
                    return ProjectResources.SingleSignOnCaption;
                // RouteModeling is the only member handled here whose enum name lacks the
                // PurchasableFeatures prefix.
                case PurchasableFeaturesEx.RouteModeling:
                    return ProjectResources.RouteModelingCaption;
                // Any value not listed falls here, including a number cast to
                // PurchasableFeaturesEx that matches no named member. An enum member added without
                // its own case also shows UnknownCaption instead of causing a compile error.
                default:
                    return ProjectResources.UnknownCaption;
            }
        }
    }
}
