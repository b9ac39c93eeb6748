/*
 * Exposes named text and image entries as static read-only properties, each of which fetches its
 * entry from the shared ResourceManager using a literal key string and the class-wide
 * resourceCulture value. No property stores a result, so every read performs a fresh lookup, and a
 * change to resourceCulture between reads shows up in the next value returned. String properties
 * pass the lookup result straight back, while the image properties fetch an object and cast it to
 * System.Drawing.Bitmap. Properties are independent of one another and may be read in any order;
 * the only shared state they touch is the manager and the culture.
 */
namespace Fenrario.Apex.Client.Common.Core.Resources
{
    public partial class ProjectResources
    {
        /// <summary>
        /// The key is the string literal in the getter, not the property name, so renaming this
        /// property alone leaves the lookup unchanged, while editing the literal changes which
        /// entry is read.
        /// </summary>
        public static string CorrespondenceMailingListEntityPluralTitle
        {
            get
            {
                // The result is returned without a null check, so callers receive whatever the
                // lookup yields, including null when it yields null.
                return ResourceManager.GetString("CorrespondenceMailingListEntityPluralTitle", resourceCulture);
            }
        }


        /// <summary>
        /// Looked up separately from the plural form above; neither text is built from the other,
        /// so each needs its own stored entry.
        /// </summary>
        public static string CorrespondenceMailingListEntitySingularTitle
        {
            get
            {
                // Uses the same resourceCulture as every other getter, so singular and plural
                // texts read one after the other come from the same culture unless that field
                // changes between the two reads.
                return ResourceManager.GetString("CorrespondenceMailingListEntitySingularTitle", resourceCulture);
            }
        }


        /// <summary>
        /// Title text only; this getter computes no cost.
        /// </summary>
        public static string CostOfFuelTitle
        {
            get
            {
                // Like the other string getters, this returns the looked-up text as is; there is
                // no fallback text in this getter.
                return ResourceManager.GetString("CostOfFuelTitle", resourceCulture);
            }
        }


        /// <summary>
        /// Even though its key ends in Format, this property applies no formatting; callers get the
        /// raw stored pattern.
        /// </summary>
        public static string CostOfFuelUsedDisplayFormat
        {
            get
            {
                return ResourceManager.GetString("CostOfFuelUsedDisplayFormat", resourceCulture);
            }
        }


        /// <summary>
        /// Only returns message text; nothing in this getter raises or reports an error.
        /// </summary>
        public static string CouldNotCombineOrdersError
        {
            get
            {
                return ResourceManager.GetString("CouldNotCombineOrdersError", resourceCulture);
            }
        }


        /// <summary>
        /// Country label text; nothing here validates or lists countries.
        /// </summary>
        public static string CountryTitle
        {
            get
            {
                return ResourceManager.GetString("CountryTitle", resourceCulture);
            }
        }


        /// <summary>
        /// The created-by, created-in-region and created-time titles are three independent lookups;
        /// each getter issues its own call with its own key.
        /// </summary>
        public static string CreatedByTitle
        {
            get
            {
                return ResourceManager.GetString("CreatedByTitle", resourceCulture);
            }
        }


        public static string CreatedInRegionTitle
        {
            get
            {
                return ResourceManager.GetString("CreatedInRegionTitle", resourceCulture);
            }
        }


        public static string CreatedTimeTitle
        {
            get
            {
                return ResourceManager.GetString("CreatedTimeTitle", resourceCulture);
            }
        }


        /// <summary>
        /// Label text only; the decision to create an empty item is not made here.
        /// </summary>
        public static string CreateEvenIfEmptyTitle
        {
            get
            {
                return ResourceManager.GetString("CreateEvenIfEmptyTitle", resourceCulture);
            }
        }


        /// <summary>
        /// Fetched on every read like the rest; no order object is involved in this getter.
        /// </summary>
        public static string CreateRoutedSimpleOrderTitle
        {
            get
            {
                return ResourceManager.GetString("CreateRoutedSimpleOrderTitle", resourceCulture);
            }
        }


        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CreateStrategicPlanIconImage
        {
            get
            {
                // Fetches the entry as an untyped object, because the object lookup is not
                // specific to images.
                object obj = ResourceManager.GetObject("CreateStrategicPlanIconImage", resourceCulture);
                // The cast turns the object into a Bitmap: a null result passes through as null,
                // while an entry of any other type throws InvalidCastException at this line.
                return ((System.Drawing.Bitmap)(obj));
            }
        }


        /// <summary>
        /// Territories pass titles come as four separate keys, entity and template, each in plural
        /// and singular; each getter reads only its own entry.
        /// </summary>
        public static string CreateTerritoriesPassEntityTitlePlural
        {
            get
            {
                return ResourceManager.GetString("CreateTerritoriesPassEntityTitlePlural", resourceCulture);
            }
        }


        public static string CreateTerritoriesPassEntityTitleSingular
        {
            get
            {
                return ResourceManager.GetString("CreateTerritoriesPassEntityTitleSingular", resourceCulture);
            }
        }


        /// <summary>
        /// The template keys differ from the entity keys above only by the word Template, so a
        /// wrong literal here would read a different entry or none.
        /// </summary>
        public static string CreateTerritoriesPassTemplateEntityTitlePlural
        {
            get
            {
                return ResourceManager.GetString("CreateTerritoriesPassTemplateEntityTitlePlural", resourceCulture);
            }
        }


        public static string CreateTerritoriesPassTemplateEntityTitleSingular
        {
            get
            {
                return ResourceManager.GetString("CreateTerritoriesPassTemplateEntityTitleSingular", resourceCulture);
            }
        }


        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CreateTerritoriesPassTemplateIconImage
        {
            get
            {
                // No Bitmap is cached by this getter, so each read goes through the lookup and the
                // cast again; whether the same instance comes back is up to the manager, not this
                // code.
                object obj = ResourceManager.GetObject("CreateTerritoriesPassTemplateIconImage", resourceCulture);
                // Same cast rule as the other image getters: null passes through, and a non-Bitmap
                // object throws.
                return ((System.Drawing.Bitmap)(obj));
            }
        }


