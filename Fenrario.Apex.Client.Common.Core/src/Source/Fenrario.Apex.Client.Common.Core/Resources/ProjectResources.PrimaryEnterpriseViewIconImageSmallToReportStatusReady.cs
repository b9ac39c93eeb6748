/*
 * Exposes static, read-only properties on ProjectResources. Each property looks up one named entry
 * through the shared ResourceManager, passing the shared resourceCulture, and returns the result.
 * String properties return whatever GetString yields. Image properties fetch an untyped object
 * with GetObject and cast it to System.Drawing.Bitmap. None of these getters caches its value, so
 * every read performs a fresh lookup and reflects whatever resourceCulture holds at that moment.
 * The properties impose no call order among themselves; they share only ResourceManager and
 * resourceCulture, which every getter reads.
 */
namespace Fenrario.Apex.Client.Common.Core.Resources {
    using global::System.Globalization;

    /// <summary>
    /// Localized resources.
    /// </summary>
    public partial class ProjectResources {

        /// <summary>
        /// Icon properties follow a two-step pattern: GetObject returns an untyped object for the
        /// key, and the following line casts it. The key is a string literal rather than the
        /// property name, so renaming the property leaves the lookup unchanged, while editing the
        /// literal points the property at a different entry.
        /// </summary>
        public static System.Drawing.Bitmap PrimaryEnterpriseViewIconImageSmall {
            get {
                // resourceCulture is passed on every call, so assigning it between two reads of
                // this property can give images for different cultures along the same code path.
                object obj = ResourceManager.GetObject("PrimaryEnterpriseViewIconImageSmall", resourceCulture);
                // The C# reference cast passes a null object through as a null Bitmap. An entry of
                // any other type makes this line throw InvalidCastException at the moment the
                // property is read, not later when the image is used.
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Plural and singular titles are two independent keys, and this getter derives neither
        /// from the other. Choosing between the Plural and Singular property is left entirely to
        /// whoever reads them.
        /// </summary>
        public static string PrimaryEnterpriseViewSharedPreferenceTitlePlural {
            get {
                // The lookup result is returned with no trimming, null check or fallback, so
                // whatever GetString produces reaches the caller unchanged.
                return ResourceManager.GetString("PrimaryEnterpriseViewSharedPreferenceTitlePlural", resourceCulture);
            }
        }

        /// <summary>
        /// Reads a separate key from the plural property above; changing one stored entry has no
        /// effect on what the other returns.
        /// </summary>
        public static string PrimaryEnterpriseViewSharedPreferenceTitleSingular {
            get {
                return ResourceManager.GetString("PrimaryEnterpriseViewSharedPreferenceTitleSingular", resourceCulture);
            }
        }

        /// <summary>
        /// Caption, title and message keys are all plain string entries. The getter treats them
        /// identically, and the suffix only serves to keep the keys distinct.
        /// </summary>
        public static string PrimaryRegionCaption {
            get {
                return ResourceManager.GetString("PrimaryRegionCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Like every EntityTitlePlural and EntityTitleSingular pair here, this is two separate
        /// lookups with no shared state beyond ResourceManager and resourceCulture.
        /// </summary>
        public static string PrintTemplateEntityTitlePlural {
            get {
                return ResourceManager.GetString("PrintTemplateEntityTitlePlural", resourceCulture);
            }
        }

        public static string PrintTemplateEntityTitleSingular {
            get {
                return ResourceManager.GetString("PrintTemplateEntityTitleSingular", resourceCulture);
            }
        }

        /// <summary>
        /// Uses the same GetObject-then-cast sequence as the other icon properties, issuing a new
        /// lookup on each access rather than reusing an earlier result.
        /// </summary>
        public static System.Drawing.Bitmap PrintTemplateIconImage {
            get {
                object obj = ResourceManager.GetObject("PrintTemplateIconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// PriorityCaption, PriorityOverrideTitle and PriorityTitle are three distinct keys that
        /// merely share a prefix. Each getter looks up only its own entry.
        /// </summary>
        public static string PriorityCaption {
            get {
                return ResourceManager.GetString("PriorityCaption", resourceCulture);
            }
        }

        public static string PriorityOverrideTitle {
            get {
                return ResourceManager.GetString("PriorityOverrideTitle", resourceCulture);
            }
        }

        public static string PriorityTitle {
            get {
                return ResourceManager.GetString("PriorityTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The ProcessOn properties are sibling keys that differ only in their suffix, and each is
        /// looked up independently. Adding another member therefore takes both a new property and a
        /// stored entry under the identical key.
        /// </summary>
        public static string ProcessOnDestinationArrivalTitle {
            get {
                return ResourceManager.GetString("ProcessOnDestinationArrivalTitle", resourceCulture);
            }
        }

        public static string ProcessOnRouteCompleteTitle {
            get {
                return ResourceManager.GetString("ProcessOnRouteCompleteTitle", resourceCulture);
            }
        }

        public static string ProcessOnRouteDepartureTitle {
            get {
                return ResourceManager.GetString("ProcessOnRouteDepartureTitle", resourceCulture);
            }
        }

        public static string ProcessOnRouteStartTitle {
            get {
                return ResourceManager.GetString("ProcessOnRouteStartTitle", resourceCulture);
            }
        }

        public static string ProcessOnStopArriveTitle {
            get {
                return ResourceManager.GetString("ProcessOnStopArriveTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Reads only the StopCancel entry; it is not combined with or derived from the
        /// neighbouring StopArrive or StopDepart strings.
        /// </summary>
        public static string ProcessOnStopCancelTitle {
            get {
                return ResourceManager.GetString("ProcessOnStopCancelTitle", resourceCulture);
            }
        }

        public static string ProcessOnStopDepartTitle {
            get {
                return ResourceManager.GetString("ProcessOnStopDepartTitle", resourceCulture);
            }
        }

        public static string ProcessOnStopResequenceTitle {
            get {
                return ResourceManager.GetString("ProcessOnStopResequenceTitle", resourceCulture);
            }
        }

        /// <summary>
        /// ProcessPeriodicallyTitle sits beside the ProcessOn keys but follows the same
        /// single-lookup body; nothing here groups or enumerates them.
        /// </summary>
        public static string ProcessPeriodicallyTitle {
            get {
                return ResourceManager.GetString("ProcessPeriodicallyTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Returns label text only; no time value is read, parsed or formatted by this getter.
        /// </summary>
        public static string ProcessTimeTitle {
            get {
                return ResourceManager.GetString("ProcessTimeTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Another independent plural/singular pair, read through the same culture-aware lookup as
        /// the rest.
        /// </summary>
        public static string ProductTypeEntityTitlePlural {
            get {
                return ResourceManager.GetString("ProductTypeEntityTitlePlural", resourceCulture);
            }
        }

        public static string ProductTypeEntityTitleSingular {
            get {
                return ResourceManager.GetString("ProductTypeEntityTitleSingular", resourceCulture);
            }
        }

        /// <summary>
        /// The 16x16 appears only in the key text. The getter neither checks nor changes the
        /// image's dimensions and returns whichever Bitmap is stored under the key.
        /// </summary>
        public static System.Drawing.Bitmap ProductTypeIconImage16x16 {
            get {
                object obj = ResourceManager.GetObject("ProductTypeIconImage16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Has its own entry distinct from ProductTypeIconImage16x16, so replacing one image leaves
        /// the other as it was.
        /// </summary>
        public static System.Drawing.Bitmap ProductTypeImportIconImage16x16 {
            get {
                object obj = ResourceManager.GetObject("ProductTypeImportIconImage16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string ProductTypeTitle {
            get {
                return ResourceManager.GetString("ProductTypeTitle", resourceCulture);
            }
        }

        /// <summary>
        /// A single-key title lookup; no figure is computed here despite the name.
        /// </summary>
        public static string ProfitTitle {
            get {
                return ResourceManager.GetString("ProfitTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The literal passed to GetString spells the property exactly, upper-case prefix and
        /// underscore included. Because the literal drives the lookup, the property could be
        /// renamed without changing which entry is read.
        /// </summary>
        public static string PROJECTEDSERVICEWINDOWDEVIATION_Description {
            get {
                return ResourceManager.GetString("PROJECTEDSERVICEWINDOWDEVIATION_Description", resourceCulture);
            }
        }

        /// <summary>
        /// Although named as a format, the string is returned as stored. Nothing in this getter
        /// calls string.Format, so any substitution is done by the code that reads the property.
        /// </summary>
        public static string ProjectedServiceWindowDeviationExceptionFormat {
            get {
                return ResourceManager.GetString("ProjectedServiceWindowDeviationExceptionFormat", resourceCulture);
            }
        }

        /// <summary>
        /// Paired with the Format property above but backed by its own key; the two can be
        /// localized independently.
        /// </summary>
        public static string ProjectedServiceWindowDeviationExceptionTitle {
            get {
                return ResourceManager.GetString("ProjectedServiceWindowDeviationExceptionTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Returns message text only; reading this property neither validates a value nor throws
        /// for a null one.
        /// </summary>
        public static string PropertyCannotBeNullMessage {
            get {
                return ResourceManager.GetString("PropertyCannotBeNullMessage", resourceCulture);
            }
        }

        /// <summary>
        /// Unlike the EntityTitlePlural keys, this pair leaves out the Entity and Title words. The
        /// getter uses the literal exactly as written, so lookups must follow that naming.
        /// </summary>
        public static string PropertyTransferTemplatePlural {
            get {
                return ResourceManager.GetString("PropertyTransferTemplatePlural", resourceCulture);
            }
        }

        public static string PropertyTransferTemplateSingular {
            get {
                return ResourceManager.GetString("PropertyTransferTemplateSingular", resourceCulture);
            }
        }

        /// <summary>
        /// Plain title lookup; the getter reports no published state and returns the stored text.
        /// </summary>
        public static string PublishedTitle {
            get {
                return ResourceManager.GetString("PublishedTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The PurchasableFeatures properties are a long run of caption lookups with identical
        /// bodies, and only the key literal varies. A mistyped literal therefore affects that one
        /// caption and no other.
        /// </summary>
        public static string PurchasableFeaturesAdditionalBusinessUnitAndRegionCapabilityCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesAdditionalBusinessUnitAndRegionCapabilityCaption", resourceCulture);
            }
        }

        public static string PurchasableFeaturesAdvancedInteractiveGeocoderCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesAdvancedInteractiveGeocoderCaption", resourceCulture);
            }
        }

        public static string PurchasableFeaturesAdvancedMapEditingCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesAdvancedMapEditingCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The AdvancedRouting subgroup shares a key prefix only. Nothing in these getters ties the
        /// captions to any feature check or licence state.
        /// </summary>
        public static string PurchasableFeaturesAdvancedRoutingCellRoutingCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesAdvancedRoutingCellRoutingCaption", resourceCulture);
            }
        }

        public static string PurchasableFeaturesAdvancedRoutingEquipmentRestrictionsCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesAdvancedRoutingEquipmentRestrictionsCaption", resourceCulture);
            }
        }

        public static string PurchasableFeaturesAdvancedRoutingFilterCriteriaCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesAdvancedRoutingFilterCriteriaCaption", resourceCulture);
            }
        }

        public static string PurchasableFeaturesAdvancedRoutingHelperCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesAdvancedRoutingHelperCaption", resourceCulture);
            }
        }

        public static string PurchasableFeaturesAdvancedRoutingLastStopIsDestinationCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesAdvancedRoutingLastStopIsDestinationCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Returns only the caption text; no stop limit or count is read or enforced by this
        /// property.
        /// </summary>
        public static string PurchasableFeaturesAdvancedRoutingLimitStopsOnRouteCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesAdvancedRoutingLimitStopsOnRouteCaption", resourceCulture);
            }
        }

        public static string PurchasableFeaturesAdvancedRoutingMeetTimeWindowsCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesAdvancedRoutingMeetTimeWindowsCaption", resourceCulture);
            }
        }

        public static string PurchasableFeaturesAdvancedRoutingMultiRouterCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesAdvancedRoutingMultiRouterCaption", resourceCulture);
            }
        }

        public static string PurchasableFeaturesAdvancedRoutingOptimizeRoutesCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesAdvancedRoutingOptimizeRoutesCaption", resourceCulture);
            }
        }

        public static string PurchasableFeaturesAdvancedRoutingOrderLockingCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesAdvancedRoutingOrderLockingCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The Id in the key is plain text; no identifier value is involved in the lookup.
        /// </summary>
        public static string PurchasableFeaturesAdvancedRoutingPreferredRouteIdCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesAdvancedRoutingPreferredRouteIdCaption", resourceCulture);
            }
        }

        public static string PurchasableFeaturesAdvancedRoutingPriorityStopsCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesAdvancedRoutingPriorityStopsCaption", resourceCulture);
            }
        }

        public static string PurchasableFeaturesAdvancedRoutingReloadsCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesAdvancedRoutingReloadsCaption", resourceCulture);
            }
        }

        public static string PurchasableFeaturesAdvancedRoutingRouteAlertsCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesAdvancedRoutingRouteAlertsCaption", resourceCulture);
            }
        }

        public static string PurchasableFeaturesAdvancedRoutingRouteMinimumsCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesAdvancedRoutingRouteMinimumsCaption", resourceCulture);
            }
        }

        public static string PurchasableFeaturesAdvancedRoutingRoutingGoalsCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesAdvancedRoutingRoutingGoalsCaption", resourceCulture);
            }
        }

        public static string PurchasableFeaturesAdvancedRoutingSameSideStreetRoutingCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesAdvancedRoutingSameSideStreetRoutingCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Its key is read as one literal string; the getter does not assemble it from parts such
        /// as SequenceWith and NonePassGoals.
        /// </summary>
        public static string PurchasableFeaturesAdvancedRoutingSequenceWithNonePassGoalsCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesAdvancedRoutingSequenceWithNonePassGoalsCaption", resourceCulture);
            }
        }

