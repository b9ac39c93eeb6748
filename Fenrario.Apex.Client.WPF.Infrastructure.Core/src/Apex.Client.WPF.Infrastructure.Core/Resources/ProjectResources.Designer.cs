namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources {

	public partial class ProjectResources {
		public static string CdlNumberHasTrailingWhitespaceError {
			get {
				return ResourceManager.GetString("CdlNumberHasTrailingWhitespaceError", resourceCulture);
			}
		}
		public static string CellBoundariesCaption {
			get {
				return ResourceManager.GetString("CellBoundariesCaption", resourceCulture);
			}
		}
		public static string CellEntityTitlePlural {
			get {
				return ResourceManager.GetString("CellEntityTitlePlural", resourceCulture);
			}
		}
		public static string CellEntityTitleSingular {
			get {
				return ResourceManager.GetString("CellEntityTitleSingular", resourceCulture);
			}
		}
		public static string CellEquipmentTypeRestrictionsCaption {
			get {
				return ResourceManager.GetString("CellEquipmentTypeRestrictionsCaption", resourceCulture);
			}
		}
		public static global::System.Drawing.Bitmap CellIconImageSmall {
			get {
				object obj = ResourceManager.GetObject("CellIconImageSmall", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		public static string CellMapDescriptionFormat {
			get {
				return ResourceManager.GetString("CellMapDescriptionFormat", resourceCulture);
			}
		}
		public static string CellSetEntityTitlePlural {
			get {
				return ResourceManager.GetString("CellSetEntityTitlePlural", resourceCulture);
			}
		}
		public static string CellSetEntityTitleSingular {
			get {
				return ResourceManager.GetString("CellSetEntityTitleSingular", resourceCulture);
			}
		}
		public static global::System.Drawing.Bitmap CellSetIconImageSmall {
			get {
				object obj = ResourceManager.GetObject("CellSetIconImageSmall", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		public static string CentroidTitle {
			get {
				return ResourceManager.GetString("CentroidTitle", resourceCulture);
			}
		}
		public static string CityTitle {
			get {
				return ResourceManager.GetString("CityTitle", resourceCulture);
			}
		}
		public static global::System.Drawing.Bitmap ClientUserIconImage16x16 {
			get {
				object obj = ResourceManager.GetObject("ClientUserIconImage16x16", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		public static string ClientUserPreferenceEntityTitlePlural {
			get {
				return ResourceManager.GetString("ClientUserPreferenceEntityTitlePlural", resourceCulture);
			}
		}
		public static string ClientUserPreferenceEntityTitleSingular {
			get {
				return ResourceManager.GetString("ClientUserPreferenceEntityTitleSingular", resourceCulture);
			}
		}
		public static global::System.Drawing.Bitmap Clock {
			get {
				object obj = ResourceManager.GetObject("Clock", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		public static string CloseTimeTitle {
			get {
				return ResourceManager.GetString("CloseTimeTitle", resourceCulture);
			}
		}
		public static string ColorTitle {
			get {
				return ResourceManager.GetString("ColorTitle", resourceCulture);
			}
		}
		public static string CombineOrdersTitle {
			get {
				return ResourceManager.GetString("CombineOrdersTitle", resourceCulture);
			}
		}
		public static string CombineOrdersWithDifferentBeginDate {
			get {
				return ResourceManager.GetString("CombineOrdersWithDifferentBeginDate", resourceCulture);
			}
		}
		public static string CombineOrdersWithDifferentEndDate {
			get {
				return ResourceManager.GetString("CombineOrdersWithDifferentEndDate", resourceCulture);
			}
		}
		public static string CombineOrdersWithDifferentLineItemTypesTitle {
			get {
				return ResourceManager.GetString("CombineOrdersWithDifferentLineItemTypesTitle", resourceCulture);
			}
		}
		public static string CombineOrdersWithDifferentOrderClassTitle {
			get {
				return ResourceManager.GetString("CombineOrdersWithDifferentOrderClassTitle", resourceCulture);
			}
		}
		public static string CombineOrdersWithDifferentSelectorTitle {
			get {
				return ResourceManager.GetString("CombineOrdersWithDifferentSelectorTitle", resourceCulture);
			}
		}
		public static string CombineOrdersWithDifferentTimeWindowsTitle {
			get {
				return ResourceManager.GetString("CombineOrdersWithDifferentTimeWindowsTitle", resourceCulture);
			}
		}
		public static string CombineOrdersWithDifferentUrgency {
			get {
				return ResourceManager.GetString("CombineOrdersWithDifferentUrgency", resourceCulture);
			}
		}
		public static string CommercialRoadsRestrictedTitle {
			get {
				return ResourceManager.GetString("CommercialRoadsRestrictedTitle", resourceCulture);
			}
		}
		public static string CompartmentCapacityQuantityTitle {
			get {
				return ResourceManager.GetString("CompartmentCapacityQuantityTitle", resourceCulture);
			}
		}
		public static string CompartmentContentsGraphTitle {
			get {
				return ResourceManager.GetString("CompartmentContentsGraphTitle", resourceCulture);
			}
		}
		public static string CompartmentContentsSegmentNumberTitle {
			get {
				return ResourceManager.GetString("CompartmentContentsSegmentNumberTitle", resourceCulture);
			}
		}
		public static string CompartmentIDTitle {
			get {
				return ResourceManager.GetString("CompartmentIDTitle", resourceCulture);
			}
		}
		public static string CompartmentQuantityPercentageTitle {
			get {
				return ResourceManager.GetString("CompartmentQuantityPercentageTitle", resourceCulture);
			}
		}
		public static string CompartmentQuantityTitle {
			get {
				return ResourceManager.GetString("CompartmentQuantityTitle", resourceCulture);
			}
		}
		public static string CompartmentTypeMixableTitle {
			get {
				return ResourceManager.GetString("CompartmentTypeMixableTitle", resourceCulture);
			}
		}
		public static string CompartmentTypeProductTypeRestrictionsTitle {
			get {
				return ResourceManager.GetString("CompartmentTypeProductTypeRestrictionsTitle", resourceCulture);
			}
		}
		public static string CompartmentTypeTitle {
			get {
				return ResourceManager.GetString("CompartmentTypeTitle", resourceCulture);
			}
		}
		public static string CompleteDateTitle {
			get {
				return ResourceManager.GetString("CompleteDateTitle", resourceCulture);
			}
		}
		public static string CompleteTimeDateTitle {
			get {
				return ResourceManager.GetString("CompleteTimeDateTitle", resourceCulture);
			}
		}
		public static string CompleteTimeLocalDateTitle {
			get {
				return ResourceManager.GetString("CompleteTimeLocalDateTitle", resourceCulture);
			}
		}
		public static string CompleteTimeLocalTitle {
			get {
				return ResourceManager.GetString("CompleteTimeLocalTitle", resourceCulture);
			}
		}
		public static string CompleteTimeTitle {
			get {
				return ResourceManager.GetString("CompleteTimeTitle", resourceCulture);
			}
		}
		public static string ConfidentialCostsHidden {
			get {
				return ResourceManager.GetString("ConfidentialCostsHidden", resourceCulture);
			}
		}
		public static string ConsiderSizeTitle {
			get {
				return ResourceManager.GetString("ConsiderSizeTitle", resourceCulture);
			}
		}
		public static string ConsigneeHistoryTitle {
			get {
				return ResourceManager.GetString("ConsigneeHistoryTitle", resourceCulture);
			}
		}
		public static string ConsigneeTitle {
			get {
				return ResourceManager.GetString("ConsigneeTitle", resourceCulture);
			}
		}
		public static string ConstantOperationTitle {
			get {
				return ResourceManager.GetString("ConstantOperationTitle", resourceCulture);
			}
		}
		public static string ConstantTextTitle {
			get {
				return ResourceManager.GetString("ConstantTextTitle", resourceCulture);
			}
		}
		public static string ConstraintViolationError {
			get {
				return ResourceManager.GetString("ConstraintViolationError", resourceCulture);
			}
		}
		public static string ContactFirstNameTitle {
			get {
				return ResourceManager.GetString("ContactFirstNameTitle", resourceCulture);
			}
		}
		public static string ContactFormat {
			get {
				return ResourceManager.GetString("ContactFormat", resourceCulture);
			}
		}
		public static string ContactLastNameTitle {
			get {
				return ResourceManager.GetString("ContactLastNameTitle", resourceCulture);
			}
		}
		public static string ContactMiddleNameTitle {
			get {
				return ResourceManager.GetString("ContactMiddleNameTitle", resourceCulture);
			}
		}
		public static string ContactNumberCaption {
			get {
				return ResourceManager.GetString("ContactNumberCaption", resourceCulture);
			}
		}
		public static string ContactNumberFormat {
			get {
				return ResourceManager.GetString("ContactNumberFormat", resourceCulture);
			}
		}
		public static string ContactTitle {
			get {
				return ResourceManager.GetString("ContactTitle", resourceCulture);
			}
		}
		public static string ContainedSKUsTitle {
			get {
				return ResourceManager.GetString("ContainedSKUsTitle", resourceCulture);
			}
		}
		public static string ContainsExpressionDescriptor {
			get {
				return ResourceManager.GetString("ContainsExpressionDescriptor", resourceCulture);
			}
		}
		public static string ContextMenuSubMenuTitleFormat {
			get {
				return ResourceManager.GetString("ContextMenuSubMenuTitleFormat", resourceCulture);
			}
		}
		public static string CoordinateFormatDecimalDegreeCaption {
			get {
				return ResourceManager.GetString("CoordinateFormatDecimalDegreeCaption", resourceCulture);
			}
		}
		public static string CoordinateFormatDecimalDegreeMultiplyMillionCaption {
			get {
				return ResourceManager.GetString("CoordinateFormatDecimalDegreeMultiplyMillionCaption", resourceCulture);
			}
		}
		public static string CoordinateFormatDecimalDegreeMultiplyTenThousandsCaption {
			get {
				return ResourceManager.GetString("CoordinateFormatDecimalDegreeMultiplyTenThousandsCaption", resourceCulture);
			}
		}
		public static string CoordinateFormatDegMinSecCaption {
			get {
				return ResourceManager.GetString("CoordinateFormatDegMinSecCaption", resourceCulture);
			}
		}
		public static string CoordinateFormatDegMinSecHsecCaption {
			get {
				return ResourceManager.GetString("CoordinateFormatDegMinSecHsecCaption", resourceCulture);
			}
		}
		public static string CoordinateFormatDegMinTenThousandsOfMinCaption {
			get {
				return ResourceManager.GetString("CoordinateFormatDegMinTenThousandsOfMinCaption", resourceCulture);
			}
		}
		public static string CoordinateStringFormat {
			get {
				return ResourceManager.GetString("CoordinateStringFormat", resourceCulture);
			}
		}
		public static string CoordinateTitle {
			get {
				return ResourceManager.GetString("CoordinateTitle", resourceCulture);
			}
		}
		public static string CostOfFuelTitle {
			get {
				return ResourceManager.GetString("CostOfFuelTitle", resourceCulture);
			}
		}
		public static string CostsTitle {
			get {
				return ResourceManager.GetString("CostsTitle", resourceCulture);
			}
		}
		public static string CouldNotCombineOrdersError {
			get {
				return ResourceManager.GetString("CouldNotCombineOrdersError", resourceCulture);
			}
		}
		public static string CountryTitle {
			get {
				return ResourceManager.GetString("CountryTitle", resourceCulture);
			}
		}
		public static string CountyTitle {
			get {
				return ResourceManager.GetString("CountyTitle", resourceCulture);
			}
		}
		public static string CreatedByTitle {
			get {
				return ResourceManager.GetString("CreatedByTitle", resourceCulture);
			}
		}
		public static string CreatedInRegionTitle {
			get {
				return ResourceManager.GetString("CreatedInRegionTitle", resourceCulture);
			}
		}
		public static string CreatedTimeTitle {
			get {
				return ResourceManager.GetString("CreatedTimeTitle", resourceCulture);
			}
		}
		public static string CreateEvenIfEmptyTitle {
			get {
				return ResourceManager.GetString("CreateEvenIfEmptyTitle", resourceCulture);
			}
		}
		public static string CreateTerritoriesPassTitle {
			get {
				return ResourceManager.GetString("CreateTerritoriesPassTitle", resourceCulture);
			}
		}
		public static string CreateUnplannedOriginWhenRouteIsLoadedCaption {
			get {
				return ResourceManager.GetString("CreateUnplannedOriginWhenRouteIsLoadedCaption", resourceCulture);
			}
		}
		public static string CreationMethodTitle {
			get {
				return ResourceManager.GetString("CreationMethodTitle", resourceCulture);
			}
		}
		public static string CrossStreetTitle {
			get {
				return ResourceManager.GetString("CrossStreetTitle", resourceCulture);
			}
		}
		public static string CurrentCapacityFormat {
			get {
				return ResourceManager.GetString("CurrentCapacityFormat", resourceCulture);
			}
		}
		public static global::System.Drawing.Bitmap CustomEntityMetaDataIconImageSmall {
			get {
				object obj = ResourceManager.GetObject("CustomEntityMetaDataIconImageSmall", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		public static string CustomEntityMetaDataTitlePlural {
			get {
				return ResourceManager.GetString("CustomEntityMetaDataTitlePlural", resourceCulture);
			}
		}
		public static string CustomEntityMetaDataTitleSingular {
			get {
				return ResourceManager.GetString("CustomEntityMetaDataTitleSingular", resourceCulture);
			}
		}
		public static string CustomEntityPropertyMetaDataDisplayNameTitle {
			get {
				return ResourceManager.GetString("CustomEntityPropertyMetaDataDisplayNameTitle", resourceCulture);
			}
		}
		public static global::System.Drawing.Bitmap CustomEntityPropertyMetaDataIconImageSmall {
			get {
				object obj = ResourceManager.GetObject("CustomEntityPropertyMetaDataIconImageSmall", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		public static string CustomEntityPropertyMetaDataIsCalculatedTitle {
			get {
				return ResourceManager.GetString("CustomEntityPropertyMetaDataIsCalculatedTitle", resourceCulture);
			}
		}
		public static string CustomEntityPropertyMetaDataLengthTitle {
			get {
				return ResourceManager.GetString("CustomEntityPropertyMetaDataLengthTitle", resourceCulture);
			}
		}
		public static string CustomEntityPropertyMetaDataNameTitle {
			get {
				return ResourceManager.GetString("CustomEntityPropertyMetaDataNameTitle", resourceCulture);
			}
		}
		public static string CustomEntityPropertyMetaDataTitlePlural {
			get {
				return ResourceManager.GetString("CustomEntityPropertyMetaDataTitlePlural", resourceCulture);
			}
		}
		public static string CustomEntityPropertyMetaDataTitleSingular {
			get {
				return ResourceManager.GetString("CustomEntityPropertyMetaDataTitleSingular", resourceCulture);
			}
		}
		public static string CustomEntityPropertyTypeDateCaption {
			get {
				return ResourceManager.GetString("CustomEntityPropertyTypeDateCaption", resourceCulture);
			}
		}
		public static string CustomEntityPropertyTypeDateTimeCaption {
			get {
				return ResourceManager.GetString("CustomEntityPropertyTypeDateTimeCaption", resourceCulture);
			}
		}
		public static string CustomEntityPropertyTypeDecimalCaption {
			get {
				return ResourceManager.GetString("CustomEntityPropertyTypeDecimalCaption", resourceCulture);
			}
		}
		public static string CustomEntityPropertyTypeDurationCaption {
			get {
				return ResourceManager.GetString("CustomEntityPropertyTypeDurationCaption", resourceCulture);
			}
		}
		public static string CustomEntityPropertyTypeIntegerCaption {
			get {
				return ResourceManager.GetString("CustomEntityPropertyTypeIntegerCaption", resourceCulture);
			}
		}
		public static string CustomEntityPropertyTypeTextCaption {
			get {
				return ResourceManager.GetString("CustomEntityPropertyTypeTextCaption", resourceCulture);
			}
		}
		public static string CycleQuantitiesGraphTitle {
			get {
				return ResourceManager.GetString("CycleQuantitiesGraphTitle", resourceCulture);
			}
		}
		public static string CycleQuantityPickupTitle {
			get {
				return ResourceManager.GetString("CycleQuantityPickupTitle", resourceCulture);
			}
		}
		public static string CycleWeeksTitle {
			get {
				return ResourceManager.GetString("CycleWeeksTitle", resourceCulture);
			}
		}
		public static string CycleWeekTitle {
			get {
				return ResourceManager.GetString("CycleWeekTitle", resourceCulture);
			}
		}
		public static string DailyFrequencyCaption {
			get {
				return ResourceManager.GetString("DailyFrequencyCaption", resourceCulture);
			}
		}
		public static string DailyFrequencyTitle {
			get {
				return ResourceManager.GetString("DailyFrequencyTitle", resourceCulture);
			}
		}
		public static string DailyRoutingSessionDateTitle {
			get {
				return ResourceManager.GetString("DailyRoutingSessionDateTitle", resourceCulture);
			}
		}
		public static string DamagedDeliveryQuantitiesTitle {
			get {
				return ResourceManager.GetString("DamagedDeliveryQuantitiesTitle", resourceCulture);
			}
		}
		public static string DamagedPickupQuantitiesTitle {
			get {
				return ResourceManager.GetString("DamagedPickupQuantitiesTitle", resourceCulture);
			}
		}
		public static string DamagedQuantitiesTitle {
			get {
				return ResourceManager.GetString("DamagedQuantitiesTitle", resourceCulture);
			}
		}
		public static string DamagedQuantityTitleFormat {
			get {
				return ResourceManager.GetString("DamagedQuantityTitleFormat", resourceCulture);
			}
		}
		public static string DamagedReasonCodeTitle {
			get {
				return ResourceManager.GetString("DamagedReasonCodeTitle", resourceCulture);
			}
		}
		public static string DangerousGoodsClassificationsTitle {
			get {
				return ResourceManager.GetString("DangerousGoodsClassificationsTitle", resourceCulture);
			}
		}
		public static string DataTransferLayoutTypeCaption {
			get {
				return ResourceManager.GetString("DataTransferLayoutTypeCaption", resourceCulture);
			}
		}
		public static string DataTypeTitle {
			get {
				return ResourceManager.GetString("DataTypeTitle", resourceCulture);
			}
		}
		public static string DateAndTimeCaption {
			get {
				return ResourceManager.GetString("DateAndTimeCaption", resourceCulture);
			}
		}
		public static string DateAndTimeMaskCaption {
			get {
				return ResourceManager.GetString("DateAndTimeMaskCaption", resourceCulture);
			}
		}
		public static string DateCaption {
			get {
				return ResourceManager.GetString("DateCaption", resourceCulture);
			}
		}
		public static string DateMaskCaption {
			get {
				return ResourceManager.GetString("DateMaskCaption", resourceCulture);
			}
		}
		public static string DateSentTitle {
			get {
				return ResourceManager.GetString("DateSentTitle", resourceCulture);
			}
		}
		public static string DateTimeStringFormat {
			get {
				return ResourceManager.GetString("DateTimeStringFormat", resourceCulture);
			}
		}
		public static string DateTimeWithDayFormat {
			get {
				return ResourceManager.GetString("DateTimeWithDayFormat", resourceCulture);
			}
		}
		public static string DateTimeZoneWithDayFormat {
			get {
				return ResourceManager.GetString("DateTimeZoneWithDayFormat", resourceCulture);
			}
		}
		public static string DayOfWeekTitle {
			get {
				return ResourceManager.GetString("DayOfWeekTitle", resourceCulture);
			}
		}
		public static string DaysOfTheWeekCaption {
			get {
				return ResourceManager.GetString("DaysOfTheWeekCaption", resourceCulture);
			}
		}
		public static string DaysOfWeek {
			get {
				return ResourceManager.GetString("DaysOfWeek", resourceCulture);
			}
		}
		public static string DaysOfWeekRequiredCaption {
			get {
				return ResourceManager.GetString("DaysOfWeekRequiredCaption", resourceCulture);
			}
		}
		public static string DaysToArchiveRoutesValidatorCaption {
			get {
				return ResourceManager.GetString("DaysToArchiveRoutesValidatorCaption", resourceCulture);
			}
		}
		public static string DefaultCultureTitle {
			get {
				return ResourceManager.GetString("DefaultCultureTitle", resourceCulture);
			}
		}
		public static string DefaultEmptyPerspectiveIdentifier {
			get {
				return ResourceManager.GetString("DefaultEmptyPerspectiveIdentifier", resourceCulture);
			}
		}
		public static string DefaultFileNameCaption {
			get {
				return ResourceManager.GetString("DefaultFileNameCaption", resourceCulture);
			}
		}
		public static string DefaultFileNameTitle {
			get {
				return ResourceManager.GetString("DefaultFileNameTitle", resourceCulture);
			}
		}
		public static string DefaultFilePathCaption {
			get {
				return ResourceManager.GetString("DefaultFilePathCaption", resourceCulture);
			}
		}
		public static string DefaultFilePathTitle {
			get {
				return ResourceManager.GetString("DefaultFilePathTitle", resourceCulture);
			}
		}
		public static string DefaultLineItemTypeCaption {
			get {
				return ResourceManager.GetString("DefaultLineItemTypeCaption", resourceCulture);
			}
		}
		public static string DefaultReportingLocationTitle {
			get {
				return ResourceManager.GetString("DefaultReportingLocationTitle", resourceCulture);
			}
		}
		public static string DefaultSize1Alias {
			get {
				return ResourceManager.GetString("DefaultSize1Alias", resourceCulture);
			}
		}
		public static string DefaultSize2Alias {
			get {
				return ResourceManager.GetString("DefaultSize2Alias", resourceCulture);
			}
		}
		public static string DefaultSize3Alias {
			get {
				return ResourceManager.GetString("DefaultSize3Alias", resourceCulture);
			}
		}
		public static string DefaultsTitleFormatString {
			get {
				return ResourceManager.GetString("DefaultsTitleFormatString", resourceCulture);
			}
		}
		public static string DeleteActionErrorTitle {
			get {
				return ResourceManager.GetString("DeleteActionErrorTitle", resourceCulture);
			}
		}
		public static string DelimiterCaption {
			get {
				return ResourceManager.GetString("DelimiterCaption", resourceCulture);
			}
		}
		public static string DeliveryAdditionalServiceTimeTitle {
			get {
				return ResourceManager.GetString("DeliveryAdditionalServiceTimeTitle", resourceCulture);
			}
		}
		public static string DeliveryCaption {
			get {
				return ResourceManager.GetString("DeliveryCaption", resourceCulture);
			}
		}
		public static string DeliveryDaysCaption {
			get {
				return ResourceManager.GetString("DeliveryDaysCaption", resourceCulture);
			}
		}
		public static string DeliveryLocationTitle {
			get {
				return ResourceManager.GetString("DeliveryLocationTitle", resourceCulture);
			}
		}
		public static string DeliveryQuantitiesDifferenceTitle {
			get {
				return ResourceManager.GetString("DeliveryQuantitiesDifferenceTitle", resourceCulture);
			}
		}
		public static string DeliveryQuantitiesIncreaseTitle {
			get {
				return ResourceManager.GetString("DeliveryQuantitiesIncreaseTitle", resourceCulture);
			}
		}
		public static string DeliveryQuantitiesPercentageDifferenceTitle {
			get {
				return ResourceManager.GetString("DeliveryQuantitiesPercentageDifferenceTitle", resourceCulture);
			}
		}
		public static string DeliveryQuantitiesTitle {
			get {
				return ResourceManager.GetString("DeliveryQuantitiesTitle", resourceCulture);
			}
		}
		public static string DeliveryServiceWindowOverridesTitle {
			get {
				return ResourceManager.GetString("DeliveryServiceWindowOverridesTitle", resourceCulture);
			}
		}
		public static string DeliveryWeeksCaption {
			get {
				return ResourceManager.GetString("DeliveryWeeksCaption", resourceCulture);
			}
		}
		public static string DepartedCaption {
			get {
				return ResourceManager.GetString("DepartedCaption", resourceCulture);
			}
		}
		public static string DepartureDateTitle {
			get {
				return ResourceManager.GetString("DepartureDateTitle", resourceCulture);
			}
		}
		public static string DepartureDepotDescriptorFormat {
			get {
				return ResourceManager.GetString("DepartureDepotDescriptorFormat", resourceCulture);
			}
		}
		public static string DepartureDepotEntityTitlePlural {
			get {
				return ResourceManager.GetString("DepartureDepotEntityTitlePlural", resourceCulture);
			}
		}
		public static string DepartureDepotEntityTitleSingular {
			get {
				return ResourceManager.GetString("DepartureDepotEntityTitleSingular", resourceCulture);
			}
		}
		public static global::System.Drawing.Bitmap DepartureDepotIconImage {
			get {
				object obj = ResourceManager.GetObject("DepartureDepotIconImage", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		public static string DepartureDepotTemplateEntityTitlePlural {
			get {
				return ResourceManager.GetString("DepartureDepotTemplateEntityTitlePlural", resourceCulture);
			}
		}
		public static string DepartureDepotTemplateEntityTitleSingular {
			get {
				return ResourceManager.GetString("DepartureDepotTemplateEntityTitleSingular", resourceCulture);
			}
		}
		public static string DepartureDepotTooltip {
			get {
				return ResourceManager.GetString("DepartureDepotTooltip", resourceCulture);
			}
		}
		public static string DepartureDifferenceTitle {
			get {
				return ResourceManager.GetString("DepartureDifferenceTitle", resourceCulture);
			}
		}
		public static string DeparturePercentageDifferenceTitle {
			get {
				return ResourceManager.GetString("DeparturePercentageDifferenceTitle", resourceCulture);
			}
		}
		public static string DepartureTimeDateTitle {
			get {
				return ResourceManager.GetString("DepartureTimeDateTitle", resourceCulture);
			}
		}
		public static string DepartureTimeLocalDateTitle {
			get {
				return ResourceManager.GetString("DepartureTimeLocalDateTitle", resourceCulture);
			}
		}
		public static string DepartureTimeLocalTitle {
			get {
				return ResourceManager.GetString("DepartureTimeLocalTitle", resourceCulture);
			}
		}
		public static string DepartureTimeTitle {
			get {
				return ResourceManager.GetString("DepartureTimeTitle", resourceCulture);
			}
		}
		public static string DepotEntityTitlePlural {
			get {
				return ResourceManager.GetString("DepotEntityTitlePlural", resourceCulture);
			}
		}
		public static string DepotEntityTitleSingular {
			get {
				return ResourceManager.GetString("DepotEntityTitleSingular", resourceCulture);
			}
		}
		public static string DepotEquipmentTypeQuantitiesTitle {
			get {
				return ResourceManager.GetString("DepotEquipmentTypeQuantitiesTitle", resourceCulture);
			}
		}
		public static string DepotEquipmentTypeQuantityPluralTitle {
			get {
				return ResourceManager.GetString("DepotEquipmentTypeQuantityPluralTitle", resourceCulture);
			}
		}
		public static string DepotEquipmentTypeQuantitySingularTitle {
			get {
				return ResourceManager.GetString("DepotEquipmentTypeQuantitySingularTitle", resourceCulture);
			}
		}
		public static global::System.Drawing.Bitmap DepotIconImageSmall {
			get {
				object obj = ResourceManager.GetObject("DepotIconImageSmall", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		public static global::System.Drawing.Bitmap DepotImportIconImage {
			get {
				object obj = ResourceManager.GetObject("DepotImportIconImage", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		public static string DepotMapDescriptionFormat {
			get {
				return ResourceManager.GetString("DepotMapDescriptionFormat", resourceCulture);
			}
		}
		public static string DepotSKUsTitle {
			get {
				return ResourceManager.GetString("DepotSKUsTitle", resourceCulture);
			}
		}
		public static string DepotTitle {
			get {
				return ResourceManager.GetString("DepotTitle", resourceCulture);
			}
		}
		public static string DescendingCaption {
			get {
				return ResourceManager.GetString("DescendingCaption", resourceCulture);
			}
		}
		public static string DescriptionTitle {
			get {
				return ResourceManager.GetString("DescriptionTitle", resourceCulture);
			}
		}
		public static string DestinationDispatchViolationError {
			get {
				return ResourceManager.GetString("DestinationDispatchViolationError", resourceCulture);
			}
		}
		public static string DestinationTitle {
			get {
				return ResourceManager.GetString("DestinationTitle", resourceCulture);
			}
		}
		public static string DetachedCaption {
			get {
				return ResourceManager.GetString("DetachedCaption", resourceCulture);
			}
		}
		public static string DeviceActiveTitle {
			get {
				return ResourceManager.GetString("DeviceActiveTitle", resourceCulture);
			}
		}
		public static string DeviceAlreadyLoadedError {
			get {
				return ResourceManager.GetString("DeviceAlreadyLoadedError", resourceCulture);
			}
		}
		public static string Disallowed {
			get {
				return ResourceManager.GetString("Disallowed", resourceCulture);
			}
		}
		public static string DispatchedCaption {
			get {
				return ResourceManager.GetString("DispatchedCaption", resourceCulture);
			}
		}
		public static string DispatchedRoutedOrderValidationCaption {
			get {
				return ResourceManager.GetString("DispatchedRoutedOrderValidationCaption", resourceCulture);
			}
		}
		public static string DispatcherFirstNameTitle {
			get {
				return ResourceManager.GetString("DispatcherFirstNameTitle", resourceCulture);
			}
		}
		public static string DispatcherLastNameTitle {
			get {
				return ResourceManager.GetString("DispatcherLastNameTitle", resourceCulture);
			}
		}
		public static string DispatcherMiddleNameTitle {
			get {
				return ResourceManager.GetString("DispatcherMiddleNameTitle", resourceCulture);
			}
		}
		public static string DispatcherNameTitle {
			get {
				return ResourceManager.GetString("DispatcherNameTitle", resourceCulture);
			}
		}
		public static string DispatcherPropertyTitle {
			get {
				return ResourceManager.GetString("DispatcherPropertyTitle", resourceCulture);
			}
		}
		public static string DispatcherTitle {
			get {
				return ResourceManager.GetString("DispatcherTitle", resourceCulture);
			}
		}
		public static string Dispatching_Menu_Title {
			get {
				return ResourceManager.GetString("Dispatching_Menu_Title", resourceCulture);
			}
		}
		public static global::System.Drawing.Bitmap DispatchRoutes {
			get {
				object obj = ResourceManager.GetObject("DispatchRoutes", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		public static string DispatchTitle {
			get {
				return ResourceManager.GetString("DispatchTitle", resourceCulture);
			}
		}
		public static string DisplayInternationalTimeZonesTitle {
			get {
				return ResourceManager.GetString("DisplayInternationalTimeZonesTitle", resourceCulture);
			}
		}
		public static string DistanceCostStringFormat {
			get {
				return ResourceManager.GetString("DistanceCostStringFormat", resourceCulture);
			}
		}
		public static string DistanceDifferenceCaption {
			get {
				return ResourceManager.GetString("DistanceDifferenceCaption", resourceCulture);
			}
		}
		public static string DistanceFormatString {
			get {
				return ResourceManager.GetString("DistanceFormatString", resourceCulture);
			}
		}
		public static string DistanceFromOriginCaption {
			get {
				return ResourceManager.GetString("DistanceFromOriginCaption", resourceCulture);
			}
		}
		public static string DistanceMetricTitle {
			get {
				return ResourceManager.GetString("DistanceMetricTitle", resourceCulture);
			}
		}
		public static string DistanceOutsideOfCellMetricTitle {
			get {
				return ResourceManager.GetString("DistanceOutsideOfCellMetricTitle", resourceCulture);
			}
		}
	}
}