        /// <summary>
        /// Creation method title; no method enumeration is consulted.
        /// </summary>
        public static string CreationMethodTitle
        {
            get
            {
                return ResourceManager.GetString("CreationMethodTitle", resourceCulture);
            }
        }


        /// <summary>
        /// The key has no Title or Caption suffix, yet it is fetched the same way as every other
        /// string here.
        /// </summary>
        public static string CriticalEvent
        {
            get
            {
                return ResourceManager.GetString("CriticalEvent", resourceCulture);
            }
        }


        public static string CrossStreetTitle
        {
            get
            {
                return ResourceManager.GetString("CrossStreetTitle", resourceCulture);
            }
        }


        /// <summary>
        /// Returned unformatted; any insertion of values into this text is left to the caller.
        /// </summary>
        public static string CurrentCapacityFormat
        {
            get
            {
                return ResourceManager.GetString("CurrentCapacityFormat", resourceCulture);
            }
        }


        /// <summary>
        /// Returns the reason text only; it does not check whether any region is disabled.
        /// </summary>
        public static string CurrentRegionDisabledReason
        {
            get
            {
                return ResourceManager.GetString("CurrentRegionDisabledReason", resourceCulture);
            }
        }


        /// <summary>
        /// Title text; no violations are counted or fetched by this getter.
        /// </summary>
        public static string CurrentVehicleLicenseViolationsTitle
        {
            get
            {
                return ResourceManager.GetString("CurrentVehicleLicenseViolationsTitle", resourceCulture);
            }
        }


