namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources
{
    public partial class ProjectResources
    {

        public static string PreferEarlierDaysTitle
        {
            get
            {
                return ResourceManager.GetString("PreferEarlierDaysTitle", resourceCulture);
            }
        }

        public static string PreferredCapacityFormat
        {
            get
            {
                return ResourceManager.GetString("PreferredCapacityFormat", resourceCulture);
            }
        }

        public static string PreferredRouteIdCaption
        {
            get
            {
                return ResourceManager.GetString("PreferredRouteIdCaption", resourceCulture);
            }
        }

        public static string PreferredRouteIdentifierTitle
        {
            get
            {
                return ResourceManager.GetString("PreferredRouteIdentifierTitle", resourceCulture);
            }
        }

        public static string PreferredRouteIDOverrideTitle
        {
            get
            {
                return ResourceManager.GetString("PreferredRouteIDOverrideTitle", resourceCulture);
            }
        }

        public static string PreferredRouteIDTitle
        {
            get
            {
                return ResourceManager.GetString("PreferredRouteIDTitle", resourceCulture);
            }
        }

        public static string PreferredRouteTimeCaption
        {
            get
            {
                return ResourceManager.GetString("PreferredRouteTimeCaption", resourceCulture);
            }
        }

        public static string PreferredRunTimeFieldTitle
        {
            get
            {
                return ResourceManager.GetString("PreferredRunTimeFieldTitle", resourceCulture);
            }
        }

        public static string PreferredRuntimeTitle
        {
            get
            {
                return ResourceManager.GetString("PreferredRuntimeTitle", resourceCulture);
            }
        }

        public static string PreferredTimeOverrideTitle
        {
            get
            {
                return ResourceManager.GetString("PreferredTimeOverrideTitle", resourceCulture);
            }
        }

        public static string PreferredWorkerTitle
        {
            get
            {
                return ResourceManager.GetString("PreferredWorkerTitle", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap PrepareForNextDay
        {
            get
            {
                object obj = ResourceManager.GetObject("PrepareForNextDay", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string PrePostProcessorTitle
        {
            get
            {
                return ResourceManager.GetString("PrePostProcessorTitle", resourceCulture);
            }
        }

        public static string PreRouteTimeTitle
        {
            get
            {
                return ResourceManager.GetString("PreRouteTimeTitle", resourceCulture);
            }
        }

        public static string PreviousDays
        {
            get
            {
                return ResourceManager.GetString("PreviousDays", resourceCulture);
            }
        }

        public static string PreviousDistanceFromOriginCaption
        {
            get
            {
                return ResourceManager.GetString("PreviousDistanceFromOriginCaption", resourceCulture);
            }
        }

        public static string PreviousOrigin
        {
            get
            {
                return ResourceManager.GetString("PreviousOrigin", resourceCulture);
            }
        }

        public static string PreviousOriginId
        {
            get
            {
                return ResourceManager.GetString("PreviousOriginId", resourceCulture);
            }
        }

        public static string PreviousTerritoryIds
        {
            get
            {
                return ResourceManager.GetString("PreviousTerritoryIds", resourceCulture);
            }
        }

        public static string PreviousTravelTimeFromOriginCaption
        {
            get
            {
                return ResourceManager.GetString("PreviousTravelTimeFromOriginCaption", resourceCulture);
            }
        }

        public static string PreviousWeek
        {
            get
            {
                return ResourceManager.GetString("PreviousWeek", resourceCulture);
            }
        }

        public static string PreviousWeeks
        {
            get
            {
                return ResourceManager.GetString("PreviousWeeks", resourceCulture);
            }
        }

        public static string Primary
        {
            get
            {
                return ResourceManager.GetString("Primary", resourceCulture);
            }
        }

        public static string PrimaryEnterpriseViewCaption
        {
            get
            {
                return ResourceManager.GetString("PrimaryEnterpriseViewCaption", resourceCulture);
            }
        }

        public static string PrimaryRegionTitle
        {
            get
            {
                return ResourceManager.GetString("PrimaryRegionTitle", resourceCulture);
            }
        }

        public static string PrimaryTaskEntityKeyTitle
        {
            get
            {
                return ResourceManager.GetString("PrimaryTaskEntityKeyTitle", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap PrintImage
        {
            get
            {
                object obj = ResourceManager.GetObject("PrintImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string PriorityCaption
        {
            get
            {
                return ResourceManager.GetString("PriorityCaption", resourceCulture);
            }
        }

        public static string PriorityOverrideTitle
        {
            get
            {
                return ResourceManager.GetString("PriorityOverrideTitle", resourceCulture);
            }
        }

        public static string PriorityTitle
        {
            get
            {
                return ResourceManager.GetString("PriorityTitle", resourceCulture);
            }
        }

        public static string ProcessOnDestinationArrivalTitle
        {
            get
            {
                return ResourceManager.GetString("ProcessOnDestinationArrivalTitle", resourceCulture);
            }
        }

        public static string ProcessOnDeviceDiagnosticsTitle
        {
            get
            {
                return ResourceManager.GetString("ProcessOnDeviceDiagnosticsTitle", resourceCulture);
            }
        }

        public static string ProcessOnRouteCompleteTitle
        {
            get
            {
                return ResourceManager.GetString("ProcessOnRouteCompleteTitle", resourceCulture);
            }
        }

        public static string ProcessOnRouteDepartureTitle
        {
            get
            {
                return ResourceManager.GetString("ProcessOnRouteDepartureTitle", resourceCulture);
            }
        }

        public static string ProcessOnRouteStartTitle
        {
            get
            {
                return ResourceManager.GetString("ProcessOnRouteStartTitle", resourceCulture);
            }
        }

        public static string ProcessOnStopArriveTitle
        {
            get
            {
                return ResourceManager.GetString("ProcessOnStopArriveTitle", resourceCulture);
            }
        }

        public static string ProcessOnStopCancelTitle
        {
            get
            {
                return ResourceManager.GetString("ProcessOnStopCancelTitle", resourceCulture);
            }
        }

        public static string ProcessOnStopDepartTitle
        {
            get
            {
                return ResourceManager.GetString("ProcessOnStopDepartTitle", resourceCulture);
            }
        }

        public static string ProcessOnStopResequenceTitle
        {
            get
            {
                return ResourceManager.GetString("ProcessOnStopResequenceTitle", resourceCulture);
            }
        }

        public static string ProcessPeriodicallyTitle
        {
            get
            {
                return ResourceManager.GetString("ProcessPeriodicallyTitle", resourceCulture);
            }
        }

        public static string ProcessTimeTitle
        {
            get
            {
                return ResourceManager.GetString("ProcessTimeTitle", resourceCulture);
            }
        }

        public static string ProductTypesTitle
        {
            get
            {
                return ResourceManager.GetString("ProductTypesTitle", resourceCulture);
            }
        }

        public static string ProductTypeTitle
        {
            get
            {
                return ResourceManager.GetString("ProductTypeTitle", resourceCulture);
            }
        }

        public static string ProductTypeTitlePlural
        {
            get
            {
                return ResourceManager.GetString("ProductTypeTitlePlural", resourceCulture);
            }
        }

        public static string ProfitTitle
        {
            get
            {
                return ResourceManager.GetString("ProfitTitle", resourceCulture);
            }
        }

        public static string ProhibitInterstateAndHighwayTravelTitle
        {
            get
            {
                return ResourceManager.GetString("ProhibitInterstateAndHighwayTravelTitle", resourceCulture);
            }
        }

        public static string PropertyCannotBeNullMessage
        {
            get
            {
                return ResourceManager.GetString("PropertyCannotBeNullMessage", resourceCulture);
            }
        }

        public static string PropertyTransferTemplatePlural
        {
            get
            {
                return ResourceManager.GetString("PropertyTransferTemplatePlural", resourceCulture);
            }
        }

        public static string PropertyTransferTemplateSingular
        {
            get
            {
                return ResourceManager.GetString("PropertyTransferTemplateSingular", resourceCulture);
            }
        }

        public static string PublishedTitle
        {
            get
            {
                return ResourceManager.GetString("PublishedTitle", resourceCulture);
            }
        }

        public static string PurchaseRequiredFormatMessage
        {
            get
            {
                return ResourceManager.GetString("PurchaseRequiredFormatMessage", resourceCulture);
            }
        }

        public static string PurchaseRequiredTitle
        {
            get
            {
                return ResourceManager.GetString("PurchaseRequiredTitle", resourceCulture);
            }
        }

        public static string QuantitiesDifferenceTitle
        {
            get
            {
                return ResourceManager.GetString("QuantitiesDifferenceTitle", resourceCulture);
            }
        }

        public static string QuantitiesDisplayFormat
        {
            get
            {
                return ResourceManager.GetString("QuantitiesDisplayFormat", resourceCulture);
            }
        }

        public static string QuantitiesIncreaseTitle
        {
            get
            {
                return ResourceManager.GetString("QuantitiesIncreaseTitle", resourceCulture);
            }
        }

        public static string QuantitiesNormalizedVarianceMetricTitle
        {
            get
            {
                return ResourceManager.GetString("QuantitiesNormalizedVarianceMetricTitle", resourceCulture);
            }
        }

        public static string QuantitiesPercentageDifferenceTitle
        {
            get
            {
                return ResourceManager.GetString("QuantitiesPercentageDifferenceTitle", resourceCulture);
            }
        }

        public static string QuantitiesReasonCodeTitle
        {
            get
            {
                return ResourceManager.GetString("QuantitiesReasonCodeTitle", resourceCulture);
            }
        }

        public static string QuantitiesSize1AliasTitle
        {
            get
            {
                return ResourceManager.GetString("QuantitiesSize1AliasTitle", resourceCulture);
            }
        }

        public static string QuantitiesSize2AliasTitle
        {
            get
            {
                return ResourceManager.GetString("QuantitiesSize2AliasTitle", resourceCulture);
            }
        }

        public static string QuantitiesSize3AliasTitle
        {
            get
            {
                return ResourceManager.GetString("QuantitiesSize3AliasTitle", resourceCulture);
            }
        }

        public static string QuantitiesTitle
        {
            get
            {
                return ResourceManager.GetString("QuantitiesTitle", resourceCulture);
            }
        }

        public static string QuantitiesTitleFormat
        {
            get
            {
                return ResourceManager.GetString("QuantitiesTitleFormat", resourceCulture);
            }
        }

        public static string QuantityCapacityGraphTitle
        {
            get
            {
                return ResourceManager.GetString("QuantityCapacityGraphTitle", resourceCulture);
            }
        }

        public static string QuantityCaption
        {
            get
            {
                return ResourceManager.GetString("QuantityCaption", resourceCulture);
            }
        }

        public static string QuantityInputQualityTitle
        {
            get
            {
                return ResourceManager.GetString("QuantityInputQualityTitle", resourceCulture);
            }
        }

        public static string QuantityInputTimestampDateTitle
        {
            get
            {
                return ResourceManager.GetString("QuantityInputTimestampDateTitle", resourceCulture);
            }
        }

        public static string QuantityInputTimestampLocalDateTitle
        {
            get
            {
                return ResourceManager.GetString("QuantityInputTimestampLocalDateTitle", resourceCulture);
            }
        }

        public static string QuantityInputTimestampLocalTitle
        {
            get
            {
                return ResourceManager.GetString("QuantityInputTimestampLocalTitle", resourceCulture);
            }
        }

        public static string QuantityInputTimestampTitle
        {
            get
            {
                return ResourceManager.GetString("QuantityInputTimestampTitle", resourceCulture);
            }
        }

        public static string QuantityTitle
        {
            get
            {
                return ResourceManager.GetString("QuantityTitle", resourceCulture);
            }
        }

        public static string QuantityTitleFormat
        {
            get
            {
                return ResourceManager.GetString("QuantityTitleFormat", resourceCulture);
            }
        }

        public static string RegionCannotBeNullOrParentRegion
        {
            get
            {
                return ResourceManager.GetString("RegionCannotBeNullOrParentRegion", resourceCulture);
            }
        }

        public static string RegionEntityTitlePlural
        {
            get
            {
                return ResourceManager.GetString("RegionEntityTitlePlural", resourceCulture);
            }
        }

        public static string RegionEntityTitleSingular
        {
            get
            {
                return ResourceManager.GetString("RegionEntityTitleSingular", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap RegionIconImageSmall
        {
            get
            {
                object obj = ResourceManager.GetObject("RegionIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string RegularPayRateCaption
        {
            get
            {
                return ResourceManager.GetString("RegularPayRateCaption", resourceCulture);
            }
        }

        public static string RegularPayRateHelperCaption
        {
            get
            {
                return ResourceManager.GetString("RegularPayRateHelperCaption", resourceCulture);
            }
        }

        public static string RelativeDateBeginningFormatString
        {
            get
            {
                return ResourceManager.GetString("RelativeDateBeginningFormatString", resourceCulture);
            }
        }

        public static string RelativeDateEndingFormatString
        {
            get
            {
                return ResourceManager.GetString("RelativeDateEndingFormatString", resourceCulture);
            }
        }

        public static string ReloadAsLastStopCaption
        {
            get
            {
                return ResourceManager.GetString("ReloadAsLastStopCaption", resourceCulture);
            }
        }

        public static string ReloadCapacityThresholdCaption
        {
            get
            {
                return ResourceManager.GetString("ReloadCapacityThresholdCaption", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap ReloadDepotIconImage
        {
            get
            {
                object obj = ResourceManager.GetObject("ReloadDepotIconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ReloadDepotIconImageLarge
        {
            get
            {
                object obj = ResourceManager.GetObject("ReloadDepotIconImageLarge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ReloadDepotTemplateIconImageSmall
        {
            get
            {
                object obj = ResourceManager.GetObject("ReloadDepotTemplateIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string ReloadDepotTooltip
        {
            get
            {
                return ResourceManager.GetString("ReloadDepotTooltip", resourceCulture);
            }
        }

        public static string ReloadTimeOverrideTitle
        {
            get
            {
                return ResourceManager.GetString("ReloadTimeOverrideTitle", resourceCulture);
            }
        }

        public static string RemainingQuantitiesTitle
        {
            get
            {
                return ResourceManager.GetString("RemainingQuantitiesTitle", resourceCulture);
            }
        }

        public static string RemainingQuantityCapacityGraphTitle
        {
            get
            {
                return ResourceManager.GetString("RemainingQuantityCapacityGraphTitle", resourceCulture);
            }
        }

        public static string ReportEntityTitlePlural
        {
            get
            {
                return ResourceManager.GetString("ReportEntityTitlePlural", resourceCulture);
            }
        }

        public static string ReportEntityTitleSingular
        {
            get
            {
                return ResourceManager.GetString("ReportEntityTitleSingular", resourceCulture);
            }
        }

        public static string ReportFormatCSV
        {
            get
            {
                return ResourceManager.GetString("ReportFormatCSV", resourceCulture);
            }
        }

        public static string ReportFormatExcel
        {
            get
            {
                return ResourceManager.GetString("ReportFormatExcel", resourceCulture);
            }
        }

        public static string ReportFormatHTML
        {
            get
            {
                return ResourceManager.GetString("ReportFormatHTML", resourceCulture);
            }
        }

        public static string ReportFormatPDF
        {
            get
            {
                return ResourceManager.GetString("ReportFormatPDF", resourceCulture);
            }
        }

        public static string ReportFormatRTF
        {
            get
            {
                return ResourceManager.GetString("ReportFormatRTF", resourceCulture);
            }
        }

        public static string ReportFormatWord
        {
            get
            {
                return ResourceManager.GetString("ReportFormatWord", resourceCulture);
            }
        }

        public static string ReportFormatXML
        {
            get
            {
                return ResourceManager.GetString("ReportFormatXML", resourceCulture);
            }
        }

        public static string ReportGroupCollateTitle
        {
            get
            {
                return ResourceManager.GetString("ReportGroupCollateTitle", resourceCulture);
            }
        }

        public static string ReportGroupDescriptionTitle
        {
            get
            {
                return ResourceManager.GetString("ReportGroupDescriptionTitle", resourceCulture);
            }
        }

        public static string ReportGroupReportGroupMembersTitle
        {
            get
            {
                return ResourceManager.GetString("ReportGroupReportGroupMembersTitle", resourceCulture);
            }
        }

        public static string ReportGroupReportsTitle
        {
            get
            {
                return ResourceManager.GetString("ReportGroupReportsTitle", resourceCulture);
            }
        }

        public static string ReportGroupsTitle
        {
            get
            {
                return ResourceManager.GetString("ReportGroupsTitle", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap ReportIconImageSmall
        {
            get
            {
                object obj = ResourceManager.GetObject("ReportIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string ReportIdentifierTitle
        {
            get
            {
                return ResourceManager.GetString("ReportIdentifierTitle", resourceCulture);
            }
        }

        public static string ReportNameTitle
        {
            get
            {
                return ResourceManager.GetString("ReportNameTitle", resourceCulture);
            }
        }

        public static string ReportsOnTitle
        {
            get
            {
                return ResourceManager.GetString("ReportsOnTitle", resourceCulture);
            }
        }

        public static string ReportStatusComplete
        {
            get
            {
                return ResourceManager.GetString("ReportStatusComplete", resourceCulture);
            }
        }

        public static string ReportStatusError
        {
            get
            {
                return ResourceManager.GetString("ReportStatusError", resourceCulture);
            }
        }

        public static string ReportStatusExecuting
        {
            get
            {
                return ResourceManager.GetString("ReportStatusExecuting", resourceCulture);
            }
        }

        public static string ReportStatusPreparing
        {
            get
            {
                return ResourceManager.GetString("ReportStatusPreparing", resourceCulture);
            }
        }

        public static string ReportStatusReady
        {
            get
            {
                return ResourceManager.GetString("ReportStatusReady", resourceCulture);
            }
        }

        public static string ReportStatusTitle
        {
            get
            {
                return ResourceManager.GetString("ReportStatusTitle", resourceCulture);
            }
        }

        public static string RequiredFieldCaption
        {
            get
            {
                return ResourceManager.GetString("RequiredFieldCaption", resourceCulture);
            }
        }

        public static string RequiredOriginCaption
        {
            get
            {
                return ResourceManager.GetString("RequiredOriginCaption", resourceCulture);
            }
        }

        public static string RequiredOriginTitle
        {
            get
            {
                return ResourceManager.GetString("RequiredOriginTitle", resourceCulture);
            }
        }

        public static string RequiredRouteDestinationEntityKeyTitle
        {
            get
            {
                return ResourceManager.GetString("RequiredRouteDestinationEntityKeyTitle", resourceCulture);
            }
        }

        public static string RequiredRouteOriginEntityKeyTitle
        {
            get
            {
                return ResourceManager.GetString("RequiredRouteOriginEntityKeyTitle", resourceCulture);
            }
        }

        public static string RequiresAcknowledgementTitle
        {
            get
            {
                return ResourceManager.GetString("RequiresAcknowledgementTitle", resourceCulture);
            }
        }

        public static string ResetToolbarsTitle
        {
            get
            {
                return ResourceManager.GetString("ResetToolbarsTitle", resourceCulture);
            }
        }

        public static string ResetToolbarsToolTip
        {
            get
            {
                return ResourceManager.GetString("ResetToolbarsToolTip", resourceCulture);
            }
        }

        public static string ResourceExceptionRuleExEntityTitlePlural
        {
            get
            {
                return ResourceManager.GetString("ResourceExceptionRuleExEntityTitlePlural", resourceCulture);
            }
        }

        public static string ResourceExceptionRuleExEntityTitleSingular
        {
            get
            {
                return ResourceManager.GetString("ResourceExceptionRuleExEntityTitleSingular", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap ResourceExceptionRuleExIconImageSmall
        {
            get
            {
                object obj = ResourceManager.GetObject("ResourceExceptionRuleExIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string RestrictivenessTitle
        {
            get
            {
                return ResourceManager.GetString("RestrictivenessTitle", resourceCulture);
            }
        }

        public static string RestrictivenessTitleFormat
        {
            get
            {
                return ResourceManager.GetString("RestrictivenessTitleFormat", resourceCulture);
            }
        }

        public static string RightJustifiedCaption
        {
            get
            {
                return ResourceManager.GetString("RightJustifiedCaption", resourceCulture);
            }
        }

        public static string RoadRestrictionsCaption
        {
            get
            {
                return ResourceManager.GetString("RoadRestrictionsCaption", resourceCulture);
            }
        }

        public static string RoleEntityTitlePlural
        {
            get
            {
                return ResourceManager.GetString("RoleEntityTitlePlural", resourceCulture);
            }
        }

        public static string RoleEntityTitleSingular
        {
            get
            {
                return ResourceManager.GetString("RoleEntityTitleSingular", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap RoleIconImageSmall
        {
            get
            {
                object obj = ResourceManager.GetObject("RoleIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string Root_Dispatching_Title
        {
            get
            {
                return ResourceManager.GetString("Root_Dispatching_Title", resourceCulture);
            }
        }

        public static string RouteAlertsTitle
        {
            get
            {
                return ResourceManager.GetString("RouteAlertsTitle", resourceCulture);
            }
        }

        public static string RouteAlreadyArchivedError
        {
            get
            {
                return ResourceManager.GetString("RouteAlreadyArchivedError", resourceCulture);
            }
        }

        public static string RouteAlreadyCompleteError
        {
            get
            {
                return ResourceManager.GetString("RouteAlreadyCompleteError", resourceCulture);
            }
        }

        public static string RouteAlreadyLoadedError
        {
            get
            {
                return ResourceManager.GetString("RouteAlreadyLoadedError", resourceCulture);
            }
        }

        public static string RouteCompleteDifferenceTitle
        {
            get
            {
                return ResourceManager.GetString("RouteCompleteDifferenceTitle", resourceCulture);
            }
        }

        public static string RouteCompletePercentageDifferenceTitle
        {
            get
            {
                return ResourceManager.GetString("RouteCompletePercentageDifferenceTitle", resourceCulture);
            }
        }

        public static string RouteConstraintViolationError
        {
            get
            {
                return ResourceManager.GetString("RouteConstraintViolationError", resourceCulture);
            }
        }

        public static string RouteDayOfTheWeekValidationCaption
        {
            get
            {
                return ResourceManager.GetString("RouteDayOfTheWeekValidationCaption", resourceCulture);
            }
        }

        public static string RoutedDaysTitle
        {
            get
            {
                return ResourceManager.GetString("RoutedDaysTitle", resourceCulture);
            }
        }

        public static string RouteDescriptionFormat
        {
            get
            {
                return ResourceManager.GetString("RouteDescriptionFormat", resourceCulture);
            }
        }

        public static string RouteDescriptionTitle
        {
            get
            {
                return ResourceManager.GetString("RouteDescriptionTitle", resourceCulture);
            }
        }

        public static string RouteDescriptionWithDateFormat
        {
            get
            {
                return ResourceManager.GetString("RouteDescriptionWithDateFormat", resourceCulture);
            }
        }

        public static string RouteDescriptorCaption
        {
            get
            {
                return ResourceManager.GetString("RouteDescriptorCaption", resourceCulture);
            }
        }

        public static string RoutedWeeksCaption
        {
            get
            {
                return ResourceManager.GetString("RoutedWeeksCaption", resourceCulture);
            }
        }

        public static string RouteExceptionEntityPluralTitle
        {
            get
            {
                return ResourceManager.GetString("RouteExceptionEntityPluralTitle", resourceCulture);
            }
        }

        public static string RouteExceptionEntitySingularTitle
        {
            get
            {
                return ResourceManager.GetString("RouteExceptionEntitySingularTitle", resourceCulture);
            }
        }

        public static string RouteExceptionFormat
        {
            get
            {
                return ResourceManager.GetString("RouteExceptionFormat", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap RouteExceptionIconImageSmall
        {
            get
            {
                object obj = ResourceManager.GetObject("RouteExceptionIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap RouteIconImageSmall
        {
            get
            {
                object obj = ResourceManager.GetObject("RouteIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string RouteIdentifierSeedTitle
        {
            get
            {
                return ResourceManager.GetString("RouteIdentifierSeedTitle", resourceCulture);
            }
        }

        public static string RouteIdentifierTitle
        {
            get
            {
                return ResourceManager.GetString("RouteIdentifierTitle", resourceCulture);
            }
        }

        public static string RouteIDTitle
        {
            get
            {
                return ResourceManager.GetString("RouteIDTitle", resourceCulture);
            }
        }

        public static string RouteIncompleteError
        {
            get
            {
                return ResourceManager.GetString("RouteIncompleteError", resourceCulture);
            }
        }

        public static string RouteLoadedToDeviceError
        {
            get
            {
                return ResourceManager.GetString("RouteLoadedToDeviceError", resourceCulture);
            }
        }

        public static string RouteMinimumsCaption
        {
            get
            {
                return ResourceManager.GetString("RouteMinimumsCaption", resourceCulture);
            }
        }

        public static string RouteNotReadyError
        {
            get
            {
                return ResourceManager.GetString("RouteNotReadyError", resourceCulture);
            }
        }

        public static string RoutePhaseArchiveCaption
        {
            get
            {
                return ResourceManager.GetString("RoutePhaseArchiveCaption", resourceCulture);
            }
        }

        public static string RoutePhaseDispatchCaption
        {
            get
            {
                return ResourceManager.GetString("RoutePhaseDispatchCaption", resourceCulture);
            }
        }

        public static string RoutePhaseOrStatusViolationError
        {
            get
            {
                return ResourceManager.GetString("RoutePhaseOrStatusViolationError", resourceCulture);
            }
        }

        public static string RoutePhasePlanCaption
        {
            get
            {
                return ResourceManager.GetString("RoutePhasePlanCaption", resourceCulture);
            }
        }

        public static string RoutePhaseScheduleCaption
        {
            get
            {
                return ResourceManager.GetString("RoutePhaseScheduleCaption", resourceCulture);
            }
        }

        public static string RoutePhaseUnknownCaption
        {
            get
            {
                return ResourceManager.GetString("RoutePhaseUnknownCaption", resourceCulture);
            }
        }

        public static string RouterFirstNameTitle
        {
            get
            {
                return ResourceManager.GetString("RouterFirstNameTitle", resourceCulture);
            }
        }

        public static string RouterLastNameTitle
        {
            get
            {
                return ResourceManager.GetString("RouterLastNameTitle", resourceCulture);
            }
        }

        public static string RouterMiddleNameTitle
        {
            get
            {
                return ResourceManager.GetString("RouterMiddleNameTitle", resourceCulture);
            }
        }

        public static string RouterNameTitle
        {
            get
            {
                return ResourceManager.GetString("RouterNameTitle", resourceCulture);
            }
        }

        public static string RouterPropertyTitle
        {
            get
            {
                return ResourceManager.GetString("RouterPropertyTitle", resourceCulture);
            }
        }

        public static string RouterTitle
        {
            get
            {
                return ResourceManager.GetString("RouterTitle", resourceCulture);
            }
        }

        public static string RouteStartDifferenceTitle
        {
            get
            {
                return ResourceManager.GetString("RouteStartDifferenceTitle", resourceCulture);
            }
        }

        public static string RouteStartPercentageDifferenceTitle
        {
            get
            {
                return ResourceManager.GetString("RouteStartPercentageDifferenceTitle", resourceCulture);
            }
        }

        public static string RouteStateArrivedCaption
        {
            get
            {
                return ResourceManager.GetString("RouteStateArrivedCaption", resourceCulture);
            }
        }

        public static string RouteStateCompletedCaption
        {
            get
            {
                return ResourceManager.GetString("RouteStateCompletedCaption", resourceCulture);
            }
        }

        public static string RouteStateDepartedCaption
        {
            get
            {
                return ResourceManager.GetString("RouteStateDepartedCaption", resourceCulture);
            }
        }

        public static string RouteStatePendingCaption
        {
            get
            {
                return ResourceManager.GetString("RouteStatePendingCaption", resourceCulture);
            }
        }

        public static string RouteStateStartedCaption
        {
            get
            {
                return ResourceManager.GetString("RouteStateStartedCaption", resourceCulture);
            }
        }

        public static string RouteStateUnknownCaption
        {
            get
            {
                return ResourceManager.GetString("RouteStateUnknownCaption", resourceCulture);
            }
        }

        public static string RouteStatusActiveCaption
        {
            get
            {
                return ResourceManager.GetString("RouteStatusActiveCaption", resourceCulture);
            }
        }

        public static string RouteStatusBuiltCaption
        {
            get
            {
                return ResourceManager.GetString("RouteStatusBuiltCaption", resourceCulture);
            }
        }

        public static string RouteStatusPendingCaption
        {
            get
            {
                return ResourceManager.GetString("RouteStatusPendingCaption", resourceCulture);
            }
        }

        public static string RouteStatusUnknownCaption
        {
            get
            {
                return ResourceManager.GetString("RouteStatusUnknownCaption", resourceCulture);
            }
        }

        public static string RouteTemplateDescriptionFormat
        {
            get
            {
                return ResourceManager.GetString("RouteTemplateDescriptionFormat", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap RouteTemplateIconImageSmall
        {
            get
            {
                object obj = ResourceManager.GetObject("RouteTemplateIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string RouteTemplateIdentifierTitle
        {
            get
            {
                return ResourceManager.GetString("RouteTemplateIdentifierTitle", resourceCulture);
            }
        }

        public static System.Drawing.Bitmap RouteTemplateSetIconImageSmall
        {
            get
            {
                object obj = ResourceManager.GetObject("RouteTemplateSetIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string RouteTemplateSetTitlePlural
        {
            get
            {
                return ResourceManager.GetString("RouteTemplateSetTitlePlural", resourceCulture);
            }
        }

        public static string RouteTemplateSetTitleSingular
        {
            get
            {
                return ResourceManager.GetString("RouteTemplateSetTitleSingular", resourceCulture);
            }
        }

        public static string RouteTemplateTitlePlural
        {
            get
            {
                return ResourceManager.GetString("RouteTemplateTitlePlural", resourceCulture);
            }
        }

        public static string RouteTemplateTitleSingular
        {
            get
            {
                return ResourceManager.GetString("RouteTemplateTitleSingular", resourceCulture);
            }
        }

        public static string RouteTitle
        {
            get
            {
                return ResourceManager.GetString("RouteTitle", resourceCulture);
            }
        }

        public static string RouteTitlePlural
        {
            get
            {
                return ResourceManager.GetString("RouteTitlePlural", resourceCulture);
            }
        }

        public static string RouteTitleSingular
        {
            get
            {
                return ResourceManager.GetString("RouteTitleSingular", resourceCulture);
            }
        }

        public static string Routing_Menu_Title
        {
            get
            {
                return ResourceManager.GetString("Routing_Menu_Title", resourceCulture);
            }
        }

        public static string RoutingSessionDateTitle
        {
            get
            {
                return ResourceManager.GetString("RoutingSessionDateTitle", resourceCulture);
            }
        }

        public static string RoutingSessionDescriptionTitle
        {
            get
            {
                return ResourceManager.GetString("RoutingSessionDescriptionTitle", resourceCulture);
            }
        }

        public static string RoutingSessionModeTitle
        {
            get
            {
                return ResourceManager.GetString("RoutingSessionModeTitle", resourceCulture);
            }
        }

        public static string RoutingSessionNumberOfDaysTitle
        {
            get
            {
                return ResourceManager.GetString("RoutingSessionNumberOfDaysTitle", resourceCulture);
            }
        }

        public static string RoutingSessionTitle
        {
            get
            {
                return ResourceManager.GetString("RoutingSessionTitle", resourceCulture);
            }
        }

        public static string RoutingStageBuildExistingRoutesCaption
        {
            get
            {
                return ResourceManager.GetString("RoutingStageBuildExistingRoutesCaption", resourceCulture);
            }
        }

        public static string RoutingStageCreatingRoutesCaption
        {
            get
            {
                return ResourceManager.GetString("RoutingStageCreatingRoutesCaption", resourceCulture);
            }
        }

        public static string RoutingStageOptimizingCaption
        {
            get
            {
                return ResourceManager.GetString("RoutingStageOptimizingCaption", resourceCulture);
            }
        }

        public static string RoutingStageOptimizingEquipmentCaption
        {
            get
            {
                return ResourceManager.GetString("RoutingStageOptimizingEquipmentCaption", resourceCulture);
            }
        }
    }
}
