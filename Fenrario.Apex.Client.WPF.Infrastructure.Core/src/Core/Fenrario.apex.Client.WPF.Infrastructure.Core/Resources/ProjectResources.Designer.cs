namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources {
    public partial class ProjectResources {
        
        public static string DistanceStringFormat {
            get {
                return ResourceManager.GetString("DistanceStringFormat", resourceCulture);
            }
        }
        
        public static string DistanceToCaption {
            get {
                return ResourceManager.GetString("DistanceToCaption", resourceCulture);
            }
        }
        
        public static string DistanceToDestinationTitle {
            get {
                return ResourceManager.GetString("DistanceToDestinationTitle", resourceCulture);
            }
        }
        
        public static string DistanceToDifferenceTitle {
            get {
                return ResourceManager.GetString("DistanceToDifferenceTitle", resourceCulture);
            }
        }
        
        public static string DistanceToGraphTitle {
            get {
                return ResourceManager.GetString("DistanceToGraphTitle", resourceCulture);
            }
        }
        
        public static string DistanceToPercentageDifferenceTitle {
            get {
                return ResourceManager.GetString("DistanceToPercentageDifferenceTitle", resourceCulture);
            }
        }
        
        public static string DistanceToTitle {
            get {
                return ResourceManager.GetString("DistanceToTitle", resourceCulture);
            }
        }
        
        public static string DistanceTraveledTitle {
            get {
                return ResourceManager.GetString("DistanceTraveledTitle", resourceCulture);
            }
        }
        
        public static string DistanceUnitKilometersCaption {
            get {
                return ResourceManager.GetString("DistanceUnitKilometersCaption", resourceCulture);
            }
        }
        
        public static string DistanceUnitMilesCaption {
            get {
                return ResourceManager.GetString("DistanceUnitMilesCaption", resourceCulture);
            }
        }
        
        public static string DistanceUnitNauticalMilesCaption {
            get {
                return ResourceManager.GetString("DistanceUnitNauticalMilesCaption", resourceCulture);
            }
        }
        
        public static string DistanceUnitTitle {
            get {
                return ResourceManager.GetString("DistanceUnitTitle", resourceCulture);
            }
        }
        
        public static string DoNotPurgeTitle {
            get {
                return ResourceManager.GetString("DoNotPurgeTitle", resourceCulture);
            }
        }
        
        public static string DotNumberTitle {
            get {
                return ResourceManager.GetString("DotNumberTitle", resourceCulture);
            }
        }
        
        public static string DragAdornerMultipleItemsFormat {
            get {
                return ResourceManager.GetString("DragAdornerMultipleItemsFormat", resourceCulture);
            }
        }
        
        public static string DragAdornerSingleItemCaption {
            get {
                return ResourceManager.GetString("DragAdornerSingleItemCaption", resourceCulture);
            }
        }
        
        public static string DriverHosDutyStatus {
            get {
                return ResourceManager.GetString("DriverHosDutyStatus", resourceCulture);
            }
        }
        
        public static string DuplicateDataError {
            get {
                return ResourceManager.GetString("DuplicateDataError", resourceCulture);
            }
        }
        
        public static string DynamicCaption {
            get {
                return ResourceManager.GetString("DynamicCaption", resourceCulture);
            }
        }
        
        public static string EarliestAllowedStartDateTimeTitle {
            get {
                return ResourceManager.GetString("EarliestAllowedStartDateTimeTitle", resourceCulture);
            }
        }
        
        public static string ElevationGroundLevel {
            get {
                return ResourceManager.GetString("ElevationGroundLevel", resourceCulture);
            }
        }
        
        public static string ElevationMinusFiveBelowGround {
            get {
                return ResourceManager.GetString("ElevationMinusFiveBelowGround", resourceCulture);
            }
        }
        
        public static string ElevationMinusFourBelowGround {
            get {
                return ResourceManager.GetString("ElevationMinusFourBelowGround", resourceCulture);
            }
        }
        
        public static string ElevationMinusOneBelowGround {
            get {
                return ResourceManager.GetString("ElevationMinusOneBelowGround", resourceCulture);
            }
        }
        
        public static string ElevationMinusThreeBelowGround {
            get {
                return ResourceManager.GetString("ElevationMinusThreeBelowGround", resourceCulture);
            }
        }
        
        public static string ElevationMinusTwoBelowGround {
            get {
                return ResourceManager.GetString("ElevationMinusTwoBelowGround", resourceCulture);
            }
        }
        
        public static string ElevationPlusFiveAboveGround {
            get {
                return ResourceManager.GetString("ElevationPlusFiveAboveGround", resourceCulture);
            }
        }
        
        public static string ElevationPlusFourAboveGround {
            get {
                return ResourceManager.GetString("ElevationPlusFourAboveGround", resourceCulture);
            }
        }
        
        public static string ElevationPlusOneAboveGround {
            get {
                return ResourceManager.GetString("ElevationPlusOneAboveGround", resourceCulture);
            }
        }
        
        public static string ElevationPlusThreeAboveGround {
            get {
                return ResourceManager.GetString("ElevationPlusThreeAboveGround", resourceCulture);
            }
        }
        
        public static string ElevationPlusTwoAboveGround {
            get {
                return ResourceManager.GetString("ElevationPlusTwoAboveGround", resourceCulture);
            }
        }
        
        public static string ElevationUnknownCaption {
            get {
                return ResourceManager.GetString("ElevationUnknownCaption", resourceCulture);
            }
        }
        
        public static string EmailAddressCaption {
            get {
                return ResourceManager.GetString("EmailAddressCaption", resourceCulture);
            }
        }
        
        public static string EmailAddressTitle {
            get {
                return ResourceManager.GetString("EmailAddressTitle", resourceCulture);
            }
        }
        
        public static string Empty {
            get {
                return ResourceManager.GetString("Empty", resourceCulture);
            }
        }
        
        public static string EnableAutoArriveDepartCaption {
            get {
                return ResourceManager.GetString("EnableAutoArriveDepartCaption", resourceCulture);
            }
        }
        
        public static string EnableCompartmentRoutingTitle {
            get {
                return ResourceManager.GetString("EnableCompartmentRoutingTitle", resourceCulture);
            }
        }
        
        public static string EnableBelbemexNavigationTitle {
            get {
                return ResourceManager.GetString("EnableBelbemexNavigationTitle", resourceCulture);
            }
        }
        
        public static string EnableStopResequencingCaption {
            get {
                return ResourceManager.GetString("EnableStopResequencingCaption", resourceCulture);
            }
        }
        
        public static string EnableVerizonNavGETitle {
            get {
                return ResourceManager.GetString("EnableVerizonNavGETitle", resourceCulture);
            }
        }
        
        public static string EnableVoiceNavigationTitle {
            get {
                return ResourceManager.GetString("EnableVoiceNavigationTitle", resourceCulture);
            }
        }
        
        public static string EndDateTitle {
            get {
                return ResourceManager.GetString("EndDateTitle", resourceCulture);
            }
        }
        
        public static string EndsWithExpressionDescriptor {
            get {
                return ResourceManager.GetString("EndsWithExpressionDescriptor", resourceCulture);
            }
        }
        
        public static string EndTimeCaption {
            get {
                return ResourceManager.GetString("EndTimeCaption", resourceCulture);
            }
        }
        
        public static string EnforceRouteTemplatesTitle {
            get {
                return ResourceManager.GetString("EnforceRouteTemplatesTitle", resourceCulture);
            }
        }
        
        public static string EngineHoursTitle {
            get {
                return ResourceManager.GetString("EngineHoursTitle", resourceCulture);
            }
        }
        
        public static string EngineHoursToTitle {
            get {
                return ResourceManager.GetString("EngineHoursToTitle", resourceCulture);
            }
        }
        
        public static string EnterpriseDefaultPerspectiveCaption {
            get {
                return ResourceManager.GetString("EnterpriseDefaultPerspectiveCaption", resourceCulture);
            }
        }
        
        public static string EntityFunctionalGroupAccountsTitle {
            get {
                return ResourceManager.GetString("EntityFunctionalGroupAccountsTitle", resourceCulture);
            }
        }
        
        public static string EntityFunctionalGroupAdministrationTitle {
            get {
                return ResourceManager.GetString("EntityFunctionalGroupAdministrationTitle", resourceCulture);
            }
        }
        
        public static string EntityFunctionalGroupAllTitle {
            get {
                return ResourceManager.GetString("EntityFunctionalGroupAllTitle", resourceCulture);
            }
        }
        
        public static string EntityFunctionalGroupDispatchingTitle {
            get {
                return ResourceManager.GetString("EntityFunctionalGroupDispatchingTitle", resourceCulture);
            }
        }
        
        public static string EntityFunctionalGroupImportTitle {
            get {
                return ResourceManager.GetString("EntityFunctionalGroupImportTitle", resourceCulture);
            }
        }
        
        public static string EntityFunctionalGroupManifestsTitle {
            get {
                return ResourceManager.GetString("EntityFunctionalGroupManifestsTitle", resourceCulture);
            }
        }
        
        public static string EntityFunctionalGroupOrdersTitle {
            get {
                return ResourceManager.GetString("EntityFunctionalGroupOrdersTitle", resourceCulture);
            }
        }
        
        public static string EntityFunctionalGroupResourcesTitle {
            get {
                return ResourceManager.GetString("EntityFunctionalGroupResourcesTitle", resourceCulture);
            }
        }
        
        public static string EntityFunctionalGroupRoutingTitle {
            get {
                return ResourceManager.GetString("EntityFunctionalGroupRoutingTitle", resourceCulture);
            }
        }
        
        public static string EntityFunctionalGroupServiceRulesTitle {
            get {
                return ResourceManager.GetString("EntityFunctionalGroupServiceRulesTitle", resourceCulture);
            }
        }
        
        public static string EntityImportTemplateLableTitle {
            get {
                return ResourceManager.GetString("EntityImportTemplateLableTitle", resourceCulture);
            }
        }
        
        public static string EntityKeyTitle {
            get {
                return ResourceManager.GetString("EntityKeyTitle", resourceCulture);
            }
        }
        
        public static string EntityTransferTemplateSetTitle {
            get {
                return ResourceManager.GetString("EntityTransferTemplateSetTitle", resourceCulture);
            }
        }
        
        public static string EntityTransferTemplateTitlePlural {
            get {
                return ResourceManager.GetString("EntityTransferTemplateTitlePlural", resourceCulture);
            }
        }
        
        public static string EntityTransferTemplateTitleSingular {
            get {
                return ResourceManager.GetString("EntityTransferTemplateTitleSingular", resourceCulture);
            }
        }
        
        public static string EntryMethodTitle {
            get {
                return ResourceManager.GetString("EntryMethodTitle", resourceCulture);
            }
        }
        
        public static string EntryOdometerTitle {
            get {
                return ResourceManager.GetString("EntryOdometerTitle", resourceCulture);
            }
        }
        
        public static string EntryTimeTitle {
            get {
                return ResourceManager.GetString("EntryTimeTitle", resourceCulture);
            }
        }
        
        public static string EqualToExpressionDescriptor {
            get {
                return ResourceManager.GetString("EqualToExpressionDescriptor", resourceCulture);
            }
        }
        
        public static string EquipmentCapacityQuantityTitle {
            get {
                return ResourceManager.GetString("EquipmentCapacityQuantityTitle", resourceCulture);
            }
        }
        
        public static string EquipmentCapacityTitle {
            get {
                return ResourceManager.GetString("EquipmentCapacityTitle", resourceCulture);
            }
        }
        
        public static string EquipmentClassificationTitle {
            get {
                return ResourceManager.GetString("EquipmentClassificationTitle", resourceCulture);
            }
        }
        
        public static string EquipmentEntityPluralTitle {
            get {
                return ResourceManager.GetString("EquipmentEntityPluralTitle", resourceCulture);
            }
        }
        
        public static string EquipmentEntitySingularTitle {
            get {
                return ResourceManager.GetString("EquipmentEntitySingularTitle", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap EquipmentIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("EquipmentIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap EquipmentImportIconImage {
            get {
                object obj = ResourceManager.GetObject("EquipmentImportIconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string EquipmentInUseError {
            get {
                return ResourceManager.GetString("EquipmentInUseError", resourceCulture);
            }
        }
        
        public static string EquipmentManufacturerEntityTitlePlural {
            get {
                return ResourceManager.GetString("EquipmentManufacturerEntityTitlePlural", resourceCulture);
            }
        }
        
        public static string EquipmentManufacturerEntityTitleSingular {
            get {
                return ResourceManager.GetString("EquipmentManufacturerEntityTitleSingular", resourceCulture);
            }
        }
        
        public static string EquipmentManufacturerFormat {
            get {
                return ResourceManager.GetString("EquipmentManufacturerFormat", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap EquipmentManufacturerIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("EquipmentManufacturerIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string EquipmentManufacturerTitle {
            get {
                return ResourceManager.GetString("EquipmentManufacturerTitle", resourceCulture);
            }
        }
        
        public static string EquipmentProfileTitle {
            get {
                return ResourceManager.GetString("EquipmentProfileTitle", resourceCulture);
            }
        }
        
        public static string EquipmentTitle {
            get {
                return ResourceManager.GetString("EquipmentTitle", resourceCulture);
            }
        }
        
        public static string EquipmentTypeEntityTitlePlural {
            get {
                return ResourceManager.GetString("EquipmentTypeEntityTitlePlural", resourceCulture);
            }
        }
        
        public static string EquipmentTypeEntityTitleSingular {
            get {
                return ResourceManager.GetString("EquipmentTypeEntityTitleSingular", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap EquipmentTypeIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("EquipmentTypeIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string EquipmentTypeIdTitle {
            get {
                return ResourceManager.GetString("EquipmentTypeIdTitle", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap EquipmentTypeImportIconImage {
            get {
                object obj = ResourceManager.GetObject("EquipmentTypeImportIconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string EquipmentTypeRestrictionsTitle {
            get {
                return ResourceManager.GetString("EquipmentTypeRestrictionsTitle", resourceCulture);
            }
        }
        
        public static string EquipmentTypeRestrictionTitle {
            get {
                return ResourceManager.GetString("EquipmentTypeRestrictionTitle", resourceCulture);
            }
        }
        
        public static string EquipmentTypesTitle {
            get {
                return ResourceManager.GetString("EquipmentTypesTitle", resourceCulture);
            }
        }
        
        public static string EquipmentTypeTitle {
            get {
                return ResourceManager.GetString("EquipmentTypeTitle", resourceCulture);
            }
        }
        
        public static string ErodsVinValidationWarningMessage {
            get {
                return ResourceManager.GetString("ErodsVinValidationWarningMessage", resourceCulture);
            }
        }
        
        public static string EstimatedNumberOfStopsTitle {
            get {
                return ResourceManager.GetString("EstimatedNumberOfStopsTitle", resourceCulture);
            }
        }
        
        public static string EstimatedServiceTimeTitle {
            get {
                return ResourceManager.GetString("EstimatedServiceTimeTitle", resourceCulture);
            }
        }
        
        public static string EventSubscriptionTitle {
            get {
                return ResourceManager.GetString("EventSubscriptionTitle", resourceCulture);
            }
        }
        
        public static string ExceptionTimeTitle {
            get {
                return ResourceManager.GetString("ExceptionTimeTitle", resourceCulture);
            }
        }
        
        public static string ExemptFromTollTitle {
            get {
                return ResourceManager.GetString("ExemptFromTollTitle", resourceCulture);
            }
        }
        
        public static string ExitOdometerTitle {
            get {
                return ResourceManager.GetString("ExitOdometerTitle", resourceCulture);
            }
        }
        
        public static string ExitTimeTitle {
            get {
                return ResourceManager.GetString("ExitTimeTitle", resourceCulture);
            }
        }
        
        public static string ExpirationEnabledTitle {
            get {
                return ResourceManager.GetString("ExpirationEnabledTitle", resourceCulture);
            }
        }
        
        public static string ExpirationNotificationDaysTitle {
            get {
                return ResourceManager.GetString("ExpirationNotificationDaysTitle", resourceCulture);
            }
        }
        
        public static string ExpireAfterDaysTitle {
            get {
                return ResourceManager.GetString("ExpireAfterDaysTitle", resourceCulture);
            }
        }
        
        public static string FaxNumberTitle {
            get {
                return ResourceManager.GetString("FaxNumberTitle", resourceCulture);
            }
        }
        
        public static string FeesTitle {
            get {
                return ResourceManager.GetString("FeesTitle", resourceCulture);
            }
        }
        
        public static string FeeTitle {
            get {
                return ResourceManager.GetString("FeeTitle", resourceCulture);
            }
        }
        
        public static string File_Menu_Title {
            get {
                return ResourceManager.GetString("File_Menu_Title", resourceCulture);
            }
        }
        
        public static string FileTypeCaption {
            get {
                return ResourceManager.GetString("FileTypeCaption", resourceCulture);
            }
        }
        
        public static string FilterOperator {
            get {
                return ResourceManager.GetString("FilterOperator", resourceCulture);
            }
        }
        
        public static string FirstDateOperatedByCarrierTitle {
            get {
                return ResourceManager.GetString("FirstDateOperatedByCarrierTitle", resourceCulture);
            }
        }
        
        public static string FirstNameCaption {
            get {
                return ResourceManager.GetString("FirstNameCaption", resourceCulture);
            }
        }
        
        public static string FirstNameTitle {
            get {
                return ResourceManager.GetString("FirstNameTitle", resourceCulture);
            }
        }
        
        public static string FirstStopIsOriginCaption {
            get {
                return ResourceManager.GetString("FirstStopIsOriginCaption", resourceCulture);
            }
        }
        
        public static string FirstStopIsOriginTitle {
            get {
                return ResourceManager.GetString("FirstStopIsOriginTitle", resourceCulture);
            }
        }
        
        public static string FixedCostTitle {
            get {
                return ResourceManager.GetString("FixedCostTitle", resourceCulture);
            }
        }
        
        public static string FixedFeeTitle {
            get {
                return ResourceManager.GetString("FixedFeeTitle", resourceCulture);
            }
        }
        
        public static string FixedHelperCaption {
            get {
                return ResourceManager.GetString("FixedHelperCaption", resourceCulture);
            }
        }
        
        public static string FixedNonHelperCaption {
            get {
                return ResourceManager.GetString("FixedNonHelperCaption", resourceCulture);
            }
        }
        
        public static string FixedReloadTimeTitle {
            get {
                return ResourceManager.GetString("FixedReloadTimeTitle", resourceCulture);
            }
        }
        
        public static string FixedRouteCostCaption {
            get {
                return ResourceManager.GetString("FixedRouteCostCaption", resourceCulture);
            }
        }
        
        public static string FixedRouteCostHelperCaption {
            get {
                return ResourceManager.GetString("FixedRouteCostHelperCaption", resourceCulture);
            }
        }
        
        public static string FixedServiceTimeTitle {
            get {
                return ResourceManager.GetString("FixedServiceTimeTitle", resourceCulture);
            }
        }
        
        public static string FixedSpeedTitle {
            get {
                return ResourceManager.GetString("FixedSpeedTitle", resourceCulture);
            }
        }
        
        public static string ForceBulkServiceTimeTitle {
            get {
                return ResourceManager.GetString("ForceBulkServiceTimeTitle", resourceCulture);
            }
        }
        
        public static string FromDriverTitle {
            get {
                return ResourceManager.GetString("FromDriverTitle", resourceCulture);
            }
        }
        
        public static string FuelUsedCaption {
            get {
                return ResourceManager.GetString("FuelUsedCaption", resourceCulture);
            }
        }
        
        public static string FuelUsedToCaption {
            get {
                return ResourceManager.GetString("FuelUsedToCaption", resourceCulture);
            }
        }
        
        public static string GeocodeAccuracyCityCaption {
            get {
                return ResourceManager.GetString("GeocodeAccuracyCityCaption", resourceCulture);
            }
        }
        
        public static string GeocodeAccuracyNotApplicableCaption {
            get {
                return ResourceManager.GetString("GeocodeAccuracyNotApplicableCaption", resourceCulture);
            }
        }
        
        public static string GeocodeAccuracyPostalCaption {
            get {
                return ResourceManager.GetString("GeocodeAccuracyPostalCaption", resourceCulture);
            }
        }
        
        public static string GeocodeAccuracyPostalDetailCaption {
            get {
                return ResourceManager.GetString("GeocodeAccuracyPostalDetailCaption", resourceCulture);
            }
        }
        
        public static string GeocodeAccuracyRooftopExactCaption {
            get {
                return ResourceManager.GetString("GeocodeAccuracyRooftopExactCaption", resourceCulture);
            }
        }
        
        public static string GeocodeAccuracyRooftopHighCaption {
            get {
                return ResourceManager.GetString("GeocodeAccuracyRooftopHighCaption", resourceCulture);
            }
        }
        
        public static string GeocodeAccuracyRooftopLowCaption {
            get {
                return ResourceManager.GetString("GeocodeAccuracyRooftopLowCaption", resourceCulture);
            }
        }
        
        public static string GeocodeAccuracyRooftopMediumCaption {
            get {
                return ResourceManager.GetString("GeocodeAccuracyRooftopMediumCaption", resourceCulture);
            }
        }
        
        public static string GeocodeAccuracyStreetExactCaption {
            get {
                return ResourceManager.GetString("GeocodeAccuracyStreetExactCaption", resourceCulture);
            }
        }
        
        public static string GeocodeAccuracyStreetHighCaption {
            get {
                return ResourceManager.GetString("GeocodeAccuracyStreetHighCaption", resourceCulture);
            }
        }
        
        public static string GeocodeAccuracyStreetLowCaption {
            get {
                return ResourceManager.GetString("GeocodeAccuracyStreetLowCaption", resourceCulture);
            }
        }
        
        public static string GeocodeAccuracyStreetMediumCaption {
            get {
                return ResourceManager.GetString("GeocodeAccuracyStreetMediumCaption", resourceCulture);
            }
        }
        
        public static string GeocodeAccuracyTitle {
            get {
                return ResourceManager.GetString("GeocodeAccuracyTitle", resourceCulture);
            }
        }
        
        public static string GeocodeAccuracyUnknownCaption {
            get {
                return ResourceManager.GetString("GeocodeAccuracyUnknownCaption", resourceCulture);
            }
        }
        
        public static string GeocodeAttentionCaption {
            get {
                return ResourceManager.GetString("GeocodeAttentionCaption", resourceCulture);
            }
        }
        
        public static string GeocodeAttentionReasonAmbiguousCaption {
            get {
                return ResourceManager.GetString("GeocodeAttentionReasonAmbiguousCaption", resourceCulture);
            }
        }
        
        public static string GeocodeAttentionReasonCountryNotFoundCaption {
            get {
                return ResourceManager.GetString("GeocodeAttentionReasonCountryNotFoundCaption", resourceCulture);
            }
        }
        
        public static string GeocodeAttentionReasonCountryNotSupportedCaption {
            get {
                return ResourceManager.GetString("GeocodeAttentionReasonCountryNotSupportedCaption", resourceCulture);
            }
        }
        
        public static string GeocodeAttentionReasonGeocodeErrorCaption {
            get {
                return ResourceManager.GetString("GeocodeAttentionReasonGeocodeErrorCaption", resourceCulture);
            }
        }
        
        public static string GeocodeAttentionReasonMissingFieldsCaption {
            get {
                return ResourceManager.GetString("GeocodeAttentionReasonMissingFieldsCaption", resourceCulture);
            }
        }
        
        public static string GeocodeAttentionReasonNoMatchesCaption {
            get {
                return ResourceManager.GetString("GeocodeAttentionReasonNoMatchesCaption", resourceCulture);
            }
        }
        
        public static string GeocodeAttentionReasonNoneCaption {
            get {
                return ResourceManager.GetString("GeocodeAttentionReasonNoneCaption", resourceCulture);
            }
        }
        
        public static string GeocodeAttentionReasonThresholdCaption {
            get {
                return ResourceManager.GetString("GeocodeAttentionReasonThresholdCaption", resourceCulture);
            }
        }
        
        public static string GeocodeAttentionReasonTitle {
            get {
                return ResourceManager.GetString("GeocodeAttentionReasonTitle", resourceCulture);
            }
        }
        
        public static byte[] GeocodeCursor {
            get {
                return ((byte[])(ResourceManager.GetObject("GeocodeCursor", resourceCulture)));
            }
        }
        
        public static string GeocodeMethodGeocoderAutoCaption {
            get {
                return ResourceManager.GetString("GeocodeMethodGeocoderAutoCaption", resourceCulture);
            }
        }
        
        public static string GeocodeMethodGeocoderInteractiveCaption {
            get {
                return ResourceManager.GetString("GeocodeMethodGeocoderInteractiveCaption", resourceCulture);
            }
        }
        
        public static string GeocodeMethodGPSCaption {
            get {
                return ResourceManager.GetString("GeocodeMethodGPSCaption", resourceCulture);
            }
        }
        
        public static string GeocodeMethodNoneCaption {
            get {
                return ResourceManager.GetString("GeocodeMethodNoneCaption", resourceCulture);
            }
        }
        
        public static string GeocodeMethodTitle {
            get {
                return ResourceManager.GetString("GeocodeMethodTitle", resourceCulture);
            }
        }
        
        public static string GeocodeMethodUserInteractiveCaption {
            get {
                return ResourceManager.GetString("GeocodeMethodUserInteractiveCaption", resourceCulture);
            }
        }
        
        public static string GeocodeMethodUserSuppliedCaption {
            get {
                return ResourceManager.GetString("GeocodeMethodUserSuppliedCaption", resourceCulture);
            }
        }
        
        public static string GeofenceTypeTitle {
            get {
                return ResourceManager.GetString("GeofenceTypeTitle", resourceCulture);
            }
        }
        
        public static string GoogleGeocoderAccuracyApproximate {
            get {
                return ResourceManager.GetString("GoogleGeocoderAccuracyApproximate", resourceCulture);
            }
        }
        
        public static string GoogleGeocoderAccuracyGeometricCenterCaption {
            get {
                return ResourceManager.GetString("GoogleGeocoderAccuracyGeometricCenterCaption", resourceCulture);
            }
        }
        
        public static string GoogleGeocoderAccuracyRangeInterpolationCaption {
            get {
                return ResourceManager.GetString("GoogleGeocoderAccuracyRangeInterpolationCaption", resourceCulture);
            }
        }
        
        public static string GoogleGeocoderAccuracyRoofTopCaption {
            get {
                return ResourceManager.GetString("GoogleGeocoderAccuracyRoofTopCaption", resourceCulture);
            }
        }
        
        public static string GreaterThanExpressionDescriptor {
            get {
                return ResourceManager.GetString("GreaterThanExpressionDescriptor", resourceCulture);
            }
        }
        
        public static string GreaterThanOrEqualToExpressionDescriptor {
            get {
                return ResourceManager.GetString("GreaterThanOrEqualToExpressionDescriptor", resourceCulture);
            }
        }
        
        public static string HasPassTemplateTitle {
            get {
                return ResourceManager.GetString("HasPassTemplateTitle", resourceCulture);
            }
        }
        
        public static string HasSignatureTitle {
            get {
                return ResourceManager.GetString("HasSignatureTitle", resourceCulture);
            }
        }
        
        public static string HasStopAlertsCaption {
            get {
                return ResourceManager.GetString("HasStopAlertsCaption", resourceCulture);
            }
        }
        
        public static string HazmatClassificationsTitle {
            get {
                return ResourceManager.GetString("HazmatClassificationsTitle", resourceCulture);
            }
        }
        
        public static string HazmatTypeFlagsTitle {
            get {
                return ResourceManager.GetString("HazmatTypeFlagsTitle", resourceCulture);
            }
        }
        
        public static string HeightTitle {
            get {
                return ResourceManager.GetString("HeightTitle", resourceCulture);
            }
        }
        
        public static string HeightWeightRestrictedTitle {
            get {
                return ResourceManager.GetString("HeightWeightRestrictedTitle", resourceCulture);
            }
        }
        
        public static string Help_Menu_Title {
            get {
                return ResourceManager.GetString("Help_Menu_Title", resourceCulture);
            }
        }
        
        public static string HelperTitle {
            get {
                return ResourceManager.GetString("HelperTitle", resourceCulture);
            }
        }
        
        public static string HighwayRamp {
            get {
                return ResourceManager.GetString("HighwayRamp", resourceCulture);
            }
        }
        
        public static string HistoryLengthTitle {
            get {
                return ResourceManager.GetString("HistoryLengthTitle", resourceCulture);
            }
        }
        
        public static string HosBerthTimeTodayTitle {
            get {
                return ResourceManager.GetString("HosBerthTimeTodayTitle", resourceCulture);
            }
        }
        
        public static string HosDriveTimeTodayTitle {
            get {
                return ResourceManager.GetString("HosDriveTimeTodayTitle", resourceCulture);
            }
        }
        
        public static string HosEnabledRulesCaption {
            get {
                return ResourceManager.GetString("HosEnabledRulesCaption", resourceCulture);
            }
        }
        
        public static string HosEnableYardMoveIsGeoFenceCaption {
            get {
                return ResourceManager.GetString("HosEnableYardMoveIsGeoFenceCaption", resourceCulture);
            }
        }
        
        public static string HosMaxConveyanceDistanceCaption {
            get {
                return ResourceManager.GetString("HosMaxConveyanceDistanceCaption", resourceCulture);
            }
        }
        
        public static string HosOffDutyTimeTodayTitle {
            get {
                return ResourceManager.GetString("HosOffDutyTimeTodayTitle", resourceCulture);
            }
        }
        
        public static string HosOnDutyTimeTodayTitle {
            get {
                return ResourceManager.GetString("HosOnDutyTimeTodayTitle", resourceCulture);
            }
        }
        
        public static string HosRemainingDriveTimeTodayTitle {
            get {
                return ResourceManager.GetString("HosRemainingDriveTimeTodayTitle", resourceCulture);
            }
        }
        
        public static string HosRemainingDutyTimeTodayTitle {
            get {
                return ResourceManager.GetString("HosRemainingDutyTimeTodayTitle", resourceCulture);
            }
        }
        
        public static string HosRulesMustBeSelectedMsg {
            get {
                return ResourceManager.GetString("HosRulesMustBeSelectedMsg", resourceCulture);
            }
        }
        
        public static string HourlyCostTitle {
            get {
                return ResourceManager.GetString("HourlyCostTitle", resourceCulture);
            }
        }
        
        public static string HourMinuteSecondStringFormat {
            get {
                return ResourceManager.GetString("HourMinuteSecondStringFormat", resourceCulture);
            }
        }
        
        public static string HourMinuteStringFormat {
            get {
                return ResourceManager.GetString("HourMinuteStringFormat", resourceCulture);
            }
        }
        
        public static string IdentifierTitle {
            get {
                return ResourceManager.GetString("IdentifierTitle", resourceCulture);
            }
        }
        
        public static string IdlingFuelUsagePerHourTitle {
            get {
                return ResourceManager.GetString("IdlingFuelUsagePerHourTitle", resourceCulture);
            }
        }
        
        public static string IgnoreFirstLinesCaption {
            get {
                return ResourceManager.GetString("IgnoreFirstLinesCaption", resourceCulture);
            }
        }
        
        public static string IgnoreLastLinesCaption {
            get {
                return ResourceManager.GetString("IgnoreLastLinesCaption", resourceCulture);
            }
        }
        
        public static string IgnoreOneWaysTitle {
            get {
                return ResourceManager.GetString("IgnoreOneWaysTitle", resourceCulture);
            }
        }
        
        public static string IgnoreSkuServiceTimeForBulkServiceTitle {
            get {
                return ResourceManager.GetString("IgnoreSkuServiceTimeForBulkServiceTitle", resourceCulture);
            }
        }
        
        public static string ImageThumbnailTitle {
            get {
                return ResourceManager.GetString("ImageThumbnailTitle", resourceCulture);
            }
        }
        
        public static string Import_Menu_Title {
            get {
                return ResourceManager.GetString("Import_Menu_Title", resourceCulture);
            }
        }
        
        public static string ImportCaption {
            get {
                return ResourceManager.GetString("ImportCaption", resourceCulture);
            }
        }
    }
}