        public static string CustomEntityDescription
        {
            get
            {
                // Description text for custom entities, read with the shared culture.
                return ResourceManager.GetString("CustomEntityDescription", resourceCulture);
            }
        }


        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CustomEntityMetaDataIconImageSmall
        {
            get
            {
                // The small icon for custom entity metadata is fetched under its own key; nothing
                // here resizes an image, so its size is whatever the stored bitmap has.
                object obj = ResourceManager.GetObject("CustomEntityMetaDataIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }


        /// <summary>
        /// Plural and singular titles for custom entity metadata are two keys, one lookup per
        /// getter.
        /// </summary>
        public static string CustomEntityMetaDataTitlePlural
        {
            get
            {
                return ResourceManager.GetString("CustomEntityMetaDataTitlePlural", resourceCulture);
            }
        }


        public static string CustomEntityMetaDataTitleSingular
        {
            get
            {
                return ResourceManager.GetString("CustomEntityMetaDataTitleSingular", resourceCulture);
            }
        }


        /// <summary>
        /// Five calculation-method captions follow (concatenate, count, distinct concatenate,
        /// distinct count, sum); each is a plain text lookup and none is tied to a value or enum in
        /// this class.
        /// </summary>
        public static string CustomEntityPropertyCalculationMethodConcatenateCaption
        {
            get
            {
                return ResourceManager.GetString("CustomEntityPropertyCalculationMethodConcatenateCaption", resourceCulture);
            }
        }


        public static string CustomEntityPropertyCalculationMethodCountCaption
        {
            get
            {
                return ResourceManager.GetString("CustomEntityPropertyCalculationMethodCountCaption", resourceCulture);
            }
        }


        public static string CustomEntityPropertyCalculationMethodDistinctConcatenateCaption
        {
            get
            {
                return ResourceManager.GetString("CustomEntityPropertyCalculationMethodDistinctConcatenateCaption", resourceCulture);
            }
        }


        public static string CustomEntityPropertyCalculationMethodDistinctCountCaption
        {
            get
            {
                return ResourceManager.GetString("CustomEntityPropertyCalculationMethodDistinctCountCaption", resourceCulture);
            }
        }


        public static string CustomEntityPropertyCalculationMethodSumCaption
        {
            get
            {
                return ResourceManager.GetString("CustomEntityPropertyCalculationMethodSumCaption", resourceCulture);
            }
        }


        /// <summary>
        /// The display-name title is distinct from the plain name title further down; each has its
        /// own key.
        /// </summary>
        public static string CustomEntityPropertyMetaDataDisplayNameTitle
        {
            get
            {
                return ResourceManager.GetString("CustomEntityPropertyMetaDataDisplayNameTitle", resourceCulture);
            }
        }


        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap CustomEntityPropertyMetaDataIconImageSmall
        {
            get
            {
                // Fetched as an object here and narrowed to Bitmap on the next line, so the raw
                // result sits in a local before the cast.
                object obj = ResourceManager.GetObject("CustomEntityPropertyMetaDataIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }


        public static string CustomEntityPropertyMetaDataLengthTitle
        {
            get
            {
                return ResourceManager.GetString("CustomEntityPropertyMetaDataLengthTitle", resourceCulture);
            }
        }


        /// <summary>
        /// Maximum and minimum value titles are separate keys; this class does not pair them or
        /// check their order.
        /// </summary>
        public static string CustomEntityPropertyMetaDataMaxValueTitle
        {
            get
            {
                return ResourceManager.GetString("CustomEntityPropertyMetaDataMaxValueTitle", resourceCulture);
            }
        }


        public static string CustomEntityPropertyMetaDataMinValueTitle
        {
            get
            {
                return ResourceManager.GetString("CustomEntityPropertyMetaDataMinValueTitle", resourceCulture);
            }
        }


        public static string CustomEntityPropertyMetaDataNameTitle
        {
            get
            {
                return ResourceManager.GetString("CustomEntityPropertyMetaDataNameTitle", resourceCulture);
            }
        }


        /// <summary>
        /// Plural and singular metadata titles for custom entity properties use separate keys and
        /// separate calls.
        /// </summary>
        public static string CustomEntityPropertyMetaDataTitlePlural
        {
            get
            {
                return ResourceManager.GetString("CustomEntityPropertyMetaDataTitlePlural", resourceCulture);
            }
        }


        public static string CustomEntityPropertyMetaDataTitleSingular
        {
            get
            {
                return ResourceManager.GetString("CustomEntityPropertyMetaDataTitleSingular", resourceCulture);
            }
        }


        /// <summary>
        /// Six type captions follow (date, date-time, decimal, duration, integer, text), each a
        /// separate key with no link to any type enumeration in this class.
        /// </summary>
        public static string CustomEntityPropertyTypeDateCaption
        {
            get
            {
                return ResourceManager.GetString("CustomEntityPropertyTypeDateCaption", resourceCulture);
            }
        }


        public static string CustomEntityPropertyTypeDateTimeCaption
        {
            get
            {
                return ResourceManager.GetString("CustomEntityPropertyTypeDateTimeCaption", resourceCulture);
            }
        }


        public static string CustomEntityPropertyTypeDecimalCaption
        {
            get
            {
                return ResourceManager.GetString("CustomEntityPropertyTypeDecimalCaption", resourceCulture);
            }
        }


        public static string CustomEntityPropertyTypeDurationCaption
        {
            get
            {
                return ResourceManager.GetString("CustomEntityPropertyTypeDurationCaption", resourceCulture);
            }
        }


        public static string CustomEntityPropertyTypeIntegerCaption
        {
            get
            {
                return ResourceManager.GetString("CustomEntityPropertyTypeIntegerCaption", resourceCulture);
            }
        }


        public static string CustomEntityPropertyTypeTextCaption
        {
            get
            {
                return ResourceManager.GetString("CustomEntityPropertyTypeTextCaption", resourceCulture);
            }
        }


        /// <summary>
        /// The stored text is handed back unchanged; placing values into it is up to the caller.
        /// </summary>
        public static string CustomerDataPackageFormat
        {
            get
            {
                return ResourceManager.GetString("CustomerDataPackageFormat", resourceCulture);
            }
        }


        /// <summary>
        /// The customer entity titles are separate from CustomerTitle below, which uses another
        /// key.
        /// </summary>
        public static string CustomerEntityTitlePlural
        {
            get
            {
                return ResourceManager.GetString("CustomerEntityTitlePlural", resourceCulture);
            }
        }


        public static string CustomerEntityTitleSingular
        {
            get
            {
                return ResourceManager.GetString("CustomerEntityTitleSingular", resourceCulture);
            }
        }


        /// <summary>
        /// Message text only; the enabled state of a customer is not examined here.
        /// </summary>
        public static string CustomerNotEnabledMessage
        {
            get
            {
                return ResourceManager.GetString("CustomerNotEnabledMessage", resourceCulture);
            }
        }


        public static string CustomerTitle
        {
            get
            {
                return ResourceManager.GetString("CustomerTitle", resourceCulture);
            }
        }


        public static string CustomExceptionTitle
        {
            get
            {
                return ResourceManager.GetString("CustomExceptionTitle", resourceCulture);
            }
        }


        /// <summary>
        /// The by-driver and by-location captions are two distinct keys and are looked up
        /// independently.
        /// </summary>
        public static string CustomFormDetailByDriverCaption
        {
            get
            {
                return ResourceManager.GetString("CustomFormDetailByDriverCaption", resourceCulture);
            }
        }


        public static string CustomFormDetailByLocationCaption
        {
            get
            {
                return ResourceManager.GetString("CustomFormDetailByLocationCaption", resourceCulture);
            }
        }


        /// <summary>
        /// Plural and singular forms for custom forms, each its own lookup.
        /// </summary>
        public static string CustomFormsEntityTitlePlural
        {
            get
            {
                return ResourceManager.GetString("CustomFormsEntityTitlePlural", resourceCulture);
            }
        }


        public static string CustomFormsEntityTitleSingular
        {
            get
            {
                return ResourceManager.GetString("CustomFormsEntityTitleSingular", resourceCulture);
            }
        }


        /// <summary>
        /// Results caption; no form results are gathered here.
        /// </summary>
        public static string CustomFormsResultsCaption
        {
            get
            {
                return ResourceManager.GetString("CustomFormsResultsCaption", resourceCulture);
            }
        }


        /// <summary>
        /// Cycle-weeks title; no week count is stored or checked.
        /// </summary>
        public static string CycleWeeksTitle
        {
            get
            {
                return ResourceManager.GetString("CycleWeeksTitle", resourceCulture);
            }
        }


        /// <summary>
        /// Daily pass and daily session titles each come as a plural and a singular key, giving
        /// four independent lookups with no shared cache.
        /// </summary>
        public static string DailyPassEntityTitlePlural
        {
            get
            {
                return ResourceManager.GetString("DailyPassEntityTitlePlural", resourceCulture);
            }
        }


        public static string DailyPassEntityTitleSingular
        {
            get
            {
                return ResourceManager.GetString("DailyPassEntityTitleSingular", resourceCulture);
            }
        }


        public static string DailySessionEntityTitlePlural
        {
            get
            {
                return ResourceManager.GetString("DailySessionEntityTitlePlural", resourceCulture);
            }
        }


        public static string DailySessionEntityTitleSingular
        {
            get
            {
                return ResourceManager.GetString("DailySessionEntityTitleSingular", resourceCulture);
            }
        }


        /// <summary>
        /// Title text; no urgency value is held or increased here.
        /// </summary>
        public static string DailyUrgencyIncreaseTitle
        {
            get
            {
                return ResourceManager.GetString("DailyUrgencyIncreaseTitle", resourceCulture);
            }
        }


        /// <summary>
        /// Title for dangerous goods classifications; nothing here lists or checks classifications.
        /// </summary>
        public static string DangerousGoodsClassificationsTitle
        {
            get
            {
                return ResourceManager.GetString("DangerousGoodsClassificationsTitle", resourceCulture);
            }
        }


        /// <summary>
        /// This value is read from resources like display text, so whatever is stored under this
        /// key is what the getter yields, with no check that it forms a valid content type.
        /// </summary>
        public static string DataFeedApplicationJsonMessageContentType
        {
            get
            {
                return ResourceManager.GetString("DataFeedApplicationJsonMessageContentType", resourceCulture);
            }
        }


        /// <summary>
        /// Paired with the JSON entry above; both pass resourceCulture to the lookup, exactly as
        /// the display strings do.
        /// </summary>
        public static string DataFeedTextPlainMessageContentType
        {
            get
            {
                return ResourceManager.GetString("DataFeedTextPlainMessageContentType", resourceCulture);
            }
        }


        /// <summary>
        /// Fourteen data-quality captions run from here to TimeCaptured; each is a separate text
        /// lookup, and this class maps no quality value to a caption.
        /// </summary>
        public static string DataQualityAssumedFromProjectionCaption
        {
            get
            {
                return ResourceManager.GetString("DataQualityAssumedFromProjectionCaption", resourceCulture);
            }
        }


        public static string DataQualityAutoCapturedCaption
        {
            get
            {
                return ResourceManager.GetString("DataQualityAutoCapturedCaption", resourceCulture);
            }
        }


        /// <summary>
        /// The Group variant is its own key rather than a suffix added at run time to the
        /// AutoCaptured text.
        /// </summary>
        public static string DataQualityAutoCapturedGroupCaption
        {
            get
            {
                return ResourceManager.GetString("DataQualityAutoCapturedGroupCaption", resourceCulture);
            }
        }


        public static string DataQualityComplianceSystemCaption
        {
            get
            {
                return ResourceManager.GetString("DataQualityComplianceSystemCaption", resourceCulture);
            }
        }


        public static string DataQualityComputedCaption
        {
            get
            {
                return ResourceManager.GetString("DataQualityComputedCaption", resourceCulture);
            }
        }


        public static string DataQualityDispatcherEnteredCaption
        {
            get
            {
                return ResourceManager.GetString("DataQualityDispatcherEnteredCaption", resourceCulture);
            }
        }


        public static string DataQualityGeoComputedCaption
        {
            get
            {
                return ResourceManager.GetString("DataQualityGeoComputedCaption", resourceCulture);
            }
        }


        /// <summary>
        /// The Cluster captions, like the Group one above, are stored separately; nothing here
        /// derives them from the base GeoComputed or IgnitionComputed text.
        /// </summary>
        public static string DataQualityGeoComputedClusterCaption
        {
            get
            {
                return ResourceManager.GetString("DataQualityGeoComputedClusterCaption", resourceCulture);
            }
        }


        public static string DataQualityIgnitionComputedCaption
        {
            get
            {
                return ResourceManager.GetString("DataQualityIgnitionComputedCaption", resourceCulture);
            }
        }


        public static string DataQualityIgnitionComputedClusterCaption
        {
            get
            {
                return ResourceManager.GetString("DataQualityIgnitionComputedClusterCaption", resourceCulture);
            }
        }


        /// <summary>
        /// Read like any other caption; this getter has no special handling for an unset value.
        /// </summary>
        public static string DataQualityNotSetCaption
        {
            get
            {
                return ResourceManager.GetString("DataQualityNotSetCaption", resourceCulture);
            }
        }


        public static string DataQualityOdometerComputedCaption
        {
            get
            {
                return ResourceManager.GetString("DataQualityOdometerComputedCaption", resourceCulture);
            }
        }


        public static string DataQualityProjectedCaption
        {
            get
            {
                return ResourceManager.GetString("DataQualityProjectedCaption", resourceCulture);
            }
        }


        public static string DataQualityTimeCapturedCaption
        {
            get
            {
                return ResourceManager.GetString("DataQualityTimeCapturedCaption", resourceCulture);
            }
        }


        public static string DataTransferLayoutTypeCaption
        {
            get
            {
                return ResourceManager.GetString("DataTransferLayoutTypeCaption", resourceCulture);
            }
        }


        /// <summary>
        /// Data-type label; no type resolution takes place.
        /// </summary>
        public static string DataTypeTitle
        {
            get
            {
                return ResourceManager.GetString("DataTypeTitle", resourceCulture);
            }
        }


        /// <summary>
        /// Plural and singular dimension titles: two keys, two lookups.
        /// </summary>
        public static string DataWarehouseOperationsUnitDimensionTitlePlural
        {
            get
            {
                return ResourceManager.GetString("DataWarehouseOperationsUnitDimensionTitlePlural", resourceCulture);
            }
        }


        public static string DataWarehouseOperationsUnitDimensionTitleSingular
        {
            get
            {
                return ResourceManager.GetString("DataWarehouseOperationsUnitDimensionTitleSingular", resourceCulture);
            }
        }


        /// <summary>
        /// Date range title; the getter holds no dates.
        /// </summary>
        public static string DateRangeTitle
        {
            get
            {
                return ResourceManager.GetString("DateRangeTitle", resourceCulture);
            }
        }


        public static string DateSentTitle
        {
            get
            {
                return ResourceManager.GetString("DateSentTitle", resourceCulture);
            }
        }


        /// <summary>
        /// Four date-time pattern strings follow; each is returned as stored text, and because the
        /// lookup takes resourceCulture, the pattern read can vary with that field.
        /// </summary>
        public static string DateTimeFormat
        {
            get
            {
                return ResourceManager.GetString("DateTimeFormat", resourceCulture);
            }
        }


        public static string DateTimeStringFormat
        {
            get
            {
                return ResourceManager.GetString("DateTimeStringFormat", resourceCulture);
            }
        }


        public static string DateTimeWithDayFormat
        {
            get
            {
                return ResourceManager.GetString("DateTimeWithDayFormat", resourceCulture);
            }
        }


        /// <summary>
        /// The zone-and-day variant is a separate key, not built by appending to
        /// DateTimeWithDayFormat.
        /// </summary>
        public static string DateTimeZoneWithDayFormat
        {
            get
            {
                return ResourceManager.GetString("DateTimeZoneWithDayFormat", resourceCulture);
            }
        }


        /// <summary>
        /// Single-day caption, distinct from the days-of-the-week caption further down.
        /// </summary>
        public static string DayCaption
        {
            get
            {
                return ResourceManager.GetString("DayCaption", resourceCulture);
            }
        }


        /// <summary>
        /// Title text only; no percentage is calculated.
        /// </summary>
        public static string DayOfWeekPercentTitle
        {
            get
            {
                return ResourceManager.GetString("DayOfWeekPercentTitle", resourceCulture);
            }
        }


        /// <summary>
        /// Plural and singular titles for the day-of-week service pattern use two keys.
        /// </summary>
        public static string DayOfWeekServicePatternEntityTitlePlural
        {
            get
            {
                return ResourceManager.GetString("DayOfWeekServicePatternEntityTitlePlural", resourceCulture);
            }
        }


        public static string DayOfWeekServicePatternEntityTitleSingular
        {
            get
            {
                return ResourceManager.GetString("DayOfWeekServicePatternEntityTitleSingular", resourceCulture);
            }
        }


        /// <summary>
        /// Seven single-letter day entries follow in alphabetical key order, Friday first, not in
        /// calendar order; each is fetched by its own key.
        /// </summary>
        public static string DayOfWeekSingleLetterFriday
        {
            get
            {
                return ResourceManager.GetString("DayOfWeekSingleLetterFriday", resourceCulture);
            }
        }


        public static string DayOfWeekSingleLetterMonday
        {
            get
            {
                return ResourceManager.GetString("DayOfWeekSingleLetterMonday", resourceCulture);
            }
        }


        public static string DayOfWeekSingleLetterSaturday
        {
            get
            {
                return ResourceManager.GetString("DayOfWeekSingleLetterSaturday", resourceCulture);
            }
        }


        public static string DayOfWeekSingleLetterSunday
        {
            get
            {
                return ResourceManager.GetString("DayOfWeekSingleLetterSunday", resourceCulture);
            }
        }


        public static string DayOfWeekSingleLetterThursday
        {
            get
            {
                return ResourceManager.GetString("DayOfWeekSingleLetterThursday", resourceCulture);
            }
        }


        public static string DayOfWeekSingleLetterTuesday
        {
            get
            {
                return ResourceManager.GetString("DayOfWeekSingleLetterTuesday", resourceCulture);
            }
        }


        /// <summary>
        /// The literal key and the property name are spelt the same; the lookup uses only the
        /// literal.
        /// </summary>
        public static string DayOfWeekSingleLetterWedenseday
        {
            get
            {
                return ResourceManager.GetString("DayOfWeekSingleLetterWedenseday", resourceCulture);
            }
        }


        /// <summary>
        /// The day-of-week title, the days-of-the-week caption and the pattern-type title below are
        /// three unrelated keys.
        /// </summary>
        public static string DayOfWeekTitle
        {
            get
            {
                return ResourceManager.GetString("DayOfWeekTitle", resourceCulture);
            }
        }


        public static string DaysOfTheWeekCaption
        {
            get
            {
                return ResourceManager.GetString("DaysOfTheWeekCaption", resourceCulture);
            }
        }


        public static string DaysOfWeekPatternTypeTitle
        {
            get
            {
                return ResourceManager.GetString("DaysOfWeekPatternTypeTitle", resourceCulture);
            }
        }


        /// <summary>
        /// Caption text only; whether days are required is not checked here.
        /// </summary>
        public static string DaysOfWeekRequiredCaption
        {
            get
            {
                return ResourceManager.GetString("DaysOfWeekRequiredCaption", resourceCulture);
            }
        }


        /// <summary>
        /// Caption for a validator; no validation runs in this getter.
        /// </summary>
        public static string DaysToArchiveRoutesValidatorCaption
        {
            get
            {
                return ResourceManager.GetString("DaysToArchiveRoutesValidatorCaption", resourceCulture);
            }
        }


        /// <summary>
        /// Three numbered category aliases follow; the number is part of each key string, so there
        /// is no indexed or computed lookup.
        /// </summary>
        public static string DefaultCategory1Alias
        {
            get
            {
                return ResourceManager.GetString("DefaultCategory1Alias", resourceCulture);
            }
        }


        public static string DefaultCategory2Alias
        {
            get
            {
                return ResourceManager.GetString("DefaultCategory2Alias", resourceCulture);
            }
        }


        public static string DefaultCategory3Alias
        {
            get
            {
                return ResourceManager.GetString("DefaultCategory3Alias", resourceCulture);
            }
        }


        /// <summary>
        /// Title text; reading it does not change resourceCulture or any other culture setting.
        /// </summary>
        public static string DefaultCultureTitle
        {
            get
            {
                return ResourceManager.GetString("DefaultCultureTitle", resourceCulture);
            }
        }


        /// <summary>
        /// Although named as an identifier, the value comes from the same text lookup as the
        /// display strings, so it is read with resourceCulture too.
        /// </summary>
        public static string DefaultEmptyPerspectiveIdentifier
        {
            get
            {
                return ResourceManager.GetString("DefaultEmptyPerspectiveIdentifier", resourceCulture);
            }
        }


        /// <summary>
        /// Caption and title for the default file name are separate keys, as are the two for the
        /// file path below.
        /// </summary>
        public static string DefaultFileNameCaption
        {
            get
            {
                return ResourceManager.GetString("DefaultFileNameCaption", resourceCulture);
            }
        }


        public static string DefaultFileNameTitle
        {
            get
            {
                return ResourceManager.GetString("DefaultFileNameTitle", resourceCulture);
            }
        }


        public static string DefaultFilePathCaption
        {
            get
            {
                return ResourceManager.GetString("DefaultFilePathCaption", resourceCulture);
            }
        }


        public static string DefaultFilePathTitle
        {
            get
            {
                return ResourceManager.GetString("DefaultFilePathTitle", resourceCulture);
            }
        }


        public static string DefaultReportingLocationTitle
        {
            get
            {
                return ResourceManager.GetString("DefaultReportingLocationTitle", resourceCulture);
            }
        }


        /// <summary>
        /// Size aliases 1 to 3 mirror the category aliases: three literal keys, no loop.
        /// </summary>
        public static string DefaultSize1Alias
        {
            get
            {
                return ResourceManager.GetString("DefaultSize1Alias", resourceCulture);
            }
        }


        public static string DefaultSize2Alias
        {
            get
            {
                return ResourceManager.GetString("DefaultSize2Alias", resourceCulture);
            }
        }


        public static string DefaultSize3Alias
        {
            get
            {
                return ResourceManager.GetString("DefaultSize3Alias", resourceCulture);
            }
        }


        /// <summary>
        /// Returned as stored; no values are inserted into it here.
        /// </summary>
        public static string DefaultsTitleFormatString
        {
            get
            {
                return ResourceManager.GetString("DefaultsTitleFormatString", resourceCulture);
            }
        }


        /// <summary>
        /// Error title for delete actions; no delete is attempted here.
        /// </summary>
        public static string DeleteActionErrorTitle
        {
            get
            {
                return ResourceManager.GetString("DeleteActionErrorTitle", resourceCulture);
            }
        }


        /// <summary>
        /// Stored text returned unchanged; filling in any child item details is left to the caller.
        /// </summary>
        public static string DeletedChildItemErrorFormat
        {
            get
            {
                return ResourceManager.GetString("DeletedChildItemErrorFormat", resourceCulture);
            }
        }


        /// <summary>
        /// The six-month and six-year captions are separate keys; no dates are compared in this
        /// class.
        /// </summary>
        public static string DeleteEntityWithHoursOfServiceLastSixMonthsCaption
        {
            get
            {
                return ResourceManager.GetString("DeleteEntityWithHoursOfServiceLastSixMonthsCaption", resourceCulture);
            }
        }


        public static string DeleteEntityWithInspectionLastSixYearsCaption
        {
            get
            {
                return ResourceManager.GetString("DeleteEntityWithInspectionLastSixYearsCaption", resourceCulture);
            }
        }


        /// <summary>
        /// Error text only; this getter deletes and checks nothing.
        /// </summary>
        public static string DeleteQuavitecEntityError
        {
            get
            {
                return ResourceManager.GetString("DeleteQuavitecEntityError", resourceCulture);
            }
        }


        /// <summary>
        /// Delimiter caption; the delimiter itself is not stored here.
        /// </summary>
        public static string DelimiterCaption
        {
            get
            {
                return ResourceManager.GetString("DelimiterCaption", resourceCulture);
            }
        }


        public static string DeliveryAdditionalServiceTime
        {
            get
            {
                return ResourceManager.GetString("DeliveryAdditionalServiceTime", resourceCulture);
            }
        }


        public static string DeliveryCaption
        {
            get
            {
                return ResourceManager.GetString("DeliveryCaption", resourceCulture);
            }
        }


        /// <summary>
        /// Delivery days has both a caption and a title, each under its own key.
        /// </summary>
        public static string DeliveryDaysCaption
        {
            get
            {
                return ResourceManager.GetString("DeliveryDaysCaption", resourceCulture);
            }
        }


        public static string DeliveryDaysTitle
        {
            get
            {
                return ResourceManager.GetString("DeliveryDaysTitle", resourceCulture);
            }
        }


        public static string DeliveryLocationTitle
        {
            get
            {
                return ResourceManager.GetString("DeliveryLocationTitle", resourceCulture);
            }
        }


        /// <summary>
        /// The increase title and the plain quantities title are separate keys.
        /// </summary>
        public static string DeliveryQuantitiesIncreaseTitle
        {
            get
            {
                return ResourceManager.GetString("DeliveryQuantitiesIncreaseTitle", resourceCulture);
            }
        }


        public static string DeliveryQuantitiesTitle
        {
            get
            {
                return ResourceManager.GetString("DeliveryQuantitiesTitle", resourceCulture);
            }
        }


        /// <summary>
        /// Returned as raw stored text; no variance is computed or inserted.
        /// </summary>
        public static string DeliveryQuantityVarianceFormat
        {
            get
            {
                return ResourceManager.GetString("DeliveryQuantityVarianceFormat", resourceCulture);
            }
        }


        public static string DepartedCaption
        {
            get
            {
                return ResourceManager.GetString("DepartedCaption", resourceCulture);
            }
        }


        /// <summary>
        /// Descriptor pattern returned unformatted.
        /// </summary>
        public static string DepartureDepotDescriptorFormat
        {
            get
            {
                return ResourceManager.GetString("DepartureDepotDescriptorFormat", resourceCulture);
            }
        }


        public static string DepartureDepotEntityTitlePlural
        {
            get
            {
                return ResourceManager.GetString("DepartureDepotEntityTitlePlural", resourceCulture);
            }
        }


        public static string DepartureDepotEntityTitleSingular
        {
            get
            {
                return ResourceManager.GetString("DepartureDepotEntityTitleSingular", resourceCulture);
            }
        }


        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DepartureDepotIconImage
        {
            get
            {
                // The departure depot icon goes through the same object-then-cast steps; if the
                // lookup returns null, the cast yields a null Bitmap rather than throwing.
                object obj = ResourceManager.GetObject("DepartureDepotIconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }


        /// <summary>
        /// The template pair uses keys distinct from the DepartureDepot pair above; the two sets
        /// are not linked.
        /// </summary>
        public static string DepartureDepotTemplateEntityTitlePlural
        {
            get
            {
                return ResourceManager.GetString("DepartureDepotTemplateEntityTitlePlural", resourceCulture);
            }
        }


        public static string DepartureDepotTemplateEntityTitleSingular
        {
            get
            {
                return ResourceManager.GetString("DepartureDepotTemplateEntityTitleSingular", resourceCulture);
            }
        }


        /// <summary>
        /// Tooltip text, fetched the same way as titles.
        /// </summary>
        public static string DepartureDepotTooltip
        {
            get
            {
                return ResourceManager.GetString("DepartureDepotTooltip", resourceCulture);
            }
        }


        /// <summary>
        /// Absolute and percentage difference titles are two keys; no value is computed here.
        /// </summary>
        public static string DepartureDifferenceTitle
        {
            get
            {
                return ResourceManager.GetString("DepartureDifferenceTitle", resourceCulture);
            }
        }


        public static string DeparturePercentageDifferenceTitle
        {
            get
            {
                return ResourceManager.GetString("DeparturePercentageDifferenceTitle", resourceCulture);
            }
        }


        /// <summary>
        /// Four departure-time titles (date, local date, local, plain) are looked up independently;
        /// the local variants do not convert any time.
        /// </summary>
        public static string DepartureTimeDateTitle
        {
            get
            {
                return ResourceManager.GetString("DepartureTimeDateTitle", resourceCulture);
            }
        }


        public static string DepartureTimeLocalDateTitle
        {
            get
            {
                return ResourceManager.GetString("DepartureTimeLocalDateTitle", resourceCulture);
            }
        }


        public static string DepartureTimeLocalTitle
        {
            get
            {
                return ResourceManager.GetString("DepartureTimeLocalTitle", resourceCulture);
            }
        }


        public static string DepartureTimeTitle
        {
            get
            {
                return ResourceManager.GetString("DepartureTimeTitle", resourceCulture);
            }
        }


        /// <summary>
        /// The two dependent-task captions (incorrect sequence, different route) are separate keys;
        /// no task order or route is examined here.
        /// </summary>
        public static string DependentTaskIncorrectSequenceCaption
        {
            get
            {
                return ResourceManager.GetString("DependentTaskIncorrectSequenceCaption", resourceCulture);
            }
        }


        public static string DependentTaskOnDifferentRouteCaption
        {
            get
            {
                return ResourceManager.GetString("DependentTaskOnDifferentRouteCaption", resourceCulture);
            }
        }


        public static string DepotEntityTitlePlural
        {
            get
            {
                return ResourceManager.GetString("DepotEntityTitlePlural", resourceCulture);
            }
        }


        /// <summary>
        /// A separate key from DepotEntityTitlePlural above; the two getters can return different
        /// text even though their names differ only by the trailing digit.
        /// </summary>
        public static string DepotEntityTitlePlural1
        {
            get
            {
                return ResourceManager.GetString("DepotEntityTitlePlural1", resourceCulture);
            }
        }


        public static string DepotEntityTitleSingular
        {
            get
            {
                return ResourceManager.GetString("DepotEntityTitleSingular", resourceCulture);
            }
        }


        /// <summary>
        /// The quantities title and the plural and singular quantity titles below are three
        /// distinct keys.
        /// </summary>
        public static string DepotEquipmentTypeQuantitiesTitle
        {
            get
            {
                return ResourceManager.GetString("DepotEquipmentTypeQuantitiesTitle", resourceCulture);
            }
        }


        public static string DepotEquipmentTypeQuantityPluralTitle
        {
            get
            {
                return ResourceManager.GetString("DepotEquipmentTypeQuantityPluralTitle", resourceCulture);
            }
        }


        public static string DepotEquipmentTypeQuantitySingularTitle
        {
            get
            {
                return ResourceManager.GetString("DepotEquipmentTypeQuantitySingularTitle", resourceCulture);
            }
        }


        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DepotIconImageSmall
        {
            get
            {
                // The small depot icon and the import icon below are each fetched on every read;
                // holders of the returned Bitmap get whatever object the manager returns.
                object obj = ResourceManager.GetObject("DepotIconImageSmall", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }


        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DepotImportIconImage
        {
            get
            {
                object obj = ResourceManager.GetObject("DepotImportIconImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }


        public static string DepotMapDescriptionFormat
        {
            get
            {
                return ResourceManager.GetString("DepotMapDescriptionFormat", resourceCulture);
            }
        }


        /// <summary>
        /// SKU plural and singular titles: two lookups, with no shared state beyond the manager and
        /// culture.
        /// </summary>
        public static string DepotSKUTitlePlural
        {
            get
            {
                return ResourceManager.GetString("DepotSKUTitlePlural", resourceCulture);
            }
        }


        public static string DepotSKUTitleSingular
        {
            get
            {
                return ResourceManager.GetString("DepotSKUTitleSingular", resourceCulture);
            }
        }


        public static string DepotTitle
        {
            get
            {
                return ResourceManager.GetString("DepotTitle", resourceCulture);
            }
        }


        /// <summary>
        /// Message text for an unmapped depot with no default; no mapping is checked here.
        /// </summary>
        public static string DepotUnmappedAndNoDefaultSpecified
        {
            get
            {
                return ResourceManager.GetString("DepotUnmappedAndNoDefaultSpecified", resourceCulture);
            }
        }


        public static string DepotViewCaption
        {
            get
            {
                return ResourceManager.GetString("DepotViewCaption", resourceCulture);
            }
        }


        /// <summary>
        /// Caption text only; no sorting happens here.
        /// </summary>
        public static string DescendingCaption
        {
            get
            {
                return ResourceManager.GetString("DescendingCaption", resourceCulture);
            }
        }


        public static string DescriptionTitle
        {
            get
            {
                return ResourceManager.GetString("DescriptionTitle", resourceCulture);
            }
        }


        /// <summary>
        /// Error text; no dispatch is validated by this getter.
        /// </summary>
        public static string DestinationDispatchViolationError
        {
            get
            {
                return ResourceManager.GetString("DestinationDispatchViolationError", resourceCulture);
            }
        }


        public static string DestinationTitle
        {
            get
            {
                return ResourceManager.GetString("DestinationTitle", resourceCulture);
            }
        }


        public static string DetachedCaption
        {
            get
            {
                return ResourceManager.GetString("DetachedCaption", resourceCulture);
            }
        }


        /// <summary>
        /// Error text; no device state is tracked here.
        /// </summary>
        public static string DeviceAlreadyLoadedError
        {
            get
            {
                return ResourceManager.GetString("DeviceAlreadyLoadedError", resourceCulture);
            }
        }


        /// <summary>
        /// The key literal is used as written; this getter reformats nothing.
        /// </summary>
        public static string DEVICELOWBATTERY_Description
        {
            get
            {
                return ResourceManager.GetString("DEVICELOWBATTERY_Description", resourceCulture);
            }
        }


        /// <summary>
        /// Format and title for the low-battery exception are separate lookups; nothing here
        /// combines them.
        /// </summary>
        public static string DeviceLowBatteryExceptionFormat
        {
            get
            {
                return ResourceManager.GetString("DeviceLowBatteryExceptionFormat", resourceCulture);
            }
        }


        public static string DeviceLowBatteryExceptionTitle
        {
            get
            {
                return ResourceManager.GetString("DeviceLowBatteryExceptionTitle", resourceCulture);
            }
        }


        /// <summary>
        /// The unplugged exception text and its title below are two separate keys.
        /// </summary>
        public static string DeviceUnpluggedException
        {
            get
            {
                return ResourceManager.GetString("DeviceUnpluggedException", resourceCulture);
            }
        }


        public static string DeviceUnpluggedExceptionTitle
        {
            get
            {
                return ResourceManager.GetString("DeviceUnpluggedExceptionTitle", resourceCulture);
            }
        }


        /// <summary>
        /// The trouble-code change text, format and title are three independent keys.
        /// </summary>
        public static string DiagnosticTroubleCodeEventChange
        {
            get
            {
                return ResourceManager.GetString("DiagnosticTroubleCodeEventChange", resourceCulture);
            }
        }


        public static string DiagnosticTroubleCodeExceptionFormat
        {
            get
            {
                return ResourceManager.GetString("DiagnosticTroubleCodeExceptionFormat", resourceCulture);
            }
        }


        public static string DiagnosticTroubleCodeExceptionTitle
        {
            get
            {
                return ResourceManager.GetString("DiagnosticTroubleCodeExceptionTitle", resourceCulture);
            }
        }


        public static string DisabledStateCaption
        {
            get
            {
                return ResourceManager.GetString("DisabledStateCaption", resourceCulture);
            }
        }


        public static string DisableIgnitionRequestedCaption
        {
            get
            {
                return ResourceManager.GetString("DisableIgnitionRequestedCaption", resourceCulture);
            }
        }


        /// <summary>
        /// The with-derate variant is a separate entry, not composed from the plain ignition
        /// caption above.
        /// </summary>
        public static string DisableIgnitionWithDerateRequestedCaption
        {
            get
            {
                return ResourceManager.GetString("DisableIgnitionWithDerateRequestedCaption", resourceCulture);
            }
        }


        /// <summary>
        /// A bare word key with no suffix, fetched the same way as the captions.
        /// </summary>
        public static string Disallowed
        {
            get
            {
                return ResourceManager.GetString("Disallowed", resourceCulture);
            }
        }


        /// <summary>
        /// Caption text; no dispatch status is read.
        /// </summary>
        public static string DispatchedCaption
        {
            get
            {
                return ResourceManager.GetString("DispatchedCaption", resourceCulture);
            }
        }


        /// <summary>
        /// First, last and middle name titles sit beside a whole-name title; each is its own key,
        /// and none is assembled from the others.
        /// </summary>
        public static string DispatcherFirstNameTitle
        {
            get
            {
                return ResourceManager.GetString("DispatcherFirstNameTitle", resourceCulture);
            }
        }


        public static string DispatcherLastNameTitle
        {
            get
            {
                return ResourceManager.GetString("DispatcherLastNameTitle", resourceCulture);
            }
        }


        public static string DispatcherMiddleNameTitle
        {
            get
            {
                return ResourceManager.GetString("DispatcherMiddleNameTitle", resourceCulture);
            }
        }


        public static string DispatcherNameTitle
        {
            get
            {
                return ResourceManager.GetString("DispatcherNameTitle", resourceCulture);
            }
        }


        /// <summary>
        /// The dispatcher property title and the dispatcher title below are distinct keys.
        /// </summary>
        public static string DispatcherPropertyTitle
        {
            get
            {
                return ResourceManager.GetString("DispatcherPropertyTitle", resourceCulture);
            }
        }


        public static string DispatcherTitle
        {
            get
            {
                return ResourceManager.GetString("DispatcherTitle", resourceCulture);
            }
        }


        /// <summary>
        /// The underscored key is passed through verbatim.
        /// </summary>
        public static string Dispatching_Menu_Title
        {
            get
            {
                return ResourceManager.GetString("Dispatching_Menu_Title", resourceCulture);
            }
        }


        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap DispatchRoutes
        {
            get
            {
                // DispatchRoutes is an image entry even though its name lacks an Icon or Image
                // suffix; its type comes from the Bitmap cast, not the key.
                object obj = ResourceManager.GetObject("DispatchRoutes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }


        public static string DispatchTitle
        {
            get
            {
                // Follows the same key-plus-resourceCulture pattern as every string getter above,
                // returning the text unchanged.
                return ResourceManager.GetString("DispatchTitle", resourceCulture);
            }
        }
    }
}
