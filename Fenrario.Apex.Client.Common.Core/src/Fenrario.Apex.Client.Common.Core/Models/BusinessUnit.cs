using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Microsoft.Practices.ServiceLocation;
using System.Globalization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "BusinessUnit", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class BusinessUnit : AggregateRootEntity, IStandardDescribableEntity, IEntityTypeAttributesAware
    {
        #region Private Fields

        [OptionalField]
        private ActiveAlertSettings ActiveAlertField;
        [OptionalField]
        private int? AlgoPerformanceStopLimitField;
        [OptionalField]
        private bool AllowRelatedEntityIdentifierSyncingField;
        [OptionalField]
        private bool CalculateOptimalRouteMetricsField;
        [OptionalField]
        private string Category1AliasField;
        [OptionalField]
        private string Category2AliasField;
        [OptionalField]
        private string Category3AliasField;
        [OptionalField]
        private ExternalDataFeedSettings DataFeedSettingsField;
        [OptionalField]
        private long? DefaultActiveAlertRecipientRegionEntityKeyField;
        [OptionalField]
        private DefaultSettings DefaultsField;
        [OptionalField]
        private string DescriptionField;
        [OptionalField]
        private bool DisplayInternationalTimeZonesField;
        [OptionalField]
        private bool GeocoderVendorSpecifiedField;
        [OptionalField]
        private string GeocoderVendor_GeocoderVendorField;
        [OptionalField]
        private HarshDrivingThreshold[] HarshDrivingThresholdsField;
        [OptionalField]
        private string IdentifierField;
        [OptionalField]
        private bool IgnoreSkuServiceTimeForBulkServiceField;
        [OptionalField]
        private bool InstallerWifiOnlyField;
        [OptionalField]
        private bool IsDeletedField;
        [OptionalField]
        private MeasurementOptions MeasurementOptionsField;
        [OptionalField]
        private BelbemexOneSettings BelbemexOneField;
        [OptionalField]
        private string Quantities_Field_EquivalencyDestinationSizeField;
        [OptionalField]
        private string Quantities_Field_EquivalencySourceSizeField;
        [OptionalField]
        private string Quantities_Field_UnitOfBulkServiceField;
        [OptionalField]
        private string Quantities_Field_UnitOfCostField;
        [OptionalField]
        private string Quantities_Field_UnitOfServiceField;
        [OptionalField]
        private string Quantities_Field_UnitOfWorkerActualsField;
        [OptionalField]
        private int QuantityPrecisionField;
        [OptionalField]
        private bool RttVendorSpecifiedField;
        [OptionalField]
        private string RttVendor_RttVendorField;
        [OptionalField]
        private string Size1AliasField;
        [OptionalField]
        private string Size2AliasField;
        [OptionalField]
        private string Size3AliasField;
        [OptionalField]
        private string UnplannedRouteAssignmentMode_UnplannedRouteRegionAssignmentModeField;
        [OptionalField]
        private bool UseCommunityEditsField;
        [OptionalField]
        private bool UseEquivalenciesField;
        [OptionalField]
        private bool UseLineItemsField;
        [OptionalField]
        private bool UseNavigationPathCalculatorField;

        private Country _country;

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// Creates a business unit whose equivalency destination size is Size2.
        /// </summary>
        public BusinessUnit()
        {
            EquivalencyDestinationSize = Quantities.Field.Size2;
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// Get/Set - ActiveAlert
        /// </summary>
        [DataMember]
        public ActiveAlertSettings ActiveAlert
        {
            get { return ActiveAlertField; }
            set
            {
                ActiveAlertField = value;
            }
        }

        /// <summary>
        /// Get/Set - AlgoPerformanceStopLimit
        /// </summary>
        [DataMember]
        public int? AlgoPerformanceStopLimit
        {
            get { return AlgoPerformanceStopLimitField; }
            set
            {
                AlgoPerformanceStopLimitField = value;
            }
        }

        /// <summary>
        /// Get/Set - AllowRelatedEntityIdentifierSyncing
        /// This preference controls automatic related entity identifier syncing.
        /// </summary>
        [DataMember]
        public bool AllowRelatedEntityIdentifierSyncing
        {
            get { return AllowRelatedEntityIdentifierSyncingField; }
            set
            {
                AllowRelatedEntityIdentifierSyncingField = value;
            }
        }

        /// <summary>
        /// Get/Set - CalculateOptimalRouteMetrics
        /// </summary>
        [DataMember]
        public bool CalculateOptimalRouteMetrics
        {
            get { return CalculateOptimalRouteMetricsField; }
            set
            {
                CalculateOptimalRouteMetricsField = value;
            }
        }

        /// <summary>
        /// Get/Set - Category1Alias
        /// </summary>
        [DataMember]
        public string Category1Alias
        {
            get { return Category1AliasField; }
            set
            {
                Category1AliasField = value;
            }
        }

        /// <summary>
        /// Get/Set - Category2Alias
        /// </summary>
        [DataMember]
        public string Category2Alias
        {
            get { return Category2AliasField; }
            set
            {
                Category2AliasField = value;
            }
        }

        /// <summary>
        /// Get/Set - Category3Alias
        /// </summary>
        [DataMember]
        public string Category3Alias
        {
            get { return Category3AliasField; }
            set
            {
                Category3AliasField = value;
            }
        }

        /// <summary>
        /// Get/Set - DataFeedSettings
        /// </summary>
        [DataMember]
        public ExternalDataFeedSettings DataFeedSettings
        {
            get { return DataFeedSettingsField; }
            set
            {
                DataFeedSettingsField = value;
            }
        }

        /// <summary>
        /// Get/Set - DefaultActiveAlertRecipientRegionEntityKey
        /// </summary>
        [DataMember]
        public long? DefaultActiveAlertRecipientRegionEntityKey
        {
            get { return DefaultActiveAlertRecipientRegionEntityKeyField; }
            set
            {
                DefaultActiveAlertRecipientRegionEntityKeyField = value;
            }
        }

        /// <summary>
        /// Get/Set - Defaults
        /// </summary>
        [DataMember]
        public DefaultSettings Defaults
        {
            get { return DefaultsField; }
            set
            {
                DefaultsField = value;
            }
        }

        /// <summary>
        /// Get/Set - Description
        /// </summary>
        [DataMember]
        public string Description
        {
            get { return DescriptionField; }
            set
            {
                DescriptionField = value;
            }
        }

        /// <summary>
        /// Get/Set - DisplayInternationalTimeZones
        /// </summary>
        [DataMember]
        public bool DisplayInternationalTimeZones
        {
            get { return DisplayInternationalTimeZonesField; }
            set
            {
                DisplayInternationalTimeZonesField = value;
            }
        }

        /// <summary>
        /// Get/Set - GeocoderVendorSpecified
        /// </summary>
        [DataMember]
        public bool GeocoderVendorSpecified
        {
            get { return GeocoderVendorSpecifiedField; }
            set
            {
                GeocoderVendorSpecifiedField = value;
            }
        }

        /// <summary>
        /// Get/Set - GeocoderVendor_GeocoderVendor
        /// </summary>
        [DataMember]
        public string GeocoderVendor_GeocoderVendor
        {
            get { return GeocoderVendor_GeocoderVendorField; }
            set
            {
                GeocoderVendor_GeocoderVendorField = value;
            }
        }

        /// <summary>
        /// Get/Set - GeocoderVendor
        /// </summary>
        [DataMember]
        public GeocoderVendor GeocoderVendor
        {
            get
            {
                GeocoderVendor vendor;
                Enum.TryParse(GeocoderVendor_GeocoderVendor, out vendor);
                return vendor;
            }
            set
            {
                GeocoderVendor_GeocoderVendor = value.ToString();
            }
        }

        /// <summary>
        /// Get/Set - HarshDrivingThresholds
        /// </summary>
        [DataMember]
        public HarshDrivingThreshold[] HarshDrivingThresholds
        {
            get { return HarshDrivingThresholdsField; }
            set
            {
                HarshDrivingThresholdsField = value;
            }
        }

        /// <summary>
        /// Get/Set - Identifier
        /// </summary>
        [DataMember]
        public string Identifier
        {
            get { return IdentifierField; }
            set
            {
                IdentifierField = value;
            }
        }

        /// <summary>
        /// Get/Set - IgnoreSkuServiceTimeForBulkService
        /// </summary>
        [DataMember]
        public bool IgnoreSkuServiceTimeForBulkService
        {
            get { return IgnoreSkuServiceTimeForBulkServiceField; }
            set
            {
                IgnoreSkuServiceTimeForBulkServiceField = value;
            }
        }

        /// <summary>
        /// Get/Set - InstallerWifiOnly
        /// </summary>
        [DataMember]
        public bool InstallerWifiOnly
        {
            get { return InstallerWifiOnlyField; }
            set
            {
                InstallerWifiOnlyField = value;
            }
        }

        /// <summary>
        /// Get/Set - IsDeleted
        /// </summary>
        [DataMember]
        public bool IsDeleted
        {
            get { return IsDeletedField; }
            set
            {
                IsDeletedField = value;
            }
        }

        /// <summary>
        /// Get/Set - MeasurementOptions
        /// </summary>
        [DataMember]
        public MeasurementOptions MeasurementOptions
        {
            get { return MeasurementOptionsField; }
            set
            {
                MeasurementOptionsField = value;
            }
        }

        /// <summary>
        /// Get/Set - BelbemexOne
        /// </summary>
        [DataMember]
        public BelbemexOneSettings BelbemexOne
        {
            get { return BelbemexOneField; }
            set
            {
                BelbemexOneField = value;
            }
        }
        
        /// <summary>
        /// Get/Set - Quantities_Field_EquivalencyDestinationSize
        /// </summary>
        [DataMember]
        public string Quantities_Field_EquivalencyDestinationSize
        {
            get { return Quantities_Field_EquivalencyDestinationSizeField; }
            set
            {
                Quantities_Field_EquivalencyDestinationSizeField = value;
            }
        }

        /// <summary>
        /// Get/Set - Quantities_Field_EquivalencySourceSize
        /// </summary>
        [DataMember]
        public string Quantities_Field_EquivalencySourceSize
        {
            get { return Quantities_Field_EquivalencySourceSizeField; }
            set
            {
                Quantities_Field_EquivalencySourceSizeField = value;
            }
        }

        /// <summary>
        /// Get/Set - Quantities_Field_UnitOfBulkService
        /// </summary>
        [DataMember]
        public string Quantities_Field_UnitOfBulkService
        {
            get { return Quantities_Field_UnitOfBulkServiceField; }
            set
            {
                Quantities_Field_UnitOfBulkServiceField = value;
            }
        }

        /// <summary>
        /// Get/Set - Quantities_Field_UnitOfCost
        /// </summary>
        [DataMember]
        public string Quantities_Field_UnitOfCost
        {
            get { return Quantities_Field_UnitOfCostField; }
            set
            {
                Quantities_Field_UnitOfCostField = value;
            }
        }

        /// <summary>
        /// Get/Set - Quantities_Field_UnitOfService
        /// </summary>
        [DataMember]
        public string Quantities_Field_UnitOfService
        {
            get { return Quantities_Field_UnitOfServiceField; }
            set
            {
                Quantities_Field_UnitOfServiceField = value;
            }
        }

        /// <summary>
        /// Get/Set - Quantities_Field_UnitOfWorkerActuals
        /// </summary>
        [DataMember]
        public string Quantities_Field_UnitOfWorkerActuals
        {
            get { return Quantities_Field_UnitOfWorkerActualsField; }
            set
            {
                Quantities_Field_UnitOfWorkerActualsField = value;
            }
        }

        /// <summary>
        /// Get/Set - EquivalencyDestinationSize
        /// </summary>
        [DataMember]
        public Quantities.Field EquivalencyDestinationSize
        {
            get
            {
                Quantities.Field @field;
                Enum.TryParse(Quantities_Field_EquivalencyDestinationSize, out @field);
                return @field;
            }
            set
            {
                Quantities_Field_EquivalencyDestinationSize = value.ToString();
            }
        }

        /// <summary>
        /// Get/Set - EquivalencySourceSize
        /// </summary>
        [DataMember]
        public Quantities.Field EquivalencySourceSize
        {
            get
            {
                Quantities.Field @field;
                Enum.TryParse(Quantities_Field_EquivalencySourceSize, out @field);
                return @field;
            }
            set
            {
                Quantities_Field_EquivalencySourceSize = value.ToString();
            }
        }

        /// <summary>
        /// Get/Set - UnitOfBulkService
        /// </summary>
        [DataMember]
        public Quantities.Field UnitOfBulkService
        {
            get
            {
                Quantities.Field @field;
                Enum.TryParse(Quantities_Field_UnitOfBulkService, out @field);
                return @field;
            }
            set
            {
                Quantities_Field_UnitOfBulkService = value.ToString();
            }
        }

        /// <summary>
        /// Get/Set - UnitOfCost
        /// </summary>
        [DataMember]
        public Quantities.Field UnitOfCost
        {
            get
            {
                Quantities.Field @field;
                Enum.TryParse(Quantities_Field_UnitOfCost, out @field);
                return @field;
            }
            set
            {
                Quantities_Field_UnitOfCost = value.ToString();
            }
        }

        /// <summary>
        /// Get/Set - UnitOfService
        /// </summary>
        [DataMember]
        public Quantities.Field UnitOfService
        {
            get
            {
                Quantities.Field @field;
                Enum.TryParse(Quantities_Field_UnitOfService, out @field);
                return @field;
            }
            set
            {
                Quantities_Field_UnitOfService = value.ToString();
            }
        }

        /// <summary>
        /// Get/Set - UnitOfWorkerActuals
        /// </summary>
        [DataMember]
        public Quantities.Field UnitOfWorkerActuals
        {
            get
            {
                Quantities.Field @field;
                Enum.TryParse(Quantities_Field_UnitOfWorkerActuals, out @field);
                return @field;
            }
            set
            {
                Quantities_Field_UnitOfWorkerActuals = value.ToString();
            }
        }

        /// <summary>
        /// Get/Set - QuantityPrecision
        /// </summary>
        [DataMember]
        public int QuantityPrecision
        {
            get { return QuantityPrecisionField; }
            set
            {
                QuantityPrecisionField = value;
            }
        }

        /// <summary>
        /// Get/Set - RttVendorSpecified
        /// </summary>
        [DataMember]
        public bool RttVendorSpecified
        {
            get { return RttVendorSpecifiedField; }
            set
            {
                RttVendorSpecifiedField = value;
            }
        }

        /// <summary>
        /// Get/Set - RttVendor_RttVendor
        /// </summary>
        [DataMember]
        public string RttVendor_RttVendor
        {
            get { return RttVendor_RttVendorField; }
            set
            {
                RttVendor_RttVendorField = value;
            }
        }

        /// <summary>
        /// Get/Set - RttVendor
        /// </summary>
        [DataMember]
        public RttVendor RttVendor
        {
            get
            {
                RttVendor vendor;
                Enum.TryParse(RttVendor_RttVendor, out vendor);
                return vendor;
            }
            set
            {
                RttVendor_RttVendor = value.ToString();
            }
        }

        /// <summary>
        /// Get/Set - Size1Alias
        /// </summary>
        [DataMember]
        public string Size1Alias
        {
            get { return Size1AliasField; }
            set
            {
                Size1AliasField = value;
            }
        }

        /// <summary>
        /// Get/Set - Size2Alias
        /// </summary>
        [DataMember]
        public string Size2Alias
        {
            get { return Size2AliasField; }
            set
            {
                Size2AliasField = value;
            }
        }

        /// <summary>
        /// Get/Set - Size3Alias
        /// </summary>
        [DataMember]
        public string Size3Alias
        {
            get { return Size3AliasField; }
            set
            {
                Size3AliasField = value;
            }
        }

        /// <summary>
        /// Get/Set - UnplannedRouteAssignmentMode_UnplannedRouteRegionAssignmentMode
        /// </summary>
        [DataMember]
        public string UnplannedRouteAssignmentMode_UnplannedRouteRegionAssignmentMode
        {
            get { return UnplannedRouteAssignmentMode_UnplannedRouteRegionAssignmentModeField; }
            set
            {
                UnplannedRouteAssignmentMode_UnplannedRouteRegionAssignmentModeField = value;
            }
        }

        /// <summary>
        /// Get/Set - UnplannedRouteRegionAssignmentMode
        /// This preference determines how the region of an unplanned/on-demand route
        /// is chosen: by its origin depot or by the primary region of its assigned equipment.
        /// </summary>
        [DataMember]
        public UnplannedRouteAssignmentMode UnplannedRouteRegionAssignmentMode
        {
            get
            {
                UnplannedRouteAssignmentMode mode;
                Enum.TryParse(UnplannedRouteAssignmentMode_UnplannedRouteRegionAssignmentMode, out mode);
                return mode;
            }
            set
            {
                UnplannedRouteAssignmentMode_UnplannedRouteRegionAssignmentMode = value.ToString();
            }
        }

        /// <summary>
        /// Get/Set - UseCommunityEdits
        /// </summary>
        [DataMember]
        public bool UseCommunityEdits
        {
            get { return UseCommunityEditsField; }
            set
            {
                UseCommunityEditsField = value;
            }
        }

        /// <summary>
        /// Get/Set - UseEquivalencies
        /// </summary>
        [DataMember]
        public bool UseEquivalencies
        {
            get { return UseEquivalenciesField; }
            set
            {
                UseEquivalenciesField = value;
            }
        }

        /// <summary>
        /// Get/Set - UseLineItems
        /// </summary>
        [DataMember]
        public bool UseLineItems
        {
            get { return UseLineItemsField; }
            set
            {
                UseLineItemsField = value;
            }
        }

        /// <summary>
        /// Get/Set - UseNavigationPathCalculator
        /// </summary>
        [DataMember]
        public bool UseNavigationPathCalculator
        {
            get { return UseNavigationPathCalculatorField; }
            set
            {
                UseNavigationPathCalculatorField = value;
            }
        }

        /// <summary>
        /// The DefaultDistanceUnit for the business unit.
        /// </summary>
        public string DefaultDistanceUnit
        {
            get { return MeasurementOptions.DistanceUnit.ToLocalizedString(); }
        }

        /// <summary>
        /// The DefaultLengthUnit for the business unit.
        /// </summary>
        public string DefaultLengthUnit
        {
            get { return MeasurementOptions.LengthUnit.ToLocalizedString(); }
        }

        /// <summary>
        /// The DefaultSpeedUnit for the business unit.
        /// </summary>
        public string DefaultSpeedUnit
        {
            get { return MeasurementOptions.SpeedUnit.ToLocalizedString(); }
        }

        /// <summary>
        /// The DefaultWeightUnit for the business unit.
        /// </summary>
        public string DefaultWeightUnit
        {
            get { return MeasurementOptions.WeightUnit.ToLocalizedString(); }
        }

        /// <summary>
        /// The DefaultLiquidVolumeUnit for the business unit.
        /// </summary>
        public string DefaultLiquidVolumeUnit
        {
            get { return MeasurementOptions.LiquidVolumeUnit.ToLocalizedString(); }
        }

        /// <summary>
        /// The DefaultFuelEconomyUnit for the business unit.
        /// </summary>
        public string DefaultFuelEconomyUnit
        {
            get { return MeasurementOptions.FuelEconomyUnit.ToLocalizedString(); }
        }

        /// <summary>
        /// The DefaultTemperatureUnit for the business unit.
        /// </summary>
        public string DefaultTemperatureUnit
        {
            get { return MeasurementOptions.TemperatureUnit.ToLocalizedString(); }
        }

        /// <summary>
        /// The DefaultCountry used for the business unit.
        /// </summary>
        public Country DefaultCountry
        {
            get
            {
                if (_country == null)
                {
                    var countryService = ServiceLocator.Current.GetInstance<ICountryDataService>();

                    if (string.IsNullOrEmpty(Defaults.CountryISO3Abbr))
                    {
                        _country = (countryService.RetrieveCountryByISO3Abbr("USA"));
                    }
                    else
                        _country = (countryService.RetrieveCountryByISO3Abbr(Defaults.CountryISO3Abbr));
                }

                return _country;
            }

            set
            {
                if (_country != value)
                {
                    _country = value;
                    Defaults.CountryISO3Abbr = _country.ISO3Abbr;
                }
            }
        }

        /// <summary>
        /// Gets/Sets the default role for entities created through the Belbemex One application.
        /// </summary>
        public Role BelbemexOneDefaultRole
        {
            get { return EntityLookupTool.LookupEntityByKey<Role>(this.BelbemexOne?.DefaultRoleEntityKey); }
            set
            {
                (this.BelbemexOne ?? (this.BelbemexOne = new BelbemexOneSettings())).DefaultRoleEntityKey = (value != null) ? value.EntityKey : (long?)null;
                this.RaisePropertyChanged("BelbemexOneDefaultRole");
            }
        }

        /// <summary>
        /// Gets/Sets the default region for entities created through the Belbemex One application.
        /// </summary>
        public Region BelbemexOneDefaultEntityCreateInRegion
        {
            get { return EntityLookupTool.LookupEntityByKey<Region>(this.BelbemexOne?.DefaultEntityCreateInRegionEntityKey); }
            set
            {
                (this.BelbemexOne ?? (this.BelbemexOne = new BelbemexOneSettings())).DefaultEntityCreateInRegionEntityKey = (value != null) ? value.EntityKey : (long?)null;
                this.RaisePropertyChanged("BelbemexOneDefaultEntityCreateInRegion");
            }
        }

        /// <summary>
        /// The default line item type for the business unit in a human-friendly labeling format.
        /// </summary>
        public string LocalizedDefaultLineItemType
        {
            get
            {
                return this.Defaults.LineItemType.ToLocalizedString();
            }
        }

        /// <summary>
        /// The alias of the size used as the unit of cost.
        /// </summary>
        public string AliasedDefaultCostUnit
        {
            get
            {
                switch (UnitOfCost)
                {
                    case Quantities.Field.Size1:
                        return Size1Alias;

                    case Quantities.Field.Size2:
                        return Size2Alias;

                    case Quantities.Field.Size3:
                        return Size3Alias;

                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// The alias of the size used as the unit of service.
        /// </summary>
        public string AliasedDefaultServiceUnit
        {
            get
            {
                switch (UnitOfService)
                {
                    case Quantities.Field.Size1:
                        return Size1Alias;

                    case Quantities.Field.Size2:
                        return Size2Alias;

                    case Quantities.Field.Size3:
                        return Size3Alias;

                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// The alias of the size used as the unit of bulk service.
        /// </summary>
        public string AliasedDefaultBulkServiceUnit
        {
            get
            {
                switch (UnitOfBulkService)
                {
                    case Quantities.Field.Size1:
                        return Size1Alias;

                    case Quantities.Field.Size2:
                        return Size2Alias;

                    case Quantities.Field.Size3:
                        return Size3Alias;

                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// The alias of the size used as the unit of worker actuals.
        /// </summary>
        public string AliasedDefaultWorkerActualsUnit
        {
            get
            {
                switch (UnitOfWorkerActuals)
                {
                    case Quantities.Field.Size1:
                        return Size1Alias;

                    case Quantities.Field.Size2:
                        return Size2Alias;

                    case Quantities.Field.Size3:
                        return Size3Alias;

                    default:
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// The default alias of Size1.
        /// </summary>
        public static string DefaultSize1Alias
        {
            get { return ProjectResources.DefaultSize1Alias; }
        }

        /// <summary>
        /// The default alias of Size2.
        /// </summary>
        public static string DefaultSize2Alias
        {
            get { return ProjectResources.DefaultSize2Alias; }
        }

        /// <summary>
        /// The default alias of Size3.
        /// </summary>
        public static string DefaultSize3Alias
        {
            get { return ProjectResources.DefaultSize3Alias; }
        }

        /// <summary>
        /// The default alias of Category1.
        /// </summary>
        public static string DefaultCategory1Alias
        {
            get { return ProjectResources.DefaultCategory1Alias; }
        }

        /// <summary>
        /// The default alias of Category2.
        /// </summary>
        public static string DefaultCategory2Alias
        {
            get { return ProjectResources.DefaultCategory2Alias; }
        }

        /// <summary>
        /// The default alias of Category3.
        /// </summary>
        public static string DefaultCategory3Alias
        {
            get { return ProjectResources.DefaultCategory3Alias; }
        }

        /// <summary>
        /// The native name of the business unit's default culture.
        /// </summary>
        public string LocalizedDefaultCulture
        {
            get { return CultureInfo.GetCultureInfo(Defaults.CultureName).NativeName; }
        }

        public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();
        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();
        public static StringValidationRule Size1AliasValidator = new StringValidationRule { Required = true, MaxLength = 32, ValidatedProperty = ProjectResources.QuantitiesSize1AliasTitle };
        public static IntegerValidationRule AlgoPerformanceStopLimitValidator = new IntegerValidationRule { MinValue = 100, MaxValue = 10000, AllowNullValue = true, ValidatedProperty = ProjectResources.AlgoPerformanceStopLimitTitle };
        public static StringValidationRule Size2AliasValidator = new StringValidationRule { Required = true, MaxLength = 32, ValidatedProperty = ProjectResources.QuantitiesSize2AliasTitle };
        public static StringValidationRule Size3AliasValidator = new StringValidationRule { Required = true, MaxLength = 32, ValidatedProperty = ProjectResources.QuantitiesSize3AliasTitle };
        public static StringValidationRule Category1AliasValidator = new StringValidationRule { Required = true, MaxLength = 32, ValidatedProperty = ProjectResources.Category1AliasTitle };
        public static StringValidationRule Category2AliasValidator = new StringValidationRule { Required = true, MaxLength = 32, ValidatedProperty = ProjectResources.Category2AliasTitle };
        public static StringValidationRule Category3AliasValidator = new StringValidationRule { Required = true, MaxLength = 32, ValidatedProperty = ProjectResources.Category3AliasTitle };
        public static IntegerValidationRule QuantityPrecisionValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 6, ValidatedProperty = ProjectResources.SizePrecisionTitle };
        public static IntegerValidationRule EarlyServiceStartBufferValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 180, ValidatedProperty = ProjectResources.EarlyServiceStartBufferTitle };
        public static IntegerValidationRule LateServiceStartBufferValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 180, ValidatedProperty = ProjectResources.LateServiceStartBufferTitle };
        public static IntegerValidationRule MissedServiceWindowGracePeriodValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 60, ValidatedProperty = ProjectResources.MissedServiceWindowGracePeriod };
        public static IntegerValidationRule MissedServiceWindowAdditionalGracePeriodValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 60, ValidatedProperty = ProjectResources.MissedServiceWindowAdditionalGracePeriod };
        public static EmailAddressValidationRule SenderEmailAddressValidator = new EmailAddressValidationRule { MaxLength = 128, Required = true, ValidatedProperty = ProjectResources.SenderEmailAddressTitle };

        #endregion Public Properties

        #region Public Methods
        
        /// <summary>
        /// Gets a string representation of this business unit.
        /// </summary>
        /// <returns>The useful description of this business unit.</returns>
        public override string ToString()
        {
            return EntityDescriber.Describe(this);
        }

        #endregion Public Methods

        #region EntityInfoAttributes

        /// <summary>
        /// Entity attributes defining various behavioral and presentational metadata
        /// meta details about this type.
        /// </summary>
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.BusinessUnitEntityTitlePlural,
            TitleSingular = ProjectResources.BusinessUnitEntityTitleSingular,
            IconImageSmall = ProjectResources.BusinessUnitIconImageSmall,
            FunctionalGroup = EntityFunctionalGroup.Administration,
            HasPermissions = true,
            HasImportOptions = false,
            HasImportPermission = false,
            IsCacheable = true,
            IsSmartSearchable = true
        };

        #endregion

        #region Nested Types

        [Serializable]
        [DebuggerStepThrough]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "BusinessUnit.ActiveAlertSettings", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public class ActiveAlertSettings : DataTransferObject
        {
            [OptionalField]
            private string AlertDateFormat_DateFormatField;
            [OptionalField]
            private string AlertTimeFormat_TimeFormatField;
            [OptionalField]
            private int DisplayQuantityPrecisionField;
            [OptionalField]
            private TimeSpan EarlyServiceStartBufferField;
            [OptionalField]
            private byte[] EmailTemplateImage1Field;
            [OptionalField]
            private byte[] EmailTemplateImage2Field;
            [OptionalField]
            private TimeSpan LateServiceStartBufferField;
            [OptionalField]
            private TimeSpan MissedServiceWindowAdditionalGracePeriodField;
            [OptionalField]
            private TimeSpan MissedServiceWindowGracePeriodField;
            [OptionalField]
            private string Quantities_Field_DisplayQuantityUnitField;
            [OptionalField]
            private string RoundToNearest_ServiceStartBufferRoundingField;
            [OptionalField]
            private long? SenderEmailAddressEntityKeyField;
            [OptionalField]
            private MessagingProviderSettings SmsProviderSettingsField;
            [OptionalField]
            private TimeSpan UnscheduledStopCancellationThresholdField;

            /// <summary>
            /// Creates the settings with a 15 minute service start buffer and grace period,
            /// quarter-hour rounding and a 4 hour unscheduled stop cancellation threshold.
            /// </summary>
            public ActiveAlertSettings()
            {
                DisplayQuantityUnit = Quantities.Field.Size1;
                DisplayQuantityPrecision = 0;
                DateFormat = AlertDateFormat.MonthDayYear;
                TimeFormat = AlertTimeFormat.TwelveHour;
                EarlyServiceStartBuffer = new TimeSpan(0, 15, 0);
                LateServiceStartBuffer = new TimeSpan(0, 15, 0);
                ServiceStartBufferRounding = RoundToNearest.QuarterHour;
                MissedServiceWindowGracePeriod = new TimeSpan(0, 15, 0);
                MissedServiceWindowAdditionalGracePeriod = new TimeSpan(0, 15, 0);
                UnscheduledStopCancellationThreshold = new TimeSpan(4, 0, 0);
            }

            [DataMember]
            public string AlertDateFormat_DateFormat
            {
                get { return AlertDateFormat_DateFormatField; }
                set
                {
                    AlertDateFormat_DateFormatField = value;
                }
            }

            [DataMember]
            public string AlertTimeFormat_TimeFormat
            {
                get { return AlertTimeFormat_TimeFormatField; }
                set
                {
                    AlertTimeFormat_TimeFormatField = value;
                }
            }

            [DataMember]
            public int DisplayQuantityPrecision
            {
                get { return DisplayQuantityPrecisionField; }
                set
                {
                    DisplayQuantityPrecisionField = value;
                }
            }

            [DataMember]
            public TimeSpan EarlyServiceStartBuffer
            {
                get { return EarlyServiceStartBufferField; }
                set
                {
                    EarlyServiceStartBufferField = value;
                }
            }

            [DataMember]
            public byte[] EmailTemplateImage1
            {
                get { return EmailTemplateImage1Field; }
                set
                {
                    EmailTemplateImage1Field = value;
                }
            }

            [DataMember]
            public byte[] EmailTemplateImage2
            {
                get { return EmailTemplateImage2Field; }
                set
                {
                    EmailTemplateImage2Field = value;
                }
            }

            [DataMember]
            public TimeSpan LateServiceStartBuffer
            {
                get { return LateServiceStartBufferField; }
                set
                {
                    LateServiceStartBufferField = value;
                }
            }

            [DataMember]
            public TimeSpan MissedServiceWindowAdditionalGracePeriod
            {
                get { return MissedServiceWindowAdditionalGracePeriodField; }
                set
                {
                    MissedServiceWindowAdditionalGracePeriodField = value;
                }
            }

            [DataMember]
            public TimeSpan MissedServiceWindowGracePeriod
            {
                get { return MissedServiceWindowGracePeriodField; }
                set
                {
                    MissedServiceWindowGracePeriodField = value;
                }
            }

            [DataMember]
            public string Quantities_Field_DisplayQuantityUnit
            {
                get { return Quantities_Field_DisplayQuantityUnitField; }
                set
                {
                    Quantities_Field_DisplayQuantityUnitField = value;
                }
            }

            [DataMember]
            public string RoundToNearest_ServiceStartBufferRounding
            {
                get { return RoundToNearest_ServiceStartBufferRoundingField; }
                set
                {
                    RoundToNearest_ServiceStartBufferRoundingField = value;
                }
            }

            [DataMember]
            public long? SenderEmailAddressEntityKey
            {
                get { return SenderEmailAddressEntityKeyField; }
                set
                {
                    SenderEmailAddressEntityKeyField = value;
                }
            }

            [DataMember]
            public MessagingProviderSettings SmsProviderSettings
            {
                get { return SmsProviderSettingsField; }
                set
                {
                    SmsProviderSettingsField = value;
                }
            }

            [DataMember]
            public TimeSpan UnscheduledStopCancellationThreshold
            {
                get { return UnscheduledStopCancellationThresholdField; }
                set
                {
                    UnscheduledStopCancellationThresholdField = value;
                }
            }

            [DataMember]
            public AlertDateFormat DateFormat
            {
                get
                {
                    AlertDateFormat format;
                    Enum.TryParse(AlertDateFormat_DateFormat, out format);
                    return format;
                }
                set
                {
                    AlertDateFormat_DateFormat = value.ToString();
                }
            }

            [DataMember]
            public AlertTimeFormat TimeFormat
            {
                get
                {
                    AlertTimeFormat format;
                    Enum.TryParse(AlertTimeFormat_TimeFormat, out format);
                    return format;
                }
                set
                {
                    AlertTimeFormat_TimeFormat = value.ToString();
                }
            }

            [DataMember]
            public Quantities.Field DisplayQuantityUnit
            {
                get
                {
                    Quantities.Field @field;
                    Enum.TryParse(Quantities_Field_DisplayQuantityUnit, out @field);
                    return @field;
                }
                set
                {
                    Quantities_Field_DisplayQuantityUnit = value.ToString();
                }
            }

            [DataMember]
            public RoundToNearest ServiceStartBufferRounding
            {
                get
                {
                    RoundToNearest rounding;
                    Enum.TryParse(RoundToNearest_ServiceStartBufferRounding, out rounding);
                    return rounding;
                }
                set
                {
                    RoundToNearest_ServiceStartBufferRounding = value.ToString();
                }
            }
        }

        [Serializable]
        [DebuggerStepThrough]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "BusinessUnit.MessagingProviderSettings", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public class MessagingProviderSettings : DataTransferObject
        {
            [OptionalField]
            private string AccountKeyField;
            [OptionalField]
            private string AccountTokenField;
            [OptionalField]
            private string BusinessUnit_MessagingProviderType_ProviderTypeField;
            [OptionalField]
            private bool GetPhoneNumbersFromAPIField;
            [OptionalField]
            private string PhoneNumbersField;

            [DataMember]
            public string AccountKey
            {
                get { return AccountKeyField; }
                set
                {
                    AccountKeyField = value;
                }
            }

            [DataMember]
            public string AccountToken
            {
                get { return AccountTokenField; }
                set
                {
                    AccountTokenField = value;
                }
            }

            [DataMember]
            public string BusinessUnit_MessagingProviderType_ProviderType
            {
                get { return BusinessUnit_MessagingProviderType_ProviderTypeField; }
                set
                {
                    BusinessUnit_MessagingProviderType_ProviderTypeField = value;
                }
            }

            [DataMember]
            public bool GetPhoneNumbersFromAPI
            {
                get { return GetPhoneNumbersFromAPIField; }
                set
                {
                    GetPhoneNumbersFromAPIField = value;
                }
            }

            [DataMember]
            public string PhoneNumbers
            {
                get { return PhoneNumbersField; }
                set
                {
                    PhoneNumbersField = value;
                }
            }

            [DataMember]
            public MessagingProviderType ProviderType
            {
                get
                {
                    MessagingProviderType providerType;
                    Enum.TryParse(BusinessUnit_MessagingProviderType_ProviderType, out providerType);
                    return providerType;
                }
                set
                {
                    BusinessUnit_MessagingProviderType_ProviderType = value.ToString();
                }
            }
        }

        [Serializable]
        [DebuggerStepThrough]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "BusinessUnit.ExternalDataFeedSettings", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public class ExternalDataFeedSettings : DataTransferObject
        {
            [OptionalField]
            private string BusinessUnit_DataFeedMessageContentType_MessageContentTypeField;
            [OptionalField]
            private string DataFeedUrlField;
            [OptionalField]
            private bool EnableAuthorizationField;
            [OptionalField]
            private bool ExternalDataFeedEnabledField;
            [OptionalField]
            private DataFeedMessageHeader[] HeadersField;
            [OptionalField]
            private string PasswordField;
            [OptionalField]
            private string UsernameField;

            [DataMember]
            public string BusinessUnit_DataFeedMessageContentType_MessageContentType
            {
                get { return BusinessUnit_DataFeedMessageContentType_MessageContentTypeField; }
                set
                {
                    BusinessUnit_DataFeedMessageContentType_MessageContentTypeField = value;
                }
            }

            [DataMember]
            public string DataFeedUrl
            {
                get { return DataFeedUrlField; }
                set
                {
                    DataFeedUrlField = value;
                }
            }

            [DataMember]
            public bool EnableAuthorization
            {
                get { return EnableAuthorizationField; }
                set
                {
                    EnableAuthorizationField = value;
                }
            }

            [DataMember]
            public bool ExternalDataFeedEnabled
            {
                get { return ExternalDataFeedEnabledField; }
                set
                {
                    ExternalDataFeedEnabledField = value;
                }
            }

            [DataMember]
            public DataFeedMessageHeader[] Headers
            {
                get { return HeadersField; }
                set
                {
                    HeadersField = value;
                }
            }

            [DataMember]
            public string Password
            {
                get { return PasswordField; }
                set
                {
                    PasswordField = value;
                }
            }

            [DataMember]
            public string Username
            {
                get { return UsernameField; }
                set
                {
                    UsernameField = value;
                }
            }

            [DataMember]
            public DataFeedMessageContentType MessageContentType
            {
                get
                {
                    DataFeedMessageContentType contentType;
                    Enum.TryParse(BusinessUnit_DataFeedMessageContentType_MessageContentType, out contentType);
                    return contentType;
                }
                set
                {
                    BusinessUnit_DataFeedMessageContentType_MessageContentType = value.ToString();
                }
            }
        }

        [Serializable]
        [DebuggerStepThrough]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "BusinessUnit.DataFeedMessageHeader", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public class DataFeedMessageHeader : DataTransferObject
        {
            [OptionalField]
            private string NameField;
            [OptionalField]
            private string ValueField;

            [DataMember]
            public string Name
            {
                get { return NameField; }
                set
                {
                    NameField = value;
                }
            }

            [DataMember]
            public string Value
            {
                get { return ValueField; }
                set
                {
                    ValueField = value;
                }
            }
        }

        [Serializable]
        [DebuggerStepThrough]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "BusinessUnit.DefaultSettings", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public class DefaultSettings : DataTransferObject
        {
            [OptionalField]
            private string CountryISO3AbbrField;
            [OptionalField]
            private string CultureNameField;
            [OptionalField]
            private string LineItemType_LineItemTypeField;

            [DataMember]
            public string CountryISO3Abbr
            {
                get { return CountryISO3AbbrField; }
                set
                {
                    CountryISO3AbbrField = value;
                }
            }

            [DataMember]
            public string CultureName
            {
                get { return CultureNameField; }
                set
                {
                    CultureNameField = value;
                }
            }

            [DataMember]
            public string LineItemType_LineItemType
            {
                get { return LineItemType_LineItemTypeField; }
                set
                {
                    LineItemType_LineItemTypeField = value;
                }
            }

            [DataMember]
            public LineItemType LineItemType
            {
                get
                {
                    LineItemType lineItemType;
                    Enum.TryParse(LineItemType_LineItemType, out lineItemType);
                    return lineItemType;
                }
                set
                {
                    LineItemType_LineItemType = value.ToString();
                }
            }
        }

        [Serializable]
        [DebuggerStepThrough]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "BusinessUnit.BelbemexOneSettings", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public class BelbemexOneSettings : DataTransferObject
        {
            [OptionalField]
            private long? DefaultEntityCreateInRegionEntityKeyField;
            [OptionalField]
            private long? DefaultRoleEntityKeyField;

            [DataMember]
            public long? DefaultEntityCreateInRegionEntityKey
            {
                get { return DefaultEntityCreateInRegionEntityKeyField; }
                set
                {
                    DefaultEntityCreateInRegionEntityKeyField = value;
                }
            }

            [DataMember]
            public long? DefaultRoleEntityKey
            {
                get { return DefaultRoleEntityKeyField; }
                set
                {
                    DefaultRoleEntityKeyField = value;
                }
            }
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "BusinessUnit.AlertDateFormat", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public enum AlertDateFormat
        {
            [EnumMember]
            MonthDayYear = 0,
            [EnumMember]
            MonthDayShortYear = 1,
            [EnumMember]
            DayMonthYear = 2,
            [EnumMember]
            YearMonthDay = 3,
            [EnumMember]
            DayMonthAbbreviationYear = 4,
            [EnumMember]
            YearMonthAbbreviationDay = 5,
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "BusinessUnit.AlertTimeFormat", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public enum AlertTimeFormat
        {
            [EnumMember]
            TwelveHour = 0,
            [EnumMember]
            TwentyFourHour = 1,
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "BusinessUnit.DataFeedMessageContentType", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public enum DataFeedMessageContentType
        {
            [EnumMember]
            TextPlain = 0,
            [EnumMember]
            ApplicationJson = 1,
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "BusinessUnit.EmailAddressStatus", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public enum EmailAddressStatus
        {
            [EnumMember]
            WaitingForVerification = 0,
            [EnumMember]
            Verified = 1,
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "BusinessUnit.MessagingProviderType", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public enum MessagingProviderType
        {
            [EnumMember]
            Default = 0,
            [EnumMember]
            Twilio = 1,
            [EnumMember]
            Nexmo = 2,
            [EnumMember]
            Plivo = 3,
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "BusinessUnit.RoundToNearest", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public enum RoundToNearest
        {
            [EnumMember]
            Minute = 0,
            [EnumMember]
            FiveMinutes = 1,
            [EnumMember]
            QuarterHour = 2,
            [EnumMember]
            HalfHour = 3,
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "BusinessUnit.UnplannedRouteAssignmentMode", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public enum UnplannedRouteAssignmentMode
        {
            [EnumMember]
            DeterminedByOriginDepot = 0,
            [EnumMember]
            DeterminedByEquipmentPrimaryRegion = 1,
        }

        #endregion Nested Types
    }
}