        public static string PurchasableFeaturesAdvancedRoutingServiceWaitTimeCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesAdvancedRoutingServiceWaitTimeCaption", resourceCulture);
            }
        }

        public static string PurchasableFeaturesAdvancedRoutingSpeedAssignCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesAdvancedRoutingSpeedAssignCaption", resourceCulture);
            }
        }

        public static string PurchasableFeaturesAdvancedRoutingTemplateRoutingWithDynamicOrdersCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesAdvancedRoutingTemplateRoutingWithDynamicOrdersCaption", resourceCulture);
            }
        }

        public static string PurchasableFeaturesAdvancedRoutingUseEquivalenceCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesAdvancedRoutingUseEquivalenceCaption", resourceCulture);
            }
        }

        public static string PurchasableFeaturesAdvancedRulesBasedExceptionsCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesAdvancedRulesBasedExceptionsCaption", resourceCulture);
            }
        }

        public static string PurchasableFeaturesAdvancedUserSecurityCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesAdvancedUserSecurityCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Unlike most neighbours this key has no Caption suffix, and the getter reads it by that
        /// exact literal.
        /// </summary>
        public static string PurchasableFeaturesAll {
            get {
                return ResourceManager.GetString("PurchasableFeaturesAll", resourceCulture);
            }
        }

        public static string PurchasableFeaturesBasicRoutingForDispatchTelematicsCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesBasicRoutingForDispatchTelematicsCaption", resourceCulture);
            }
        }

        public static string PurchasableFeaturesCustomPropertiesCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesCustomPropertiesCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Returned unformatted like every other string here; this getter combines no values
        /// despite the DualFormat name.
        /// </summary>
        public static string PurchasableFeaturesDualFormat {
            get {
                return ResourceManager.GetString("PurchasableFeaturesDualFormat", resourceCulture);
            }
        }

        public static string PurchasableFeaturesEnableLineItemsCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesEnableLineItemsCaption", resourceCulture);
            }
        }

        public static string PurchasableFeaturesServiceTimeUpdaterCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesServiceTimeUpdaterCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The title for the whole feature group is a separate key, not composed from the
        /// individual caption properties around it.
        /// </summary>
        public static string PurchasableFeaturesTitle {
            get {
                return ResourceManager.GetString("PurchasableFeaturesTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Reads the key exactly as spelled, Customizeable included; the lookup depends on the
        /// literal, not on the property name.
        /// </summary>
        public static string PurchasableFeaturesTravelRulesCustomizeableRushHourAreaCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesTravelRulesCustomizeableRushHourAreaCaption", resourceCulture);
            }
        }

        public static string PurchasableFeaturesTravelRulesHeightAndWeightRestrictionsCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesTravelRulesHeightAndWeightRestrictionsCaption", resourceCulture);
            }
        }

        public static string PurchasableFeaturesTravelRulesHistoricalSpeedsCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesTravelRulesHistoricalSpeedsCaption", resourceCulture);
            }
        }

        public static string PurchasableFeaturesTravelRulesRestrictedAreasCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesTravelRulesRestrictedAreasCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Last of the PurchasableFeatures run; the same direct GetString body applies.
        /// </summary>
        public static string PurchasableFeaturesWebServiceIntegrationCaption {
            get {
                return ResourceManager.GetString("PurchasableFeaturesWebServiceIntegrationCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The PurchasableModules properties repeat the caption pattern for a second group, with
        /// keys distinct from the PurchasableFeatures ones.
        /// </summary>
        public static string PurchasableModulesActiveAlertCaption {
            get {
                return ResourceManager.GetString("PurchasableModulesActiveAlertCaption", resourceCulture);
            }
        }

        /// <summary>
        /// This AllCaption key is separate from PurchasableFeaturesAll, so the two groups'
        /// all-captions can hold different text.
        /// </summary>
        public static string PurchasableModulesAllCaption {
            get {
                return ResourceManager.GetString("PurchasableModulesAllCaption", resourceCulture);
            }
        }

        public static string PurchasableModulesComplianceCaption {
            get {
                return ResourceManager.GetString("PurchasableModulesComplianceCaption", resourceCulture);
            }
        }

        public static string PurchasableModulesDispatchCaption {
            get {
                return ResourceManager.GetString("PurchasableModulesDispatchCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The key keeps the property's letter case, DVIR included, and the getter passes the
        /// literal through unaltered.
        /// </summary>
        public static string PurchasableModulesDVIRCaption {
            get {
                return ResourceManager.GetString("PurchasableModulesDVIRCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The 3 in Hos3 is part of the literal key; the getter passes no number or version to the
        /// lookup.
        /// </summary>
        public static string PurchasableModulesHos3Caption {
            get {
                return ResourceManager.GetString("PurchasableModulesHos3Caption", resourceCulture);
            }
        }

        public static string PurchasableModulesIftaCaption {
            get {
                return ResourceManager.GetString("PurchasableModulesIftaCaption", resourceCulture);
            }
        }

        public static string PurchasableModulesInsightCaption {
            get {
                return ResourceManager.GetString("PurchasableModulesInsightCaption", resourceCulture);
            }
        }

        public static string PurchasableModulesPlanningCaption {
            get {
                return ResourceManager.GetString("PurchasableModulesPlanningCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Like its neighbours, RIC is used as a key fragment exactly as written.
        /// </summary>
        public static string PurchasableModulesRICCaption {
            get {
                return ResourceManager.GetString("PurchasableModulesRICCaption", resourceCulture);
            }
        }

        public static string PurchasableModulesRoutingCaption {
            get {
                return ResourceManager.GetString("PurchasableModulesRoutingCaption", resourceCulture);
            }
        }

        public static string PurchasableModulesTelematicsCaption {
            get {
                return ResourceManager.GetString("PurchasableModulesTelematicsCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Named as a display format, but returned raw; any placeholders in the stored text are
        /// left for the reader of the property to fill.
        /// </summary>
        public static string QuantitiesDisplayFormat {
            get {
                return ResourceManager.GetString("QuantitiesDisplayFormat", resourceCulture);
            }
        }

        public static string QuantitiesNormalizedVarianceMetricTitle {
            get {
                return ResourceManager.GetString("QuantitiesNormalizedVarianceMetricTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Three parallel keys numbered 1 to 3. Each getter maps one number to its own entry, and
        /// there is no indexed lookup to call with, say, 2, so a fourth size needs a new property.
        /// </summary>
        public static string QuantitiesSize1AliasTitle {
            get {
                return ResourceManager.GetString("QuantitiesSize1AliasTitle", resourceCulture);
            }
        }

        public static string QuantitiesSize2AliasTitle {
            get {
                return ResourceManager.GetString("QuantitiesSize2AliasTitle", resourceCulture);
            }
        }

        public static string QuantitiesSize3AliasTitle {
            get {
                return ResourceManager.GetString("QuantitiesSize3AliasTitle", resourceCulture);
            }
        }

        public static string QuantitiesTitle {
            get {
                return ResourceManager.GetString("QuantitiesTitle", resourceCulture);
            }
        }

        /// <summary>
        /// QuantitiesTitle and QuantitiesTitleFormat are separate entries; the format variant is
        /// not built from the plain title.
        /// </summary>
        public static string QuantitiesTitleFormat {
            get {
                return ResourceManager.GetString("QuantitiesTitleFormat", resourceCulture);
            }
        }

        /// <summary>
        /// Reads a title string only; no graph or capacity value is computed here.
        /// </summary>
        public static string QuantityCapacityGraphTitle {
            get {
                return ResourceManager.GetString("QuantityCapacityGraphTitle", resourceCulture);
            }
        }

        public static string QuantityCaption {
            get {
                return ResourceManager.GetString("QuantityCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The QuantityInputQuality properties give one caption per key suffix. Mapping an
        /// input-quality value to one of these properties happens outside these getters.
        /// </summary>
        public static string QuantityInputQualityCheckedCaption {
            get {
                return ResourceManager.GetString("QuantityInputQualityCheckedCaption", resourceCulture);
            }
        }

        public static string QuantityInputQualityEnteredCaption {
            get {
                return ResourceManager.GetString("QuantityInputQualityEnteredCaption", resourceCulture);
            }
        }

        public static string QuantityInputQualityGroupCheckedCaption {
            get {
                return ResourceManager.GetString("QuantityInputQualityGroupCheckedCaption", resourceCulture);
            }
        }

        public static string QuantityInputQualityGroupScannedCaption {
            get {
                return ResourceManager.GetString("QuantityInputQualityGroupScannedCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The NotSet caption is an ordinary entry; it is not returned automatically when another
        /// lookup comes back empty.
        /// </summary>
        public static string QuantityInputQualityNotSetCaption {
            get {
                return ResourceManager.GetString("QuantityInputQualityNotSetCaption", resourceCulture);
            }
        }

        public static string QuantityInputQualityScannedCaption {
            get {
                return ResourceManager.GetString("QuantityInputQualityScannedCaption", resourceCulture);
            }
        }

        public static string QuantityReasonCodeEntityTitlePlural {
            get {
                return ResourceManager.GetString("QuantityReasonCodeEntityTitlePlural", resourceCulture);
            }
        }

        public static string QuantityReasonCodeEntityTitleSingular {
            get {
                return ResourceManager.GetString("QuantityReasonCodeEntityTitleSingular", resourceCulture);
            }
        }

        /// <summary>
        /// Returns the full-size icon. The Small variant below is a distinct key, not a scaled copy
        /// produced from this image.
        /// </summary>
        public static System.Drawing.Bitmap QuantityReasonCodeIconImage {
            get {
                object obj = ResourceManager.GetObject("QuantityReasonCodeIconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Cast failure or a null entry behaves exactly as for the other Bitmap properties,
        /// surfacing at the moment this getter is read.
        /// </summary>
        public static System.Drawing.Bitmap QuantityReasonCodeIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("QuantityReasonCodeIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string QuantityReasonCodeTitle {
            get {
                return ResourceManager.GetString("QuantityReasonCodeTitle", resourceCulture);
            }
        }

        public static string QuantityTitle {
            get {
                return ResourceManager.GetString("QuantityTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The QuantityType captions are separate lookups, one per suffix. None of them acts as a
        /// default for another, including the None caption below.
        /// </summary>
        public static string QuantityTypeDamagedCaption {
            get {
                return ResourceManager.GetString("QuantityTypeDamagedCaption", resourceCulture);
            }
        }

        public static string QuantityTypeDeliveryCaption {
            get {
                return ResourceManager.GetString("QuantityTypeDeliveryCaption", resourceCulture);
            }
        }

        public static string QuantityTypeNoneCaption {
            get {
                return ResourceManager.GetString("QuantityTypeNoneCaption", resourceCulture);
            }
        }

        public static string QuantityTypeOverCaption {
            get {
                return ResourceManager.GetString("QuantityTypeOverCaption", resourceCulture);
            }
        }

        public static string QuantityTypePickupCaption {
            get {
                return ResourceManager.GetString("QuantityTypePickupCaption", resourceCulture);
            }
        }

        public static string QuantityTypeShortCaption {
            get {
                return ResourceManager.GetString("QuantityTypeShortCaption", resourceCulture);
            }
        }

        /// <summary>
        /// A group title stored under its own key, independent of the individual QuantityType
        /// captions.
        /// </summary>
        public static string QuantityTypesTitle {
            get {
                return ResourceManager.GetString("QuantityTypesTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Returns the error text only; raising or reporting the violation is left to the code that
        /// reads it.
        /// </summary>
        public static string QuantityValidationViolationError {
            get {
                return ResourceManager.GetString("QuantityValidationViolationError", resourceCulture);
            }
        }

        public static string QueryFacilityTitle {
            get {
                return ResourceManager.GetString("QueryFacilityTitle", resourceCulture);
            }
        }

        public static string RampCaption {
            get {
                return ResourceManager.GetString("RampCaption", resourceCulture);
            }
        }

        public static string RecipientsTitle {
            get {
                return ResourceManager.GetString("RecipientsTitle", resourceCulture);
            }
        }

        public static string RecipientTitle {
            get {
                return ResourceManager.GetString("RecipientTitle", resourceCulture);
            }
        }

        public static string RecipientTypeTitle {
            get {
                return ResourceManager.GetString("RecipientTypeTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Validation message text fetched per access; it carries no information about which order
        /// triggered it.
        /// </summary>
        public static string RecurringOrderAssignedToTerritoryViolationError {
            get {
                return ResourceManager.GetString("RecurringOrderAssignedToTerritoryViolationError", resourceCulture);
            }
        }

        public static string RecurringOrderEntityTitlePlural {
            get {
                return ResourceManager.GetString("RecurringOrderEntityTitlePlural", resourceCulture);
            }
        }

        public static string RecurringOrderEntityTitleSingular {
            get {
                return ResourceManager.GetString("RecurringOrderEntityTitleSingular", resourceCulture);
            }
        }

        /// <summary>
        /// Recurring order icons use the same untyped fetch and cast, so the stored entry must be a
        /// Bitmap for the read to succeed.
        /// </summary>
        public static System.Drawing.Bitmap RecurringOrderIconImage {
            get {
                object obj = ResourceManager.GetObject("RecurringOrderIconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Separate entry from RecurringOrderIconImage; both can be swapped independently.
        /// </summary>
        public static System.Drawing.Bitmap RecurringOrderImportIconImage {
            get {
                object obj = ResourceManager.GetObject("RecurringOrderImportIconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Another Format string returned without substitution. Callers supply whatever values it
        /// expects, and this getter checks none of them.
        /// </summary>
        public static string RecurringOrderMapDescriptionFormat {
            get {
                return ResourceManager.GetString("RecurringOrderMapDescriptionFormat", resourceCulture);
            }
        }

        /// <summary>
        /// Unlike the nearby key ending in ViolationError, this one has no suffix, and the getter
        /// reads it exactly as spelled.
        /// </summary>
        public static string RecurringOrderNotAssignedToTerritory {
            get {
                return ResourceManager.GetString("RecurringOrderNotAssignedToTerritory", resourceCulture);
            }
        }

        public static string RecurringOrderTransferOrdersMapDescriptionFormat {
            get {
                return ResourceManager.GetString("RecurringOrderTransferOrdersMapDescriptionFormat", resourceCulture);
            }
        }

        /// <summary>
        /// The 1 and 2 in these keys are literal text. The getters pass no duration to the lookup,
        /// so another wait time needs its own property and stored entry.
        /// </summary>
        public static string ReenableBTWaitTime1MinCaption {
            get {
                return ResourceManager.GetString("ReenableBTWaitTime1MinCaption", resourceCulture);
            }
        }

        public static string ReenableBTWaitTime2MinsCaption {
            get {
                return ResourceManager.GetString("ReenableBTWaitTime2MinsCaption", resourceCulture);
            }
        }

        public static string RegionEntityTitlePlural {
            get {
                return ResourceManager.GetString("RegionEntityTitlePlural", resourceCulture);
            }
        }

        public static string RegionEntityTitleSingular {
            get {
                return ResourceManager.GetString("RegionEntityTitleSingular", resourceCulture);
            }
        }

        /// <summary>
        /// Region icon lookup following the same fetch and cast as every other image property.
        /// </summary>
        public static System.Drawing.Bitmap RegionIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("RegionIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Error text only; no propagation is attempted or reported by this property.
        /// </summary>
        public static string RegionInheritableSettingsPropagationFailedError {
            get {
                return ResourceManager.GetString("RegionInheritableSettingsPropagationFailedError", resourceCulture);
            }
        }

        /// <summary>
        /// Its key is spelled independently of the neighbouring RegionRushHourOverrides keys, so a
        /// search by that common prefix will not find it.
        /// </summary>
        public static string RegionRushHourOveridesNoneCaption {
            get {
                return ResourceManager.GetString("RegionRushHourOveridesNoneCaption", resourceCulture);
            }
        }

        public static string RegionRushHourOverridesCaption {
            get {
                return ResourceManager.GetString("RegionRushHourOverridesCaption", resourceCulture);
            }
        }

        public static string RegionRushHourOverridesHistoricCaption {
            get {
                return ResourceManager.GetString("RegionRushHourOverridesHistoricCaption", resourceCulture);
            }
        }

        public static string RegionRushHourOverridesNoRushHourCaption {
            get {
                return ResourceManager.GetString("RegionRushHourOverridesNoRushHourCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Even this identifier string is read through the culture-aware lookup, so its value can
        /// change with resourceCulture just as a caption can.
        /// </summary>
        public static string RegionsButtonIdentifier {
            get {
                return ResourceManager.GetString("RegionsButtonIdentifier", resourceCulture);
            }
        }

        public static string RegionsButtonTitle {
            get {
                return ResourceManager.GetString("RegionsButtonTitle", resourceCulture);
            }
        }

        public static string RegularPayRateCaption {
            get {
                return ResourceManager.GetString("RegularPayRateCaption", resourceCulture);
            }
        }

        public static string RegularPayRateHelperCaption {
            get {
                return ResourceManager.GetString("RegularPayRateHelperCaption", resourceCulture);
            }
        }

        /// <summary>
        /// RelativeDateBeginningFormatString and the Ending variant below are separate format
        /// entries, both returned without being applied to any date.
        /// </summary>
        public static string RelativeDateBeginningFormatString {
            get {
                return ResourceManager.GetString("RelativeDateBeginningFormatString", resourceCulture);
            }
        }

        public static string RelativeDateEndingFormatString {
            get {
                return ResourceManager.GetString("RelativeDateEndingFormatString", resourceCulture);
            }
        }

        public static string ReloadAsLastStopCaption {
            get {
                return ResourceManager.GetString("ReloadAsLastStopCaption", resourceCulture);
            }
        }

        /// <summary>
        /// Returns a caption only; no threshold value is read or compared here.
        /// </summary>
        public static string ReloadCapacityThresholdCaption {
            get {
                return ResourceManager.GetString("ReloadCapacityThresholdCaption", resourceCulture);
            }
        }

        /// <summary>
        /// ReloadDepotIconImage and ReloadDepotIconImageLarge are two keys. The Large image is not
        /// derived from this one by resizing.
        /// </summary>
        public static System.Drawing.Bitmap ReloadDepotIconImage {
            get {
                object obj = ResourceManager.GetObject("ReloadDepotIconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ReloadDepotIconImageLarge {
            get {
                object obj = ResourceManager.GetObject("ReloadDepotIconImageLarge", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string ReloadDepotSKUMinimumRestrictionCaption {
            get {
                return ResourceManager.GetString("ReloadDepotSKUMinimumRestrictionCaption", resourceCulture);
            }
        }

        /// <summary>
        /// The template icon follows the same pattern; an entry that is not a Bitmap makes this
        /// property throw when read.
        /// </summary>
        public static System.Drawing.Bitmap ReloadDepotTemplateIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("ReloadDepotTemplateIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Tooltip text is an ordinary string entry with the same direct lookup as the captions.
        /// </summary>
        public static string ReloadDepotTooltip {
            get {
                return ResourceManager.GetString("ReloadDepotTooltip", resourceCulture);
            }
        }

        public static string ReloadTimeOverrideTitle {
            get {
                return ResourceManager.GetString("ReloadTimeOverrideTitle", resourceCulture);
            }
        }

        public static string RemainingQuantitiesTitle {
            get {
                return ResourceManager.GetString("RemainingQuantitiesTitle", resourceCulture);
            }
        }

        public static string RemainingQuantityCapacityGraphTitle {
            get {
                return ResourceManager.GetString("RemainingQuantityCapacityGraphTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The remote shutdown strings below are three distinct keys read independently; none of
        /// them triggers or queries a shutdown.
        /// </summary>
        public static string RemoteShutdownStateTitle {
            get {
                return ResourceManager.GetString("RemoteShutdownStateTitle", resourceCulture);
            }
        }

        public static string RemoteVehicleShutdown {
            get {
                return ResourceManager.GetString("RemoteVehicleShutdown", resourceCulture);
            }
        }

        public static string RemoteVehicleShutdownExceptionTitle {
            get {
                return ResourceManager.GetString("RemoteVehicleShutdownExceptionTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Returns label text only; no fuel data is fetched from any device by this getter.
        /// </summary>
        public static string ReportedByTelematicsDeviceFuelData {
            get {
                return ResourceManager.GetString("ReportedByTelematicsDeviceFuelData", resourceCulture);
            }
        }

        public static string ReportEntityTitlePlural {
            get {
                return ResourceManager.GetString("ReportEntityTitlePlural", resourceCulture);
            }
        }

        public static string ReportEntityTitleSingular {
            get {
                return ResourceManager.GetString("ReportEntityTitleSingular", resourceCulture);
            }
        }

        /// <summary>
        /// The ReportFormat properties each return display text for one format key. They carry no
        /// file extension, encoding or export logic, only the stored string.
        /// </summary>
        public static string ReportFormatCSV {
            get {
                return ResourceManager.GetString("ReportFormatCSV", resourceCulture);
            }
        }

        /// <summary>
        /// CSVRaw is a separate key from CSV, so the two labels can differ even though both name
        /// the same file type.
        /// </summary>
        public static string ReportFormatCSVRaw {
            get {
                return ResourceManager.GetString("ReportFormatCSVRaw", resourceCulture);
            }
        }

        public static string ReportFormatExcel {
            get {
                return ResourceManager.GetString("ReportFormatExcel", resourceCulture);
            }
        }

        public static string ReportFormatHTML {
            get {
                return ResourceManager.GetString("ReportFormatHTML", resourceCulture);
            }
        }

        public static string ReportFormatPDF {
            get {
                return ResourceManager.GetString("ReportFormatPDF", resourceCulture);
            }
        }

        public static string ReportFormatRTF {
            get {
                return ResourceManager.GetString("ReportFormatRTF", resourceCulture);
            }
        }

        public static string ReportFormatWord {
            get {
                return ResourceManager.GetString("ReportFormatWord", resourceCulture);
            }
        }

        public static string ReportFormatXML {
            get {
                return ResourceManager.GetString("ReportFormatXML", resourceCulture);
            }
        }

        /// <summary>
        /// ReportGroup titles form another independent plural/singular pair.
        /// </summary>
        public static string ReportGroupEntityTitlePlural {
            get {
                return ResourceManager.GetString("ReportGroupEntityTitlePlural", resourceCulture);
            }
        }

        public static string ReportGroupEntityTitleSingular {
            get {
                return ResourceManager.GetString("ReportGroupEntityTitleSingular", resourceCulture);
            }
        }

        /// <summary>
        /// Small report icon, fetched and cast like the others on every access.
        /// </summary>
        public static System.Drawing.Bitmap ReportIconImageSmall {
            get {
                object obj = ResourceManager.GetObject("ReportIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// ReportIdentifierTitle and ReportNameTitle are separate entries; neither reads an actual
        /// report identifier or name.
        /// </summary>
        public static string ReportIdentifierTitle {
            get {
                return ResourceManager.GetString("ReportIdentifierTitle", resourceCulture);
            }
        }

        public static string ReportNameTitle {
            get {
                return ResourceManager.GetString("ReportNameTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The word order here, EntityPluralTitle, differs from the EntityTitlePlural pattern used
        /// elsewhere. The literal governs, so code and stored entries must use this exact order.
        /// </summary>
        public static string ReportScheduleEntityPluralTitle {
            get {
                return ResourceManager.GetString("ReportScheduleEntityPluralTitle", resourceCulture);
            }
        }

        public static string ReportScheduleEntitySingularTitle {
            get {
                return ResourceManager.GetString("ReportScheduleEntitySingularTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Five report status strings follow: Complete, Error, Executing, Preparing and Ready. No
        /// mapping from a status value to a property exists in these getters, so the code producing
        /// status text picks the property itself.
        /// </summary>
        public static string ReportStatusComplete {
            get {
                return ResourceManager.GetString("ReportStatusComplete", resourceCulture);
            }
        }

        public static string ReportStatusError {
            get {
                return ResourceManager.GetString("ReportStatusError", resourceCulture);
            }
        }

        public static string ReportStatusExecuting {
            get {
                return ResourceManager.GetString("ReportStatusExecuting", resourceCulture);
            }
        }

        public static string ReportStatusPreparing {
            get {
                return ResourceManager.GetString("ReportStatusPreparing", resourceCulture);
            }
        }

        /// <summary>
        /// Last of the status captions; like every property here it queries ResourceManager again
        /// on each access instead of returning a cached value.
        /// </summary>
        public static string ReportStatusReady {
            get {
                return ResourceManager.GetString("ReportStatusReady", resourceCulture);
            }
        }
    }
}
