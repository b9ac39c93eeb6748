using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.Serialization;
using System.Windows.Controls;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [SuppressMessage("Microsoft.Performance", "CA1818:DoNotConcatenateStringsInsideLoops")]
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "EquipmentType", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class EquipmentType : VisibleInMultipleRegionsAggregateRootEntity, IStandardDescribableEntity, IEntityTypeAttributesAware
    {
        [OptionalField]
        private double AdjustServiceTimePercentField;

        [OptionalField]
        private TimeSpan AdjustTravelTimePerStopField;

        [OptionalField]
        private Distance AdjustTravelTimePerStopDistanceField;

        [OptionalField]
        private double AdjustTravelTimePercentField;

        [OptionalField]
        private AlternativeDeliveryVehicle AlternativeDeliveryVehicleField;

        [OptionalField]
        private double AverageFuelConsumptionField;

        [OptionalField]
        private Quantities CapacityField;

        [OptionalField]
        private double CarbonFactorField;

        [OptionalField]
        private EquipmentTypeCompartment[] CompartmentsField;

        [OptionalField]
        private string DescriptionField;

        [OptionalField]
        private string EquipmentClassification_ClassificationField;

        [OptionalField]
        private bool ExemptFromTollsField;

        [OptionalField]
        private double FixedCostField;

        [OptionalField]
        private Length HeightField;

        [OptionalField]
        private double HourlyCostField;

        [OptionalField]
        private string IdentifierField;

        [OptionalField]
        private LiquidVolume IdlingFuelUsagePerHourField;

        [OptionalField]
        private bool IsDeletedField;

        [OptionalField]
        private Length LengthField;

        [OptionalField]
        private int? NumberOfAxlesField;

        [OptionalField]
        private Guid? BelbemexOneGuidField;

        [OptionalField]
        private bool PowerUnitField;

        [OptionalField]
        private bool RestrictedCommercialRoadsField;

        [OptionalField]
        private bool RestrictedHeightWeightField;

        [OptionalField]
        private bool RestrictedTimeOfDayField;

        [OptionalField]
        private BrimetoEquipmentTypeRoutingOptions BrimetoRoutingOptionsField;

        [OptionalField]
        private string BrimetoVehicleGroupIdField;

        [OptionalField]
        private DistanceCost VariableCostField;

        [OptionalField]
        private Weight WeightField;

        [OptionalField]
        private Length WidthField;

        [DataMember]
        public double AdjustServiceTimePercent
        {
            get { return AdjustServiceTimePercentField; }
            set { AdjustServiceTimePercentField = value; }
        }

        [DataMember]
        public TimeSpan AdjustTravelTimePerStop
        {
            get { return AdjustTravelTimePerStopField; }
            set { AdjustTravelTimePerStopField = value; }
        }

        [DataMember]
        public Distance AdjustTravelTimePerStopDistance
        {
            get { return AdjustTravelTimePerStopDistanceField; }
            set { AdjustTravelTimePerStopDistanceField = value; }
        }

        [DataMember]
        public double AdjustTravelTimePercent
        {
            get { return AdjustTravelTimePercentField; }
            set { AdjustTravelTimePercentField = value; }
        }

        [DataMember]
        public AlternativeDeliveryVehicle AlternativeDeliveryVehicle
        {
            get { return AlternativeDeliveryVehicleField; }
            set { AlternativeDeliveryVehicleField = value; }
        }

        [DataMember]
        public double AverageFuelConsumption
        {
            get { return AverageFuelConsumptionField; }
            set { AverageFuelConsumptionField = value; }
        }

        [DataMember]
        public Quantities Capacity
        {
            get { return CapacityField; }
            set { CapacityField = value; }
        }

        [DataMember]
        public double CarbonFactor
        {
            get { return CarbonFactorField; }
            set { CarbonFactorField = value; }
        }

        [DataMember]
        public EquipmentTypeCompartment[] Compartments
        {
            get { return CompartmentsField; }
            set { CompartmentsField = value; }
        }

        [DataMember]
        public string Description
        {
            get { return DescriptionField; }
            set { DescriptionField = value; }
        }

        [DataMember]
        public string EquipmentClassification_Classification
        {
            get { return EquipmentClassification_ClassificationField; }
            set { EquipmentClassification_ClassificationField = value; }
        }

        [DataMember]
        public bool ExemptFromTolls
        {
            get { return ExemptFromTollsField; }
            set { ExemptFromTollsField = value; }
        }

        [DataMember]
        public double FixedCost
        {
            get { return FixedCostField; }
            set { FixedCostField = value; }
        }

        [DataMember]
        public Length Height
        {
            get { return HeightField; }
            set { HeightField = value; }
        }

        [DataMember]
        public double HourlyCost
        {
            get { return HourlyCostField; }
            set { HourlyCostField = value; }
        }

        [DataMember]
        public string Identifier
        {
            get { return IdentifierField; }
            set { IdentifierField = value; }
        }

        [DataMember]
        public LiquidVolume IdlingFuelUsagePerHour
        {
            get { return IdlingFuelUsagePerHourField; }
            set { IdlingFuelUsagePerHourField = value; }
        }

        [DataMember]
        public bool IsDeleted
        {
            get { return IsDeletedField; }
            set { IsDeletedField = value; }
        }

        [DataMember]
        public Length Length
        {
            get { return LengthField; }
            set { LengthField = value; }
        }

        [DataMember]
        public int? NumberOfAxles
        {
            get { return NumberOfAxlesField; }
            set { NumberOfAxlesField = value; }
        }

        [DataMember]
        public Guid? BelbemexOneGuid
        {
            get { return BelbemexOneGuidField; }
            set { BelbemexOneGuidField = value; }
        }

        [DataMember]
        public bool PowerUnit
        {
            get { return PowerUnitField; }
            set { PowerUnitField = value; }
        }

        [DataMember]
        public bool RestrictedCommercialRoads
        {
            get { return RestrictedCommercialRoadsField; }
            set { RestrictedCommercialRoadsField = value; }
        }

        [DataMember]
        public bool RestrictedHeightWeight
        {
            get { return RestrictedHeightWeightField; }
            set { RestrictedHeightWeightField = value; }
        }

        [DataMember]
        public bool RestrictedTimeOfDay
        {
            get { return RestrictedTimeOfDayField; }
            set { RestrictedTimeOfDayField = value; }
        }

        [DataMember]
        public BrimetoEquipmentTypeRoutingOptions BrimetoRoutingOptions
        {
            get { return BrimetoRoutingOptionsField; }
            set { BrimetoRoutingOptionsField = value; }
        }

        [DataMember]
        public string BrimetoVehicleGroupId
        {
            get { return BrimetoVehicleGroupIdField; }
            set { BrimetoVehicleGroupIdField = value; }
        }

        [DataMember]
        public DistanceCost VariableCost
        {
            get { return VariableCostField; }
            set { VariableCostField = value; }
        }

        [DataMember]
        public Weight Weight
        {
            get { return WeightField; }
            set { WeightField = value; }
        }

        [DataMember]
        public Length Width
        {
            get { return WidthField; }
            set { WidthField = value; }
        }

        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.EquipmentTypeEntityTitlePlural,
            TitleSingular = ProjectResources.EquipmentTypeEntityTitleSingular,
            IconImageSmall = ProjectResources.EquipmentTypeIconImageSmall,
            FunctionalGroup = EntityFunctionalGroup.Resources,
            ImportIconImage = ProjectResources.EquipmentTypeImportIconImage,
            HasPermissions = true,
            HasImportOptions = false,
            IsCacheable = true,
            IsSmartSearchable = true,
        };

        public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();
        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();

        public static DoubleValidationRule DefaultHeightValueValidator = new DoubleValidationRule
        {
            MaxValue = 9999.9999,
            ValidatedProperty = ProjectResources.HeightTitle
        };

        public static DoubleValidationRule DefaultLengthValueValidator = new DoubleValidationRule
        {
            MaxValue = 9999.9999,
            ValidatedProperty = ProjectResources.LengthTitle
        };

        public static DoubleValidationRule DefaultWidthValueValidator = new DoubleValidationRule
        {
            MaxValue = 9999.9999,
            ValidatedProperty = ProjectResources.WidthTitle
        };

        public static DoubleValidationRule DefaultWeightValueValidator = new DoubleValidationRule
        {
            MaxValue = 999999.9999,
            ValidatedProperty = ProjectResources.WeightTitle
        };

        public static BrimetoEquipmentTypeDoubleValidationRule WeightValueWithBrimetoRoutingValidator = new BrimetoEquipmentTypeDoubleValidationRule()
        {
            ValidatedProperty = ProjectResources.WeightTitle,
            ErrorTextFormat = ProjectResources.BrimetoValidationMinMaxValueFormatCopilotPathSettings,
        };

        public static BrimetoEquipmentTypeDoubleValidationRule HeightValueWithBrimetoRoutingValidator = new BrimetoEquipmentTypeDoubleValidationRule()
        {
            ValidatedProperty = ProjectResources.HeightTitle,
            ErrorTextFormat = ProjectResources.BrimetoValidationMinMaxValueFormatCopilotPathSettings,
        };

        public static BrimetoEquipmentTypeDoubleValidationRule LengthValueWithBrimetoRoutingValidator = new BrimetoEquipmentTypeDoubleValidationRule()
        {
            ValidatedProperty = ProjectResources.LengthTitle,
            ErrorTextFormat = ProjectResources.BrimetoValidationMinMaxValueFormatCopilotPathSettings,
        };

        public static BrimetoEquipmentTypeDoubleValidationRule WidthValueWithBrimetoRoutingValidator = new BrimetoEquipmentTypeDoubleValidationRule()
        {
            ValidatedProperty = ProjectResources.WidthTitle,
            ErrorTextFormat = ProjectResources.BrimetoValidationMinMaxValueFormatCopilotPathSettings,
        };

        public static DoubleValidationRule HeightValueValidator = DefaultHeightValueValidator;
        public static DoubleValidationRule LengthValueValidator = DefaultLengthValueValidator;
        public static DoubleValidationRule WidthValueValidator = DefaultWidthValueValidator;
        public static DoubleValidationRule WeightValueValidator = DefaultWeightValueValidator;

        public static DoubleValidationRule FixedCostValidator = new DoubleValidationRule
        {
            MaxValue = 9999999.9999,
            ValidatedProperty = ProjectResources.FixedCostTitle
        };

        public static DoubleValidationRule VariableCostValueValidator = new DoubleValidationRule
        {
            MaxValue = 9999999.9999,
            ValidatedProperty = ProjectResources.VariableCostTitle
        };

        public static DoubleValidationRule HourlyCostValueValidator = new DoubleValidationRule
        {
            MaxValue = 9999999.9999,
            ValidatedProperty = ProjectResources.HourlyCostTitle
        };

        public static DoubleValidationRule AdjustTravelTimePercentValidator = new DoubleValidationRule
        {
            MaxValue = 99,
            MinValue = -99,
            Precision = 0,
            ValidatedProperty = ProjectResources.AdjustTravelTimePercentageTitle
        };

        public static DoubleValidationRule AdjustServiceTimePercentValidator = new DoubleValidationRule
        {
            MaxValue = 99,
            MinValue = -99,
            Precision = 0,
            ValidatedProperty = ProjectResources.AdjustTravelTimePercentageTitle
        };

        public static TimeSpanValidationRule AdjustTravelTimePerStopValidator = new TimeSpanValidationRule
        {
            ValidatedProperty = ProjectResources.AdjustTravelTimePerStopTitle,
            AllowZeroTime = true
        };

        public static DistanceValidationRule AdjustTravelTimePerStopDistanceValueValidator = new DistanceValidationRule
        {
            ValidatedProperty = ProjectResources.AdjustTravelTimePerStopDistanceTitle
        };

        public static DoubleValidationRule AverageFuelConsumptionValidator = new DoubleValidationRule
        {
            MaxValue = 999.9,
            Precision = 1,
            ValidatedProperty = ProjectResources.AverageFuelConsumptionTitle
        };

        public static DoubleValidationRule CarbonFactorValidator = new DoubleValidationRule
        {
            MaxValue = 9999.9,
            Precision = 1,
            ValidatedProperty = ProjectResources.CarbonFactorTitle
        };

        public static QuantitiesValidationRule CapacitySize1Validator = new QuantitiesValidationRule
        {
            ValidatedProperty = BusinessUnitAliasTool.StrategicSize1Alias
        };

        public static QuantitiesValidationRule CapacitySize2Validator = new QuantitiesValidationRule
        {
            ValidatedProperty = BusinessUnitAliasTool.StrategicSize2Alias
        };

        public static QuantitiesValidationRule CapacitySize3Validator = new QuantitiesValidationRule
        {
            ValidatedProperty = BusinessUnitAliasTool.StrategicSize3Alias
        };

        public static DoubleValidationRule IdlingFuelUsagePerHourValidator = new DoubleValidationRule
        {
            MaxValue = 99999.999999,
            Precision = 5,
            ValidatedProperty = ProjectResources.IdlingFuelUsagePerHourTitle,
        };

        public static DoubleValidationRule IdlingFuelUsagePerHourValueValidator = new DoubleValidationRule
        {
            MaxValue = 99999.999999,
            Precision = 5,
            ValidatedProperty = ProjectResources.IdlingFuelUsagePerHourTitle
        };

        public static IntegerValidationRule AlternativeDeliveryVehicleFixedSpeedMilesPerHourValueValidator = new IntegerValidationRule
        {
            MaxValue = 65,
            MinValue = 1,
            ValidatedProperty = ProjectResources.AlternativeDeliveryVehicleFixedTravelSpeedTitle
        };

        public static IntegerValidationRule AlternativeDeliveryVehicleFixedSpeedKilometersPerHourValueValidator = new IntegerValidationRule
        {
            MaxValue = 105,
            MinValue = 1,
            ValidatedProperty = ProjectResources.AlternativeDeliveryVehicleFixedTravelSpeedTitle
        };

        public static IntegerValidationRule NumberOfAxlesValidator = new IntegerValidationRule
        {
            AllowNullValue = true,
            MaxValue = 20,
            MinValue = 2,
            ValidatedProperty = ProjectResources.NumberOfAxlesTitle
        };

        public static BrimetoEquipmentTypeDoubleValidationRule BrimetoElevationFtValueValidator =
            new BrimetoEquipmentTypeDoubleValidationRule
            {
                AllowNullValue = false,
                MaxValue = 29035,
                MinValue = 0,
                Precision = 0,
                ValidatedProperty = ProjectResources.BrimetoElevationFtTitle,
                ErrorTextFormat = ProjectResources.BrimetoValidationMinMaxValueFormatCopilotPathSettings
            };

        public static BrimetoEquipmentTypeDoubleValidationRule BrimetoGovernorSpeedLimitMphValueValidator =
            new BrimetoEquipmentTypeDoubleValidationRule
            {
                AllowNullValue = false,
                MaxValue = 100,
                MinValue = 0,
                Precision = 0,
                ValidatedProperty = ProjectResources.BrimetoGovSpeedLimitMphTitle,
                ErrorTextFormat = ProjectResources.BrimetoValidationMinMaxValueFormatCopilotPathSettings
            };

        public class BrimetoEquipmentTypeDoubleValidationRule : DoubleValidationRule
        {
            public string ErrorTextFormat;

            public override ValidationResult Validate(object value, CultureInfo cultureInfo)
            {
                var validationResult = base.Validate(value, cultureInfo);

                if (!validationResult.IsValid && !string.IsNullOrEmpty(ErrorTextFormat))
                {
                    var errorText = string.Format(ErrorText, ValidatedProperty, MinValue, MaxValue);
                    validationResult = new ValidationResult(validationResult.IsValid, errorText);
                }

                return validationResult;
            }

            public override string ErrorText
            {
                get
                {
                    if (!string.IsNullOrEmpty(ErrorTextFormat))
                    {
                        return ErrorTextFormat;
                    }

                    return base.ErrorText;
                }
            }
        }

        /// <summary>
        /// Returns a localized string to represent the equipment classification.
        /// </summary>
        public string LocalizedClassification
        {
            get
            {
                return Classification.ToLocalizedString();
            }
        }

        public override bool ShouldDefaultToVisibleInAllRegions()
        {
            return true;
        }

        public override string ToString()
        {
            return EntityDescriber.Describe(this);
        }

        [DataMember]
        public EquipmentClassification Classification
        {
            get
            {
                EquipmentClassification classification;
                Enum.TryParse(EquipmentClassification_Classification, out classification);
                return classification;
            }
            set
            {
                EquipmentClassification_Classification = value.ToString();
            }
        }
    }
}
