/*
 * Flag set of purchasable features held in a 64-bit long with one bit per feature. A set of
 * features is the bitwise OR of their bits, and a feature check is a mask test. Single-bit members
 * run from 2^0 to 2^61, one composite member joins two routing bits, and All fills bits 0 to 61.
 * Over the data contract a combined value is written as member names, so renaming a member changes
 * the wire form.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    /// <summary>
    /// There are no comments for PurchasableFeatures in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="PurchasableFeatures", Namespace="http://fenrario.com/apex/DataContracts/")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.FlagsAttribute()]
    public enum PurchasableFeatures : long {
        
        /// <summary>
        /// None is 0 and HasFlag(None) returns true for any value, so an empty set must be tested
        /// with equality to None.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0L,
        
        /// <summary>
        /// Each single-feature member below doubles the previous one (1, 2, 4, 8 and so on), so no
        /// two single features share a bit.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedInteractiveGeocoder = 1L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedMapEditing = 2L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        TravelRulesHistoricalSpeeds = 4L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        TravelRulesRestrictedAreas = 8L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        TravelRulesCustomizeableRushHourArea = 16L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        TravelRulesHeightAndWeightRestrictions = 32L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdditionalBusinessUnitAndRegionCapability = 64L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedUserSecurity = 128L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CustomProperties = 256L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedRulesBasedExceptions = 512L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        ServiceTimeUpdater = 1024L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedMobileFeatures = 2048L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedRoutingReloads = 4096L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedRoutingOrderLocking = 8192L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedRoutingCellRouting = 16384L,
        
        /// <summary>
        /// This bit, 32768, together with AdvancedRoutingRoutingGoals, 65536, makes up the
        /// composite AdvancedRouteTemplateRoutingGoals, 98304. HasFlag with that composite is true
        /// only when both bits are set, and a value holding exactly these two bits prints as the
        /// composite name.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedRoutingTemplateRoutingWithDynamicOrders = 32768L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedRoutingRoutingGoals = 65536L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedRoutingOptimizeRoutes = 131072L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedRoutingSequenceWithNonePassGoals = 262144L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedRoutingHelper = 524288L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedRoutingMeetTimeWindows = 1048576L,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedRoutingPriorityStops = 2097152L,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedRoutingEquipmentRestrictions = 4194304L,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedRoutingSpeedAssign = 8388608L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedRoutingRouteAlerts = 16777216L,
        
        /// <summary>
        /// WebServiceIntegration, 2^25, sits among the routing bits, so bit position carries no
        /// grouping, and a mask for a family of features must list each bit.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        WebServiceIntegration = 33554432L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedRoutingUseEquivalence = 67108864L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedRoutingLastStopIsDestination = 134217728L,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedRoutingSameSideStreetRouting = 268435456L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        EnableLineItems = 536870912L,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedRoutingLimitStopsOnRoute = 1073741824L,

        /// <summary>
        /// AdvancedRoutingMultiRouter is 2^31, 2147483648, one more than int.MaxValue, so from here
        /// on a value no longer fits in an int. An unchecked cast to int keeps only the low 32
        /// bits, turning this bit into int.MinValue and dropping every later feature.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedRoutingMultiRouter = 2147483648L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedRoutingServiceWaitTime = 4294967296L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedRoutingPreferredRouteId = 8589934592L,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedRoutingRouteMinimums = 17179869184L,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedRoutingRealtimeTraffic = 34359738368L,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedRoutingFilterCriteria = 68719476736L,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        InsightRouting = 137438953472L,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        InsightDispatch = 274877906944L,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        InsightTelematics = 549755813888L,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        InsightEnterprise = 1099511627776L,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        BasicRoutingForDispatchTelematics = 2199023255552L,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedStopAnalyzer = 4398046511104L,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        ServicePatternAnalyzer = 8796093022208L,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AutoArriveDepart = 17592186044416L,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        SignatureCapture = 35184372088832L,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Scanning = 70368744177664L,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        PictureNotes = 140737488355328L,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        MobileForms = 281474976710656L,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AddServiceableStops = 562949953421312L,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        ManualRouting = 1125899906842624L,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        InsightExport = 2251799813685248L,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        TelematicsSecurity = 4503599627370496L,

        /// <summary>
        /// InsightDataDiscovery is 2^53, 9007199254740992. From this bit on, a combined value such
        /// as 2^53 + 1 cannot be stored exactly in a double, so converting the long to a double or
        /// a JavaScript number can lose low bits.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        InsightDataDiscovery = 9007199254740992L,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        InsightScorecard = 18014398509481984L,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        NavistarIntegration = 36028797018963968L,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        OptimalMetricsForDispatchTelematics = 72057594037927936L,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        LegacyComplianceReports = 144115188075855872L,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        EquipmentMaintenancePlanning = 288230376151711744L,

        /// <summary>
        /// RouteSharing is 2^59, the last single bit before the composite member. StopAnalyzer and
        /// ProactivePlanningTool further down continue with 2^60 and 2^61.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        RouteSharing = 576460752303423488L,

        /// <summary>
        /// This is the original value of AdvancedRoutingTemplateRoutingGoals, which has since been split into AdvancedRouteTemplateRoutingGoals and AdvancedRoutingTemplateRoutingWithDynamicOrders
        /// As such, this enum is now obsolete and should no longer be used. It is only being maintained in case custom client code references it.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AdvancedRouteTemplateRoutingGoals = AdvancedRoutingRoutingGoals | AdvancedRoutingTemplateRoutingWithDynamicOrders,

        /// <summary>
        /// All is 2^62 - 1 = 4611686018427387903, with every bit from 0 to 61 set, so it already
        /// contains StopAnalyzer and ProactivePlanningTool declared after it. Bits 62 and 63 stay
        /// clear, which keeps All positive. A feature given bit 62 would not be inside All unless
        /// this number changes.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        All = 4611686018427387903L,

        /// <summary>
        /// StopAnalyzer, 2^60, and AdvancedStopAnalyzer, 2^42, are separate bits, so holding one
        /// does not grant the other.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        StopAnalyzer = 1152921504606846976L,

        /// <summary>
        /// This last member has no trailing comma, so adding another member after it needs one.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        ProactivePlanningTool = 2305843009213693952L
    }
}

#pragma warning restore 1591
