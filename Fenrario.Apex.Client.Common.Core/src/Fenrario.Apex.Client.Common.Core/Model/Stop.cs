using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Media;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Interfaces.Controls;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Base.Measurement;
using Fenrario.Base.QueryExpressions;

namespace Fenrario.Apex.Client.Common.Core.Models
{
  [Serializable]
  [DebuggerStepThrough]
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(Name = "Stop", Namespace = "http://fenrario.com/apex/DataContracts/")]
  [KnownType(typeof(MaintenanceStop))]
  [KnownType(typeof(DiversionStop))]
  [KnownType(typeof(NonServiceableStop))]
  [KnownType(typeof(LayoverStop))]
  [KnownType(typeof(RestrictedStop))]
  [KnownType(typeof(UnknownStop))]
  [KnownType(typeof(RouteDelayStop))]
  [KnownType(typeof(ServiceableStop))]
  [KnownType(typeof(MidRouteDepotStop))]
  public class Stop : DomainEntity, IEntityTypeAttributesAware, IOrderContainer, IMappable
  {
    #region Data Members

    [OptionalField]
    private Coordinate ArrivalCoordinateField;
    [OptionalField]
    private QualityPairedDateTime ArrivalTimeField;
    [OptionalField]
    private TimeSpan ArrivalTimeDifferenceField;
    [OptionalField]
    private double ArrivalTimePercentageDifferenceField;
    [OptionalField]
    private bool CancelNeedsAttentionField;
    [OptionalField]
    private string CancelledReasonCodeDescriptionField;
    [OptionalField]
    private long? CancelledReasonCodeEntityKeyField;
    [OptionalField]
    private string CancelledReasonCodeIdentifierField;
    [OptionalField]
    private Coordinate CoordinateField;
    [OptionalField]
    private QualityPairedDateTime DepartureTimeField;
    [OptionalField]
    private TimeSpan DepartureTimeDifferenceField;
    [OptionalField]
    private double DepartureTimePercentageDifferenceField;
    [OptionalField]
    private long? DeviceStopIdField;
    [OptionalField]
    private QualityPairedDistance DistanceToField;
    [OptionalField]
    private Distance DistanceToDifferenceField;
    [OptionalField]
    private Distance DistanceToGpsField;
    [OptionalField]
    private Distance DistanceToOdometerField;
    [OptionalField]
    private double DistanceToPercentageDifferenceField;
    [OptionalField]
    private TimeSpan? EngineIdleTimeField;
    [OptionalField]
    private TimeSpan? EngineRunTimeField;
    [OptionalField]
    private TimeSpan? EngineRunTimeToField;
    [OptionalField]
    private LiquidVolume FuelUsedField;
    [OptionalField]
    private LiquidVolume FuelUsedToField;
    [OptionalField]
    private bool HasBeenArrivedAtField;
    [OptionalField]
    private bool HasBeenDepartedFromField;
    [OptionalField]
    private bool HasCoordinateOverrideField;
    [OptionalField]
    private int IndexField;
    [OptionalField]
    private bool IsCancelledField;
    [OptionalField]
    private string ManipulationSource_CancelSourceField;
    [OptionalField]
    private string MilesAheadCancelledReasonTextField;
    [OptionalField]
    private string MilesAheadCancelledReasonValueField;
    [OptionalField]
    private string MilesAheadUnserviceableReasonTextField;
    [OptionalField]
    private string MilesAheadUnserviceableReasonValueField;
    [OptionalField]
    private string NetworkHazmatTypeFlags_RemainingHazmatField;
    [OptionalField]
    private int? PlanVersionField;
    [OptionalField]
    private DateTime? PlannedArrivalTimeField;
    [OptionalField]
    private DateTime? PlannedDepartureTimeField;
    [OptionalField]
    private Distance PlannedDistanceToField;
    [OptionalField]
    private int? PlannedIndexField;
    [OptionalField]
    private double? PlannedTollCostField;
    [OptionalField]
    private TimeSpan? PlannedTravelTimeToField;
    [OptionalField]
    private string StopReasonCodeDescriptionField;
    [OptionalField]
    private long? StopReasonCodeEntityKeyField;
    [OptionalField]
    private string StopReasonCodeIdentifierField;
    [OptionalField]
    private string StopState_StateField;
    [OptionalField]
    private int? TemplateStopSequenceNumberField;
    [OptionalField]
    private double? TollCostField;
    [OptionalField]
    private TimeSpan? TravelTimeToField;
    [OptionalField]
    private int? TripNumberField;
    [OptionalField]
    private WorkflowExtension[] WorkflowExtensionsField;
    [OptionalField]
    private string WorkflowStopTypeDescriptionField;
    [OptionalField]
    private string WorkflowStopTypeIdentifierField;
    [OptionalField]
    private string WorldTimeZone_TimeZoneField;

    [DataMember]
    public Coordinate ArrivalCoordinate
    {
      get { return ArrivalCoordinateField; }
      set { ArrivalCoordinateField = value; }
    }

    [DataMember]
    public QualityPairedDateTime ArrivalTime
    {
      get { return ArrivalTimeField; }
      set { ArrivalTimeField = value; }
    }

    [DataMember]
    public TimeSpan ArrivalTimeDifference
    {
      get { return ArrivalTimeDifferenceField; }
      set { ArrivalTimeDifferenceField = value; }
    }

    [DataMember]
    public double ArrivalTimePercentageDifference
    {
      get { return ArrivalTimePercentageDifferenceField; }
      set { ArrivalTimePercentageDifferenceField = value; }
    }

    [DataMember]
    public bool CancelNeedsAttention
    {
      get { return CancelNeedsAttentionField; }
      set { CancelNeedsAttentionField = value; }
    }

    [DataMember]
    public string CancelledReasonCodeDescription
    {
      get { return CancelledReasonCodeDescriptionField; }
      set { CancelledReasonCodeDescriptionField = value; }
    }

    [DataMember]
    public long? CancelledReasonCodeEntityKey
    {
      get { return CancelledReasonCodeEntityKeyField; }
      set { CancelledReasonCodeEntityKeyField = value; }
    }

    [DataMember]
    public string CancelledReasonCodeIdentifier
    {
      get { return CancelledReasonCodeIdentifierField; }
      set { CancelledReasonCodeIdentifierField = value; }
    }

    [DataMember]
    public Coordinate Coordinate
    {
      get { return CoordinateField; }
      set { CoordinateField = value; }
    }

    [DataMember]
    public QualityPairedDateTime DepartureTime
    {
      get { return DepartureTimeField; }
      set { DepartureTimeField = value; }
    }

    [DataMember]
    public TimeSpan DepartureTimeDifference
    {
      get { return DepartureTimeDifferenceField; }
      set { DepartureTimeDifferenceField = value; }
    }

    [DataMember]
    public double DepartureTimePercentageDifference
    {
      get { return DepartureTimePercentageDifferenceField; }
      set { DepartureTimePercentageDifferenceField = value; }
    }

    [DataMember]
    public long? DeviceStopId
    {
      get { return DeviceStopIdField; }
      set { DeviceStopIdField = value; }
    }

    [DataMember]
    public QualityPairedDistance DistanceTo
    {
      get { return DistanceToField; }
      set { DistanceToField = value; }
    }

    [DataMember]
    public Distance DistanceToDifference
    {
      get { return DistanceToDifferenceField; }
      set { DistanceToDifferenceField = value; }
    }

    [DataMember]
    public Distance DistanceToGps
    {
      get { return DistanceToGpsField; }
      set { DistanceToGpsField = value; }
    }

    [DataMember]
    public Distance DistanceToOdometer
    {
      get { return DistanceToOdometerField; }
      set { DistanceToOdometerField = value; }
    }

    [DataMember]
    public double DistanceToPercentageDifference
    {
      get { return DistanceToPercentageDifferenceField; }
      set { DistanceToPercentageDifferenceField = value; }
    }

    [DataMember]
    public TimeSpan? EngineIdleTime
    {
      get { return EngineIdleTimeField; }
      set { EngineIdleTimeField = value; }
    }

    [DataMember]
    public TimeSpan? EngineRunTime
    {
      get { return EngineRunTimeField; }
      set { EngineRunTimeField = value; }
    }

    [DataMember]
    public TimeSpan? EngineRunTimeTo
    {
      get { return EngineRunTimeToField; }
      set { EngineRunTimeToField = value; }
    }

    [DataMember]
    public LiquidVolume FuelUsed
    {
      get { return FuelUsedField; }
      set { FuelUsedField = value; }
    }

    [DataMember]
    public LiquidVolume FuelUsedTo
    {
      get { return FuelUsedToField; }
      set { FuelUsedToField = value; }
    }

    [DataMember]
    public bool HasBeenArrivedAt
    {
      get { return HasBeenArrivedAtField; }
      set { HasBeenArrivedAtField = value; }
    }

    [DataMember]
    public bool HasBeenDepartedFrom
    {
      get { return HasBeenDepartedFromField; }
      set { HasBeenDepartedFromField = value; }
    }

    [DataMember]
    public bool HasCoordinateOverride
    {
      get { return HasCoordinateOverrideField; }
      set { HasCoordinateOverrideField = value; }
    }

    [DataMember]
    public int Index
    {
      get { return IndexField; }
      set { IndexField = value; }
    }

    [DataMember]
    public bool IsCancelled
    {
      get { return IsCancelledField; }
      set { IsCancelledField = value; }
    }

    [DataMember]
    public string ManipulationSource_CancelSource
    {
      get { return ManipulationSource_CancelSourceField; }
      set { ManipulationSource_CancelSourceField = value; }
    }

    [DataMember]
    public string MilesAheadCancelledReasonText
    {
      get { return MilesAheadCancelledReasonTextField; }
      set { MilesAheadCancelledReasonTextField = value; }
    }

    [DataMember]
    public string MilesAheadCancelledReasonValue
    {
      get { return MilesAheadCancelledReasonValueField; }
      set { MilesAheadCancelledReasonValueField = value; }
    }

    [DataMember]
    public string MilesAheadUnserviceableReasonText
    {
      get { return MilesAheadUnserviceableReasonTextField; }
      set { MilesAheadUnserviceableReasonTextField = value; }
    }

    [DataMember]
    public string MilesAheadUnserviceableReasonValue
    {
      get { return MilesAheadUnserviceableReasonValueField; }
      set { MilesAheadUnserviceableReasonValueField = value; }
    }

    [DataMember]
    public string NetworkHazmatTypeFlags_RemainingHazmat
    {
      get { return NetworkHazmatTypeFlags_RemainingHazmatField; }
      set { NetworkHazmatTypeFlags_RemainingHazmatField = value; }
    }

    [DataMember]
    public int? PlanVersion
    {
      get { return PlanVersionField; }
      set { PlanVersionField = value; }
    }

    [DataMember]
    public DateTime? PlannedArrivalTime
    {
      get { return PlannedArrivalTimeField; }
      set { PlannedArrivalTimeField = value; }
    }

    [DataMember]
    public DateTime? PlannedDepartureTime
    {
      get { return PlannedDepartureTimeField; }
      set { PlannedDepartureTimeField = value; }
    }

    [DataMember]
    public Distance PlannedDistanceTo
    {
      get { return PlannedDistanceToField; }
      set { PlannedDistanceToField = value; }
    }

    [DataMember]
    public int? PlannedIndex
    {
      get { return PlannedIndexField; }
      set { PlannedIndexField = value; }
    }

    [DataMember]
    public double? PlannedTollCost
    {
      get { return PlannedTollCostField; }
      set { PlannedTollCostField = value; }
    }

    [DataMember]
    public TimeSpan? PlannedTravelTimeTo
    {
      get { return PlannedTravelTimeToField; }
      set { PlannedTravelTimeToField = value; }
    }

    [DataMember]
    public string StopReasonCodeDescription
    {
      get { return StopReasonCodeDescriptionField; }
      set { StopReasonCodeDescriptionField = value; }
    }

    [DataMember]
    public long? StopReasonCodeEntityKey
    {
      get { return StopReasonCodeEntityKeyField; }
      set { StopReasonCodeEntityKeyField = value; }
    }

    [DataMember]
    public string StopReasonCodeIdentifier
    {
      get { return StopReasonCodeIdentifierField; }
      set { StopReasonCodeIdentifierField = value; }
    }

    [DataMember]
    public string StopState_State
    {
      get { return StopState_StateField; }
      set { StopState_StateField = value; }
    }

    [DataMember]
    public int? TemplateStopSequenceNumber
    {
      get { return TemplateStopSequenceNumberField; }
      set { TemplateStopSequenceNumberField = value; }
    }

    [DataMember]
    public double? TollCost
    {
      get { return TollCostField; }
      set { TollCostField = value; }
    }

    [DataMember]
    public TimeSpan? TravelTimeTo
    {
      get { return TravelTimeToField; }
      set { TravelTimeToField = value; }
    }

    [DataMember]
    public int? TripNumber
    {
      get { return TripNumberField; }
      set { TripNumberField = value; }
    }

    [DataMember]
    public WorkflowExtension[] WorkflowExtensions
    {
      get { return WorkflowExtensionsField; }
      set { WorkflowExtensionsField = value; }
    }

    [DataMember]
    public string WorkflowStopTypeDescription
    {
      get { return WorkflowStopTypeDescriptionField; }
      set { WorkflowStopTypeDescriptionField = value; }
    }

    [DataMember]
    public string WorkflowStopTypeIdentifier
    {
      get { return WorkflowStopTypeIdentifierField; }
      set { WorkflowStopTypeIdentifierField = value; }
    }

    [DataMember]
    public string WorldTimeZone_TimeZone
    {
      get { return WorldTimeZone_TimeZoneField; }
      set { WorldTimeZone_TimeZoneField = value; }
    }

    #endregion

    #region Fields

    public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
      {
        TitlePlural = ProjectResources.StopTitlePlural,
        TitleSingular = ProjectResources.StopTitleSingular,
        IconImageSmall = ProjectResources.StopIconImageSmall,
        FunctionalGroup = EntityFunctionalGroup.Manifests,
        HasPermissions = false,
        HasImportOptions = false,
        IsCacheable = false
      };

    public static DistanceValidationRule DistanceToValidator = new DistanceValidationRule
      {
        ValidatedProperty = ProjectResources.DistanceToCaption
      };

    public static DistanceValidationRule DistanceToQualityValidator = new DistanceValidationRule
      {
        ValidatedProperty = ProjectResources.DistanceToQualityCaption
      };
    public static DistanceValidationRule DistanceToDifferenceValidator = new DistanceValidationRule
      {
        ValidatedProperty = ProjectResources.DistanceToDifferenceTitle
      };
    public static DoubleValidationRule DistanceToPercentageDifferenceValidator = new DoubleValidationRule
      {
        ValidatedProperty = ProjectResources.DistanceToPercentageDifferenceTitle,
        Precision = 1,
        MaxValue = 9999999.9,
        MinValue = 0.0
      };

    public static DistanceValidationRule PlannedDistanceToValidator = new DistanceValidationRule
      {
        ValidatedProperty = ProjectResources.PlannedDistanceToCaption
      };

    public static ServiceTimeValidationRule PlannedTravelTimeToValidator = new ServiceTimeValidationRule
      {
        ValidatedProperty = ProjectResources.PlannedTravelTimeTitle
      };
    
    public static CostValidationRule TollCostValidator = new CostValidationRule
      {
        ValidatedProperty = ProjectResources.TollCostTitle
      };
    public static CostValidationRule PlannedTollCostValidator = new CostValidationRule
      {
        ValidatedProperty = ProjectResources.PlannedTollCostTitle
      };

    public static ServiceTimeValidationRule TravelTimeToValidator = new ServiceTimeValidationRule
      {
        ValidatedProperty = ProjectResources.TravelTimeToTitle
      };

    public static IdentifierValidationRule ServiceLocationIdentifierValidator = Models.Location.IdentifierValidator;
    public static DescriptionValidationRule ServiceLocationDescriptionValidator = Models.Location.DescriptionValidator;
    public static StringValidationRule LocationAddressAddressLine1Validator = Models.Address.AddressLine1Validator;
    public static StringValidationRule LocationAddressAddressLine2Validator = Models.Address.AddressLine1Validator;
    public static StringValidationRule LocationAddressCrossStreetValidator = Models.Address.CrossStreetValidator;

    public static StringValidationRule ServiceLocationAddressLocalityPostalCodeValidator = new StringValidationRule
      {
        MaxLength = 15
      };
    public static StringValidationRule ServiceLocationAddressLocalityAdminDivision1Validator = Locality.AdminDivision1Validator;
    public static StringValidationRule ServiceLocationAddressLocalityAdminDivision2Validator = Locality.AdminDivision2Validator;
    public static StringValidationRule ServiceLocationAddressLocalityAdminDivision3Validator = Locality.AdminDivision3Validator;
    public static StringValidationRule ServiceLocationAddressLocalityAdminDivision4Validator = Locality.AdminDivision4Validator;
    public static StringValidationRule ServiceLocationAddressLocalityAdminDivision5Validator = Locality.AdminDivision5Validator;


    public static QuantitiesValidationRule RunningQuantitiesAfterSize1Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule RunningQuantitiesAfterSize2Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule RunningQuantitiesAfterSize3Validator = new QuantitiesValidationRule();

    public static QuantitiesValidationRule PlannedRunningQuantitiesAfterSize1Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule PlannedRunningQuantitiesAfterSize2Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule PlannedRunningQuantitiesAfterSize3Validator = new QuantitiesValidationRule();
    
    public static QuantitiesValidationRule StopRunningQuantityAfterSize1Validator = RunningQuantitiesAfterSize1Validator;
    public static QuantitiesValidationRule StopRunningQuantityAfterSize2Validator = RunningQuantitiesAfterSize2Validator;
    public static QuantitiesValidationRule StopRunningQuantityAfterSize3Validator = RunningQuantitiesAfterSize3Validator;

    public static QuantitiesValidationRule StopPlannedRunningQuantityAfterSize1Validator = RunningQuantitiesAfterSize1Validator;
    public static QuantitiesValidationRule StopPlannedRunningQuantityAfterSize2Validator = RunningQuantitiesAfterSize2Validator;
    public static QuantitiesValidationRule StopPlannedRunningQuantityAfterSize3Validator = RunningQuantitiesAfterSize3Validator;
    
    public static QuantitiesValidationRule StopTotalDeliveryQuantitiesSize1Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule StopTotalDeliveryQuantitiesSize2Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule StopTotalDeliveryQuantitiesSize3Validator = new QuantitiesValidationRule();

    public static QuantitiesValidationRule StopTotalPlannedDeliveryQuantitiesSize1Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule StopTotalPlannedDeliveryQuantitiesSize2Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule StopTotalPlannedDeliveryQuantitiesSize3Validator = new QuantitiesValidationRule();

    public static QuantitiesValidationRule StopTotalPickupQuantitiesSize1Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule StopTotalPickupQuantitiesSize2Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule StopTotalPickupQuantitiesSize3Validator = new QuantitiesValidationRule();

    public static QuantitiesValidationRule StopTotalPlannedPickupQuantitiesSize1Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule StopTotalPlannedPickupQuantitiesSize2Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule StopTotalPlannedPickupQuantitiesSize3Validator = new QuantitiesValidationRule();
    
    public static QuantitiesValidationRule StopTotalDeliveryQuantitiesDifferenceSize1Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule StopTotalDeliveryQuantitiesDifferenceSize2Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule StopTotalDeliveryQuantitiesDifferenceSize3Validator = new QuantitiesValidationRule();
    
    public static QuantitiesValidationRule StopTotalPickupQuantitiesDifferenceSize1Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule StopTotalPickupQuantitiesDifferenceSize2Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule StopTotalPickupQuantitiesDifferenceSize3Validator = new QuantitiesValidationRule();

    public static QuantitiesValidationRule StopTotalPickupQuantitiesPercentageDifferenceSize1Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule StopTotalPickupQuantitiesPercentageDifferenceSize2Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule StopTotalPickupQuantitiesPercentageDifferenceSize3Validator = new QuantitiesValidationRule();

    public static QuantitiesValidationRule StopTotalDeliveryQuantitiesPercentageDifferenceSize1Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule StopTotalDeliveryQuantitiesPercentageDifferenceSize2Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule StopTotalDeliveryQuantitiesPercentageDifferenceSize3Validator = new QuantitiesValidationRule();
    
    public static IntegerValidationRule ServiceableStopValueServiceLocationBuildingDeliverySequenceValidator = ServiceLocation.BuildingDeliverySequenceValidator;
    public static IntegerValidationRule ServiceableStopValueNumberOfOrdersValidator = ServiceableStop.NumberOfOrdersValidator;
    public static CostValidationRule ServiceableStopValueNetRevenueValidator = ServiceableStop.NetRevenueValidator;
    public static IntegerValidationRule ServiceableStopValueSequenceNumberValidator = new IntegerValidationRule
      {
        MinValue = 0,
        MaxValue = 999999999,
        ValidatedProperty = ProjectResources.SequenceTitle
      };
    public static IntegerValidationRule ServiceableStopValuePlannedSequenceNumberValidator = new IntegerValidationRule
      {
        MinValue = 0,
        MaxValue = 999999999,
        ValidatedProperty = ProjectResources.PlannedSequenceTitle
      };
    public static IdentifierValidationRule ServiceableStopValueServiceLocationPreferredRouteIdentifierValidator = Models.Location.PreferredRouteIdentifierValidator;    
    public static IntegerValidationRule ServiceableStopValueServiceLocationPriorityValidator = ServiceLocation.PriorityValidator;    
    public static StringValidationRule ServiceableStopValueSpecialInstructionsValidator = Order.SpecialInstructionsValidator;
    public static IdentifierValidationRule ServiceableStopValueUnserviceableReasonCodeIdentifierValidator = new IdentifierValidationRule();
    public static StringValidationRule ServiceableStopValueServiceLocationStandardInstructionsValidator = Models.Location.StandardInstructionsValidator;
    public static StringValidationRule StandardInstructionsValidator = Models.Location.StandardInstructionsValidator;
    
    public static DoubleValidationRule StopTotalPlannedFeeValidator = new DoubleValidationRule
      {
        MinValue = 0.0,
        MaxValue = 9999999.99,
        ValidatedProperty = ProjectResources.TotalPlannedFeeTitle,
        Precision = 2
      };

    public static DoubleValidationRule StopTotalFeeValidator = new DoubleValidationRule
      {
        MinValue = 0.0,
        MaxValue = 9999999.99,
        ValidatedProperty = ProjectResources.TotalFeeTitle,
        Precision = 2
      };

    public static ServiceTimeValidationRule TotalPlannedDurationValidator = new ServiceTimeValidationRule
      {
        ValidatedProperty = ProjectResources.TotalPlannedServiceTimeTitle
      };

    public static ServiceTimeValidationRule TotalDurationValidator = new ServiceTimeValidationRule
      {
        ValidatedProperty = ProjectResources.TotalServiceTimeTitle
      };    
    
    public static HourMinuteStringValidationRule ArrivalTimeValueValidator = new HourMinuteStringValidationRule
      {
        ValidatedProperty = ProjectResources.ArrivalTimeTitle
      };
    public static HourMinuteStringValidationRule PlannedArrivalTimeValidator = new HourMinuteStringValidationRule
      {
        ValidatedProperty = ProjectResources.PlannedArrivalTimeTitle
      };

    public static HourMinuteStringValidationRule ArrivalTimeDifferenceValidator = new HourMinuteStringValidationRule
      {
        ValidatedProperty = ProjectResources.ArrivalDifferenceTitle
      };

    public static DoubleValidationRule ArrivalTimePercentageDifferenceValidator = new DoubleValidationRule
      {
        ValidatedProperty = ProjectResources.ArrivalPercentageDifferenceTitle,
        Precision = 1,
        MaxValue = 9999999.9,
        MinValue = 0.0
      };

    public static HourMinuteStringValidationRule DepartureTimeDifferenceValidator = new HourMinuteStringValidationRule
      {
        ValidatedProperty = ProjectResources.DepartureDifferenceTitle
      };

    public static DoubleValidationRule DepartureTimePercentageDifferenceValidator = new DoubleValidationRule
      {
        ValidatedProperty = ProjectResources.DeparturePercentageDifferenceTitle,
        Precision = 1,
        MaxValue = 9999999.9,
        MinValue = 0.0
      };

    public static HourMinuteStringValidationRule DepartureTimeValueValidator = new HourMinuteStringValidationRule
      {
        ValidatedProperty = ProjectResources.DepartureTimeTitle
      };
    public static HourMinuteStringValidationRule PlannedDepartureTimeValidator = new HourMinuteStringValidationRule
      {
        ValidatedProperty = ProjectResources.PlannedDepartureTimeTitle
      };

    public static DoubleValidationRule TotalServiceTimePercentageDifferenceValidator = new DoubleValidationRule
      {
        ValidatedProperty = ProjectResources.TotalServiceTimePercentageDifferenceTitle,
        Precision = 1,
        MaxValue = 9999999.9,
        MinValue = 0.0
      };

    public static HourMinuteStringValidationRule TotalServiceTimeDifferenceValidator = new HourMinuteStringValidationRule
      {
        ValidatedProperty = ProjectResources.TotalServiceTimeDifferenceTitle
      };

    public static QuantitiesValidationRule StopTotalPickupOverQuantitiesSize1Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule StopTotalPickupOverQuantitiesSize2Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule StopTotalPickupOverQuantitiesSize3Validator = new QuantitiesValidationRule();

    public static QuantitiesValidationRule StopTotalPickupShortQuantitiesSize1Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule StopTotalPickupShortQuantitiesSize2Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule StopTotalPickupShortQuantitiesSize3Validator = new QuantitiesValidationRule();

    public static QuantitiesValidationRule StopTotalPickupDamagedQuantitiesSize1Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule StopTotalPickupDamagedQuantitiesSize2Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule StopTotalPickupDamagedQuantitiesSize3Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule StopTotalDeliveryOverQuantitiesSize1Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule StopTotalDeliveryOverQuantitiesSize2Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule StopTotalDeliveryOverQuantitiesSize3Validator = new QuantitiesValidationRule();

    public static QuantitiesValidationRule StopTotalDeliveryShortQuantitiesSize1Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule StopTotalDeliveryShortQuantitiesSize2Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule StopTotalDeliveryShortQuantitiesSize3Validator = new QuantitiesValidationRule();

    public static QuantitiesValidationRule StopTotalDeliveryDamagedQuantitiesSize1Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule StopTotalDeliveryDamagedQuantitiesSize2Validator = new QuantitiesValidationRule();
    public static QuantitiesValidationRule StopTotalDeliveryDamagedQuantitiesSize3Validator = new QuantitiesValidationRule();
    public static IdentifierValidationRule RouteIdentifierValidator = new IdentifierValidationRule();
    public static IntegerValidationRule ServiceableStopTemplateValueSequenceNumberValidator = new IntegerValidationRule
      {
        MinValue = 0,
        MaxValue = 999999999
      };    
    public static IntegerValidationRule TemplateStopSequenceNumberValidator = new IntegerValidationRule
      {
        MinValue = 0,
        MaxValue = 999999999
      };
    public static IdentifierValidationRule WrappedPreferredRouteIdentifierValidator = new IdentifierValidationRule
      {
        Required = false,
      };
    public static IdentifierValidationRule CancelledReasonCodeIdentifierValidator = new IdentifierValidationRule();    
    public static DoubleValidationRule TotalFuelUsedValidator = new DoubleValidationRule
      {
        ValidatedProperty = ProjectResources.TotalFuelUsedTitle,
        Precision = 2
      };

    public static DoubleValidationRule TotalFuelUsedToValidator = new DoubleValidationRule
      {
        ValidatedProperty = ProjectResources.TotalFuelUsedToTitle,
        Precision = 2
      };

    #endregion

    #region Properties

    public AlertFlagDisplayList DisplayAlertsFlags
    {
      get
      {
        if (ServiceableStopValue != null)
        {
          return ServiceableStopValue.Alerts.ToAlertFlagDisplayList(
            ServiceableStopValue.Priority,
            ServiceableStopValue.MaxUrgency,
            ServiceableStopValue.ServiceLocationTimeWindowImportance);
        }
        if (MaintenanceStopValue != null)
        {
            return MaintenanceStopValue.Alerts.ToAlertFlagDisplayList(0, 0, TimeWindowImportance.Lowest);          
        }
        return null;
      }
    }

    public Route Route { get; set; }

    public string StopRouteIdentifier
    {
      get 
      {
        if (this.Route != null)
        {
          return this.Route.Identifier;
        }
        return null;
      }
    }

    public Quantities MaxOverallCapacity { get; set; }

    public Quantities MaxCapacity
    {
      get
      {
        if (Route != null)
        {
          return Route.Capacity;
        }

        return null;
      }
    }

    public string LocalizedState
    {
      get
      {
        if (this is ArrivalDepotStop)
        {
          return null;
        }
        if (this is DepartureDepotStop)
        {
          return null;
        }
        if (this is DiversionStop)
        {
          return null;
        }
        return State.ToLocalizedString();
      }
    }

    public string LocalizedTimeWindowImportance
    {
      get
      {
        if (Type == ClientStopType.ServiceableStop)
        {
          return ServiceableStopValue.ServiceLocationTimeWindowImportance.ToLocalizedString();
        }
        return null;
      }
    }

    public Coordinate StopCoordinate
    {
      get
      {
        LayoverStop layoverStop = this as LayoverStop;
        if(layoverStop != null 
          && layoverStop.Placement == PlacementType.AttachedIndeterminateLocation)
        {
          return null;
        }
        return Coordinate;
      }
    }

    public QualityPairedDistance StopDistanceTo
    {
      get
      {
        LayoverStop layoverStop = this as LayoverStop;
        if (layoverStop != null 
          && layoverStop.Placement == PlacementType.AttachedIndeterminateLocation)
        {
          return null;
        }
        return DistanceTo;
      }
    }

    public Distance StopPlannedDistanceTo
    {
      get
      {
        LayoverStop layoverStop = this as LayoverStop;
        if (layoverStop != null 
          && layoverStop.Placement == PlacementType.AttachedIndeterminateLocation)
        {
          return null;
        }
        return PlannedDistanceTo;
      }
    }
    public Distance MaxOverallPlannedDistanceTo { get; set; }
    public RunningCapacityData PlannedDistanceData
    {
      get
      {
        var runningCapacityData = new RunningCapacityData(
          PlannedDistanceToValidator.Expression, 
          ProjectResources.DistanceFormatString + " " + SingleRegionContext.CurrentDistanceUnit.ToLocalizedString());
        if (PlannedDistanceTo != null)
        {
          runningCapacityData.CurrentCapacity = PlannedDistanceTo.Value;
        }
        if (MaxOverallPlannedDistanceTo != null)
        {
          runningCapacityData.MaxOverallCapacity = MaxOverallPlannedDistanceTo.Value;
        }
        return runningCapacityData;
      }
    }
    
    public string DistanceToQuality
    {
      get
      {
        return this.StopDistanceTo == null ? string.Empty : this.StopDistanceTo.Quality.ToLocalizedString();
      }
    }

    public string ArrivalTimeQuality
    {
      get
      {
        return this.ArrivalTime == null ? string.Empty : this.ArrivalTime.Quality.ToLocalizedString();
      }
    }

    public string DepartureTimeQuality
    {
      get
      {
        return this.DepartureTime == null ? string.Empty : this.DepartureTime.Quality.ToLocalizedString();
      }
    }

    public QualityPairedDistance MaxOverallDistanceTo { get; set; }
    public RunningCapacityData DistanceData
    {
      get
      {
        var runningCapacityData = new RunningCapacityData(
          DistanceToValidator.Expression, 
          ProjectResources.DistanceFormatString + " " + SingleRegionContext.CurrentDistanceUnit.ToLocalizedString());
        if (StopDistanceTo != null)
        {
          runningCapacityData.CurrentCapacity = StopDistanceTo.Value.Value;
        }
        if (MaxOverallDistanceTo != null)
        {
          runningCapacityData.MaxOverallCapacity = MaxOverallDistanceTo.Value.Value;
        }
        return runningCapacityData;
      }
    }

    public ClientStopType Type
    {
      get
      {
        bool isServiceableStop = this is ServiceableStop;
        bool isRouteDelayStop = this is RouteDelayStop;
        bool isUnknownStop = this is UnknownStop;
        bool isRestrictedStop = this is RestrictedStop;
        bool isNonServiceableStop = this is NonServiceableStop;
        bool isArrivalDepotStop = this is ArrivalDepotStop;
        bool isDepartureDepotStop = this is DepartureDepotStop;
        bool isMidRouteDepotStop = this is MidRouteDepotStop;
        bool isDiversionStop = this is DiversionStop;
        bool isMaintenanceStop = this is MaintenanceStop;

        ClientStopType type;

        if (isServiceableStop)
        {
          type = ClientStopType.ServiceableStop;
        }
        else if (isRouteDelayStop)
        {
          type = ClientStopType.RouteDelayStop;
        }
        else if (isUnknownStop)
        {
          type = ClientStopType.UnknownStop;
        }
        else if (isRestrictedStop)
        {
          type = ClientStopType.RestrictedStop;
        }
        else if (isNonServiceableStop)
        {
          type = ClientStopType.NonServiceableStop;
        }
        else if (isArrivalDepotStop)
        {
          type = ClientStopType.ArrivalDepotStop;
        }
        else if (isDepartureDepotStop)
        {
          type = ClientStopType.DepartureDepotStop;
        }
        else if (isMidRouteDepotStop)
        {
          type = ClientStopType.MidRouteDepotStop;
        }
        else if (isDiversionStop)
        {
          type = ClientStopType.DiversionStop;
        }
        else if (isMaintenanceStop)
        {
          type = ClientStopType.MaintenanceStop;
        }
        else
        {
          throw new NotSupportedException();
        }

        return type;
      }
    }

    public int? StopSequenceNumber
    {
      get
      {
        ServiceableStop serviceableStop = this as ServiceableStop;
        if (serviceableStop != null)
        {
          return serviceableStop.SequenceNumber;
        }
        UnknownStop unknownStop = this as UnknownStop;
        if (unknownStop != null)
        {
          return unknownStop.SequenceNumber;
        }
        return null;
      }
    }

    public ArrivalDepotStop ArrivalDepotStopValue
    {
      get { return this as ArrivalDepotStop; }
    }

    public DepartureDepotStop DepartureDepotStopValue
    {
      get { return this as DepartureDepotStop; }
    }

    public MidRouteDepotStop MidRouteDepotStopValue
    {
      get { return this as MidRouteDepotStop; }
    }

    public ServiceableStop ServiceableStopValue
    {
      get { return this as ServiceableStop; }
    }

    public UnknownStop UnknownStopValue
    {
      get { return this as UnknownStop; }
    }

    public RestrictedStop RestrictedStopValue
    {
      get { return this as RestrictedStop; }
    }

    public DiversionStop DiversionStopValue
    {
      get { return this as DiversionStop; }
    }

    public NonServiceableStop NonServiceableStopValue
    {
      get { return this as NonServiceableStop; }
    }

    public NonServiceableStop RouteDelayStopValue
    {
      get { return this as RouteDelayStop; }
    }

    public LayoverStop LayoverStopValue
    {
      get {return this as LayoverStop;}
    }

    public MaintenanceStop MaintenanceStopValue
    {
      get { return this as MaintenanceStop; }
    }

    public TimeSpan? MissedTimeWindowDurationSummaryValue
    {
      get
      {
        if (ServiceableStopValue != null)
        {
          return ServiceableStopValue.MissedTimeWindowDuration;
        }
        return null;
      }
    }

    public TimeSpan? PlannedMissedTimeWindowDurationSummaryValue
    {
      get
      {
        if (ServiceableStopValue != null)
        {
          return ServiceableStopValue.PlannedMissedTimeWindowDuration;
        }
        return null;
      }
    }
    

    private List<OrderClass> _orderClasses;
    public List<OrderClass> OrderClasses
    {
      get
      {
        if (this.ServiceableStopValue == null)
        {
          return null;
        }

        if (this._orderClasses == null
          && this.ServiceableStopValue.OrderClassEntityKeys != null) 
        {
          this._orderClasses = new List<OrderClass>();
          foreach (long classKey in this.ServiceableStopValue.OrderClassEntityKeys)
          {
            OrderClass foundClass = EntityLookupTool.LookupEntityByKey<OrderClass>(classKey, false, false);
            if (foundClass != null)
            {
              this._orderClasses.Add(foundClass);
            }
          }
        }
                
        return this._orderClasses;
      }
    }

    private ServiceLocationEquipmentTypeRestriction[] _equipmentTypeRestrictions = null;
    private List<bool> _equipmentTypeRestrictionIsOverride = null;
    public ServiceLocationEquipmentTypeRestriction[] EquipmentTypeRestrictions
    {
      get
      {
        if (_equipmentTypeRestrictions != null)
        {
          return _equipmentTypeRestrictions;
        }

        var newEquipmentTypeRestrictions = new List<ServiceLocationEquipmentTypeRestriction>();
        if (ServiceableStopValue == null)
        {
          return newEquipmentTypeRestrictions.ToArray();
        }
        // build from order classes
        if (this.OrderClasses != null)
        {
          foreach (OrderClass orderClass in this.OrderClasses)
          {
            newEquipmentTypeRestrictions.Add(new ServiceLocationEquipmentTypeRestriction
              {
                OrderClass = orderClass,
                Restriction = orderClass.EquipmentTypeRestriction
              });
          }
        }

        var serviceEquipRestrictions = new List<ServiceLocationEquipmentTypeRestriction>();
        if (ServiceableStopValue.ServiceLocationEquipmentTypeRestrictions != null)
        {
          serviceEquipRestrictions = ServiceableStopValue.ServiceLocationEquipmentTypeRestrictions.ToList();
        }

        _equipmentTypeRestrictionIsOverride = new List<bool>();
        if (serviceEquipRestrictions.Any())
        {
          foreach (var equipmentTypeRestriction in serviceEquipRestrictions)
          {
            _equipmentTypeRestrictionIsOverride.Add(true);
          }
          _equipmentTypeRestrictions = serviceEquipRestrictions.ToArray();
        }
        else
        {
          foreach (var equipmentTypeRestriction in newEquipmentTypeRestrictions)
          {
            _equipmentTypeRestrictionIsOverride.Add(false);
          }
          _equipmentTypeRestrictions = newEquipmentTypeRestrictions.ToArray();
        }
        return _equipmentTypeRestrictions;
      }
    }

    public EquipmentTypeRestrictionWrapper WrappedEquipmentTypeRestrictions
    {
      get
      {
        return new EquipmentTypeRestrictionWrapper(
          EquipmentTypeRestrictions,
          _equipmentTypeRestrictionIsOverride
          );
      }
    }

    private WorkerRestriction[] _workerRestrictions = null;
    private List<bool> _workerRestrictionIsOverride = null;

    public WorkerRestriction[] WorkerRestrictions
    {
      get
      {
        if (_workerRestrictions != null)
        {
          return _workerRestrictions;
        }

        var newWorkerRestrictions = new List<WorkerRestriction>();
        if (ServiceableStopValue == null)
        {
          return newWorkerRestrictions.ToArray();
        }
        if (ServiceableStopValue.ServiceLocationWorkerRestriction != null)
        {
          newWorkerRestrictions.Add(ServiceableStopValue.ServiceLocationWorkerRestriction);
        }

        _workerRestrictionIsOverride = new List<bool>();
        if (newWorkerRestrictions.Any())
        {
          foreach (var workerRestriction in newWorkerRestrictions)
          {
            _workerRestrictionIsOverride.Add(true);
          }
          _workerRestrictions = newWorkerRestrictions.ToArray();
        }
        return _workerRestrictions;
      }
    }

    public WorkerRestrictionWrapper WrappedWorkerRestrictions
    {
      get
      {
        return new WorkerRestrictionWrapper(
          WorkerRestrictions,
          _workerRestrictionIsOverride
          );
      }
    }

    public PreferredRouteIdentifierWrapper WrappedPreferredRouteIdentifier
    {
      get
      {
        ServiceableStop service = ServiceableStopValue;
        if (service != null)
        {
          return new PreferredRouteIdentifierWrapper(
            service.PreferredRouteIdentifier,
            service.HasPreferredRouteIdentifierOverride);
        }
        return new PreferredRouteIdentifierWrapper();
      }
    }

    public ImageIcon ImageIcon
    {
      get
      {
        ImageIcon icon = null;

        switch (Type)
        {
          case ClientStopType.DepartureDepotStop:
            icon = _departureDepotImageIcon;
            break;

          case ClientStopType.ArrivalDepotStop:
            icon = _arrivalDepotImageIcon;
            break;

          case ClientStopType.MaintenanceStop:
            icon = _maintenanceStopImageIcon;
            break;

          case ClientStopType.MidRouteDepotStop:
            icon = _reloadDepotImageIcon;
            break;

          case ClientStopType.ServiceableStop:
            if (IsCancelled)
            {
              icon = _cancelledServiceableStopImageIcon;
            }
            else
            {
              icon = _serviceableStopImageIcon;
            }
            break;

          case ClientStopType.UnknownStop:
            icon = _unknownStopImageIcon;
            break;

          case ClientStopType.RestrictedStop:
            icon = _restrictedStopImageIcon;
            break;

          case ClientStopType.DiversionStop:
            icon = _diversionStopImageIcon;
            break;

          case ClientStopType.NonServiceableStop:
            if (this is LayoverStop)
            {
              if (NonServiceableStopValue.Paid)
              {
                icon = _paidLayoverImageIcon;
              }
              else
              {
                icon = _unpaidLayoverImageIcon;
              }
            }
            else
            {
              if (NonServiceableStopValue.Paid)
              {
                icon = _paidBreakImageIcon;
              }
              else
              {
                icon = _unpaidBreakImageIcon;
              }
            }
            break;

          case ClientStopType.RouteDelayStop:
            icon = _routeDelayImageIcon;
            break;
        }

        return icon;
      }
    }

    public String LocalizedGeocodeAccuracy
    {
      get
      {
        Location location = null;

        switch (Type)
        {
          case ClientStopType.DepartureDepotStop:
            location = DepartureDepotStopValue.Depot;
            break;
          case ClientStopType.ArrivalDepotStop:
            location = ArrivalDepotStopValue.Depot;
            break;
          case ClientStopType.MidRouteDepotStop:
            location = MidRouteDepotStopValue.Depot;
            break;
          case ClientStopType.ServiceableStop:
            location = ServiceableStopValue.ServiceLocation;
            break;
          case ClientStopType.MaintenanceStop:
            location = MaintenanceStopValue.MaintenanceLocation;
            break;
          case ClientStopType.NonServiceableStop:
            if (this is LayoverStop)
            {
              if (LayoverStopValue.LayoverLocationEntityKey != null)
              {
                location = LayoverStopValue.LayoverLocation;
              }
            }
            break;
          default:
            break;
        }

        if (location == null)
        {
          return null;
        }
        return location.LocalizedGeocodeAccuracy;
      }
    }

    public Location Location
    {
      get
      {
        switch (Type)
        {
          case ClientStopType.DepartureDepotStop:
            return DepartureDepotStopValue.Depot;
          case ClientStopType.ArrivalDepotStop:
            return ArrivalDepotStopValue.Depot;
          case ClientStopType.MidRouteDepotStop:
            return MidRouteDepotStopValue.Depot;
          case ClientStopType.NonServiceableStop:
            if (this is LayoverStop)
            {
              return LayoverStopValue.LayoverLocation;
            }
            return null;
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.ServiceLocation;
          case ClientStopType.UnknownStop:
            return UnknownStopValue.UnknownLocation;
          case ClientStopType.RestrictedStop:
            return RestrictedStopValue.RestrictedLocation;
          case ClientStopType.MaintenanceStop:
            return MaintenanceStopValue.MaintenanceLocation;
          default:
            return null;
        }
      }
      set { RaisePropertyChanged("Location"); }
    }

    public TimeSpan? TotalPlannedDuration
    {
      get
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.TotalPlannedServiceTime;
          case ClientStopType.NonServiceableStop:
          case ClientStopType.MidRouteDepotStop:
          case ClientStopType.RouteDelayStop:
          case ClientStopType.MaintenanceStop:
            if (this.PlannedDepartureTime != null 
              && this.PlannedArrivalTime != null)
            {
              return this.PlannedDepartureTime.Value.Subtract(this.PlannedArrivalTime.Value);
            }
            break;
          case ClientStopType.ArrivalDepotStop:
            if (this.Route.PlannedArrivalTime != null && this.Route.PlannedCompleteTime != null)
            {
              return this.Route.PlannedCompleteTime.Value.Subtract(this.Route.PlannedArrivalTime.Value);
            }
            break;
          case ClientStopType.DepartureDepotStop:
            if (this.Route.PlannedDepartureTime != null && this.Route.PlannedStartTime != null)
            {
              return this.Route.PlannedDepartureTime.Value.Subtract(this.Route.PlannedStartTime.Value);
            }
            break;
        }
        return null;
      }
    }

    public TimeSpan? TotalDuration
    {
      get
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.TotalServiceTime;
          case ClientStopType.NonServiceableStop:
          case ClientStopType.MidRouteDepotStop:
          case ClientStopType.RouteDelayStop:
          case ClientStopType.UnknownStop:
          case ClientStopType.RestrictedStop:
          case ClientStopType.MaintenanceStop:
            if (this.DepartureTime != null && this.ArrivalTime != null)
            {
              return this.DepartureTime.Value.Subtract(this.ArrivalTime.Value);
            }
            break;
          case ClientStopType.ArrivalDepotStop:
            if (this.Route.CompleteTime != null
                && this.Route.CompleteTime.Quality != DataQuality.NotSet
                && this.Route.ArrivalTime != null
                && this.Route.ArrivalTime.Quality != DataQuality.NotSet)
            {
              return this.Route.CompleteTime.Value.Subtract(this.Route.ArrivalTime.Value);
            }
            break;
          case ClientStopType.DepartureDepotStop:
            if (this.Route.DepartureTime != null
                && this.Route.DepartureTime.Quality != DataQuality.NotSet
                && this.Route.StartTime != null
                && this.Route.StartTime.Quality != DataQuality.NotSet)
            {
              return this.Route.DepartureTime.Value.Subtract(this.Route.StartTime.Value);
            }
            break;
        }
        return null;
      }
    }

    public TimeWindowState ArrivalState
    {
      get
      {
        return (ArrivalTimeDifference < TimeSpan.Zero)
                 ? TimeWindowState.Early
                 : (ArrivalTimeDifference > TimeSpan.Zero) ? TimeWindowState.Late : TimeWindowState.OnTime;
      }
    }

    public TimeWindowState DepartureState
    {
      get
      {
        return (DepartureTimeDifference < TimeSpan.Zero)
                 ? TimeWindowState.Early
                 : (DepartureTimeDifference > TimeSpan.Zero) ? TimeWindowState.Late : TimeWindowState.OnTime;
      }
    }

    public RunningCapacityData TotalPlannedDurationData
    {
      get
      {
        return new RunningCapacityData
          {
            CurrentCapacity = this.TotalPlannedDuration,
            MaxOverallCapacity = MaxOverallTotalPlannedDuration,
          };
      }
    }
    public RunningCapacityData TotalDurationData
    {
      get
      {
        return new RunningCapacityData
          {
            CurrentCapacity = this.TotalDuration,
            MaxOverallCapacity = MaxOverallTotalDuration,
          };
      }
    }
    public TimeSpan? MaxOverallTotalPlannedDuration { get; set; }
    public TimeSpan? MaxOverallTotalDuration { get; set; }

    /// <summary>
    /// Running arrive <see cref="Quantities"/>.
    /// </summary>
    public Quantities StopRunningQuantityAfter
    {
      get
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.RunningQuantityAfter;
          case ClientStopType.MidRouteDepotStop:
          case ClientStopType.DepartureDepotStop:
          case ClientStopType.ArrivalDepotStop:
            return MidRouteDepotStopValue.RunningQuantityAfter;
          default:
            return null;
        }
      }
    }

    /// <summary>
    /// Running planned arrive <see cref="Quantities"/>.
    /// </summary>
    public Quantities StopPlannedRunningQuantityAfter
    {
      get
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.PlannedRunningQuantityAfter;
          case ClientStopType.MidRouteDepotStop:
          case ClientStopType.DepartureDepotStop:
          case ClientStopType.ArrivalDepotStop:
            return MidRouteDepotStopValue.PlannedRunningQuantityAfter;
          default:
            return null;
        }
      }
    }

    /// <summary>
    /// Running total delivery <see cref="Quantities"/>.
    /// </summary>
    public Quantities StopTotalDeliveryQuantities
    {
      get 
      {
        if (IsCancelled)
        {
          return null;
        }
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.TotalDeliveryQuantities;
          case ClientStopType.MidRouteDepotStop:
            return MidRouteDepotStopValue.TotalDeliveryQuantities;
          default:
            return null;
        }
      }
    }

    /// <summary>
    /// Planned delivery category 1 <see cref="Quantities"/> for service location.
    /// </summary>
    public Quantities StopPlannedTotalDeliveryCategory1Quantities
    {
      get 
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.PlannedTotalDeliveryCategory1Quantities;
          default:
            return null;
        }
      }
    }

    /// <summary>
    /// Planned delivery category 2 <see cref="Quantities"/> for service location.
    /// </summary>
    public Quantities StopPlannedTotalDeliveryCategory2Quantities
    {
      get 
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.PlannedTotalDeliveryCategory2Quantities;
          default:
            return null;
        }
      }
    }

    /// <summary>
    /// Planned delivery category 3 <see cref="Quantities"/> for service location.
    /// </summary>
    public Quantities StopPlannedTotalDeliveryCategory3Quantities
    {
      get 
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.PlannedTotalDeliveryCategory3Quantities;
          default:
            return null;
        }
      }
    }

    /// <summary>
    /// Planned pickup category 1 <see cref="Quantities"/> for service location.
    /// </summary>
    public Quantities StopPlannedTotalPickupCategory1Quantities
    {
      get 
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.PlannedTotalPickupCategory1Quantities;
          default:
            return null;
        }
      }
    }

    /// <summary>
    /// Planned pickup category 2 <see cref="Quantities"/> for service location.
    /// </summary>
    public Quantities StopPlannedTotalPickupCategory2Quantities
    {
      get 
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.PlannedTotalPickupCategory2Quantities;
          default:
            return null;
        }
      }
    }

    /// <summary>
    /// Planned pickup category 3 <see cref="Quantities"/> for service location.
    /// </summary>
    public Quantities StopPlannedTotalPickupCategory3Quantities
    {
      get 
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.PlannedTotalPickupCategory3Quantities;
          default:
            return null;
        }
      }
    }

    /// <summary>
    /// Planned total delivery <see cref="Quantities"/>.
    /// </summary>
    public Quantities StopTotalPlannedDeliveryQuantities
    {
      get
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.TotalPlannedDeliveryQuantities;
          case ClientStopType.MidRouteDepotStop:
            return MidRouteDepotStopValue.TotalPlannedDeliveryQuantities;
          default:
            return null;
        }
      }
    }

    /// <summary>
    /// Running total pickup <see cref="Quantities"/>.
    /// </summary>
    public Quantities StopTotalPickupQuantities
    {
      get 
      {
        if (IsCancelled)
        {
          return null;
        }
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.TotalPickupQuantities;
          case ClientStopType.MidRouteDepotStop:
            return MidRouteDepotStopValue.TotalPickupQuantities;
          default:
            return null;
        }
      }
    }

    /// <summary>
    /// Difference in total delivery value <see cref="Quantities"/>.
    /// </summary>
    public Quantities StopTotalDeliveryQuantitiesDifference
    {
      get
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.TotalDeliveryQuantitiesDifference;
          default:
            return null;
        }
      }
    }

    /// <summary>
    /// Percentage difference in total delivery value.
    /// </summary>
    public Quantities StopTotalDeliveryQuantitiesPercentageDifference
    {
      get
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.TotalDeliveryQuantitiesPercentageDifference;
          default:
            return null;
        }
      }
    }

    /// <summary>
    /// Difference in total pickup value <see cref="Quantities"/>.
    /// </summary>
    public Quantities StopTotalPickupQuantitiesDifference
    {
      get
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.TotalPickupQuantitiesDifference;
          default:
            return null;
        }
      }
    }

    /// <summary>
    /// Percentage difference in total pickup value <see cref="Quantities"/>.
    /// </summary>
    public Quantities StopTotalPickupQuantitiesPercentageDifference
    {
      get
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.TotalPickupQuantitiesPercentageDifference;
          default:
            return null;
        }
      }
    }

    /// <summary>
    /// Planned total pickup <see cref="Quantities"/>.
    /// </summary>
    public Quantities StopTotalPlannedPickupQuantities
    {
      get
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.TotalPlannedPickupQuantities;
          case ClientStopType.MidRouteDepotStop:
            return MidRouteDepotStopValue.TotalPlannedPickupQuantities;
          default:
            return null;
        }
      }
    }

    /// <summary>
    /// Running total over-delivery <see cref="Quantities"/>.
    /// </summary>
    public Quantities StopTotalDeliveryOverQuantities
    {
      get 
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.TotalDeliveryOverQuantities;
          default:
            return null;
        }
      }
    }

    /// <summary>
    /// Running total short-delivery <see cref="Quantities"/>.
    /// </summary>
    public Quantities StopTotalDeliveryShortQuantities
    {
      get 
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.TotalDeliveryShortQuantities;
          default:
            return null;
        }
      }
    }

    /// <summary>
    /// Running total damaged-delivery <see cref="Quantities"/>.
    /// </summary>
    public Quantities StopTotalDeliveryDamagedQuantities
    {
      get 
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.TotalDeliveryDamagedQuantities;
          default:
            return null;
        }
      }
    }

    /// <summary>
    /// Running total over-pickup <see cref="Quantities"/>.
    /// </summary>
    public Quantities StopTotalPickupOverQuantities
    {
      get 
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.TotalPickupOverQuantities;
          default:
            return null;
        }
      }
    }

    /// <summary>
    /// Running total short-pickup <see cref="Quantities"/>.
    /// </summary>
    public Quantities StopTotalPickupShortQuantities
    {
      get 
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.TotalPickupShortQuantities;
          default:
            return null;
        }
      }
    }

    /// <summary>
    /// Running total damaged-pickup <see cref="Quantities"/>.
    /// </summary>
    public Quantities StopTotalPickupDamagedQuantities
    {
      get 
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.TotalPickupDamagedQuantities;
          default:
            return null;
        }
      }
    }
    public RunningCapacityData RemainingSize1Data
    {
      get
      {
        string titleFormat = string.Format(
          ProjectResources.QuantitiesTitleFormat, 
          "{0} ", 
          BusinessUnitAliasTool.Size1);
        var runningCapacityData = new RunningCapacityData(RunningQuantitiesAfterSize1Validator.Expression, titleFormat);
        if (StopRunningQuantityAfter != null)
        {
          runningCapacityData.CurrentCapacity = StopRunningQuantityAfter.Size1;
        }
        if (MaxCapacity != null)
        {
          runningCapacityData.MaxCapacity = MaxCapacity.Size1;
        }
        if (MaxOverallCapacity != null)
        {
          runningCapacityData.MaxOverallCapacity = MaxOverallCapacity.Size1;
        }

        return runningCapacityData;
      }
    }

    public RunningCapacityData RemainingSize2Data
    {
      get
      {
        string titleFormat = string.Format(
          ProjectResources.QuantitiesTitleFormat, 
          "{0} ", 
          BusinessUnitAliasTool.Size2);
        var runningCapacityData = new RunningCapacityData(RunningQuantitiesAfterSize2Validator.Expression, titleFormat);
        if (StopRunningQuantityAfter != null)
        {
          runningCapacityData.CurrentCapacity = StopRunningQuantityAfter.Size2;
        }
        if (MaxCapacity != null)
        {
          runningCapacityData.MaxCapacity = MaxCapacity.Size2;
        }
        if (MaxOverallCapacity != null)
        {
          runningCapacityData.MaxOverallCapacity = MaxOverallCapacity.Size2;
        }
        return runningCapacityData;
      }
    }

    public RunningCapacityData RemainingSize3Data
    {
      get
      {
        string titleFormat = string.Format(
          ProjectResources.QuantitiesTitleFormat, 
          "{0} ", 
          BusinessUnitAliasTool.Size3);
        var runningCapacityData = new RunningCapacityData(RunningQuantitiesAfterSize3Validator.Expression, titleFormat);
        if (StopRunningQuantityAfter != null)
        {
          runningCapacityData.CurrentCapacity = StopRunningQuantityAfter.Size3;
        }
        if (MaxCapacity != null)
        {
          runningCapacityData.MaxCapacity = MaxCapacity.Size3;
        }
        if (MaxOverallCapacity != null)
        {
          runningCapacityData.MaxOverallCapacity = MaxOverallCapacity.Size3;
        }
        return runningCapacityData;
      }
    }

    public double? StopTotalPlannedFee
    {
      get
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.TotalPlannedFee;
          case ClientStopType.MidRouteDepotStop:
            return MidRouteDepotStopValue.TotalPlannedFee;
          case ClientStopType.DepartureDepotStop:
            return DepartureDepotStopValue.TotalPlannedFee;
          case ClientStopType.ArrivalDepotStop:
            return ArrivalDepotStopValue.TotalPlannedFee;
          default:
            return null;
        }
      }
    }

    public double? StopTotalFee
    {
      get
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.TotalFee;
          case ClientStopType.MidRouteDepotStop:
            return MidRouteDepotStopValue.TotalFee;
          case ClientStopType.DepartureDepotStop:
            return DepartureDepotStopValue.TotalFee;
          case ClientStopType.ArrivalDepotStop:
            return ArrivalDepotStopValue.TotalFee;
          case ClientStopType.NonServiceableStop:
            if (LayoverStopValue != null && LayoverStopValue.LayoverLocationEntityKey != null)
            {
              return LayoverStopValue.LayoverLocation.FixedFee;
            }
            return null;
          default:
            return null;
        }
      }
    }

    public Account Account
    {
      get
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.ServiceLocation.Account;
          case ClientStopType.MaintenanceStop:
            return MaintenanceStopValue.MaintenanceLocation.Account;
          case ClientStopType.NonServiceableStop:
            if (LayoverStopValue != null && LayoverStopValue.LayoverLocationEntityKey != null)
            {
              return LayoverStopValue.LayoverLocation.Account;
            }
            return null;
          default:
            return null;
        }
      }
    }

    public ServiceTimeType ServiceTimeType
    {
      get
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.ServiceLocation.ServiceTimeType;
          default:
            return null;
        }
      }
    }

    public TimeWindowType TimeWindowType
    {
      get
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.ServiceLocation.TimeWindowType;
          default:
            return null;
        }
      }
    }

    public PersonName Contact
    {
      get
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.ServiceLocation.Contact;
          case ClientStopType.MaintenanceStop:
            return MaintenanceStopValue.MaintenanceLocationContact;
          case ClientStopType.NonServiceableStop:
            if (LayoverStopValue != null && LayoverStopValue.LayoverLocationEntityKey != null)
            {
              return LayoverStopValue.LayoverLocation.Contact;
            }
            return null;
          default:
            return null;
        }
      }
    }

    public PersonName AlternateContact
    {
      get
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.ServiceLocation.AlternateContact;
          case ClientStopType.MaintenanceStop:
            return MaintenanceStopValue.MaintenanceLocationAlternateContact;
          case ClientStopType.NonServiceableStop:
            if (LayoverStopValue != null && LayoverStopValue.LayoverLocationEntityKey != null)
            {
              return LayoverStopValue.LayoverLocation.AlternateContact;
            }
            return null;
          default:
            return null;
        }
      }
    }

    public string StandardInstructions
    {
      get
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return ServiceableStopValue.ServiceLocation.StandardInstructions;
          case ClientStopType.MaintenanceStop:
            return MaintenanceStopValue.MaintenanceLocationStandardInstructions;
          case ClientStopType.NonServiceableStop:
            if (LayoverStopValue != null && LayoverStopValue.LayoverLocationEntityKey != null)
            {
              return LayoverStopValue.LayoverLocation.StandardInstructions;
            }
            return null;
          default:
            return null;
        }
      }
    }
    
    public TimeSpan TotalWaitTime
    {
      get
      {
        if (Type != ClientStopType.ServiceableStop
            || ServiceableStopValue.ServiceStartTime == null
            || ServiceableStopValue.ArrivalTime == null)
        {
          return new TimeSpan(0);
        }
        return new TimeSpan(ServiceableStopValue.ServiceStartTime.Value.Ticks - ServiceableStopValue.ArrivalTime.Value.Ticks);
      }
    }

    public QualityPairedSize StopTotalDeliveryQuantitiesSize1
    {
      get 
      {
        if (StopTotalDeliveryQuantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopTotalDeliveryQuantities.Size1, 
            this.QualityForSize());
      }
    }
    public QualityPairedSize StopTotalDeliveryQuantitiesSize2
    {
      get
      {
        if (StopTotalDeliveryQuantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopTotalDeliveryQuantities.Size2,
            this.QualityForSize());
      }
    }
    public QualityPairedSize StopTotalDeliveryQuantitiesSize3
    {
      get
      {
        if (StopTotalDeliveryQuantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopTotalDeliveryQuantities.Size3,
          this.QualityForSize());
      }
    }
    
    public QualityPairedSize StopTotalPickupQuantitiesSize1
    {
      get
      {
        if (StopTotalPickupQuantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopTotalPickupQuantities.Size1, 
            this.QualityForSize());
      }
    }
    public QualityPairedSize StopTotalPickupQuantitiesSize2
    {
      get
      {
        if (StopTotalPickupQuantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopTotalPickupQuantities.Size2, 
            this.QualityForSize());
      }
    }
    public QualityPairedSize StopTotalPickupQuantitiesSize3
    {
      get
      {
        if (StopTotalPickupQuantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopTotalPickupQuantities.Size3, 
            this.QualityForSize());
      }
    }

    public QualityPairedSize StopPlannedTotalDeliveryCategory1QuantitiesSize1
    {
      get
      {
        if (StopPlannedTotalDeliveryCategory1Quantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopPlannedTotalDeliveryCategory1Quantities.Size1,
            this.QualityForSize());
      }
    }

    public QualityPairedSize StopPlannedTotalDeliveryCategory1QuantitiesSize2
    {
      get
      {
        if (StopPlannedTotalDeliveryCategory1Quantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopPlannedTotalDeliveryCategory1Quantities.Size2,
            this.QualityForSize());
      }
    }

    public QualityPairedSize StopPlannedTotalDeliveryCategory1QuantitiesSize3
    {
      get
      {
        if (StopPlannedTotalDeliveryCategory1Quantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopPlannedTotalDeliveryCategory1Quantities.Size3,
          this.QualityForSize());
      }
    }

    public QualityPairedSize StopPlannedTotalDeliveryCategory2QuantitiesSize1
    {
      get
      {
        if (StopPlannedTotalDeliveryCategory2Quantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopPlannedTotalDeliveryCategory2Quantities.Size1,
            this.QualityForSize());
      }
    }

    public QualityPairedSize StopPlannedTotalDeliveryCategory2QuantitiesSize2
    {
      get
      {
        if (StopPlannedTotalDeliveryCategory2Quantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopPlannedTotalDeliveryCategory2Quantities.Size2,
            this.QualityForSize());
      }
    }

    public QualityPairedSize StopPlannedTotalDeliveryCategory2QuantitiesSize3
    {
      get
      {
        if (StopPlannedTotalDeliveryCategory2Quantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopPlannedTotalDeliveryCategory2Quantities.Size3,
          this.QualityForSize());
      }
    }

    public QualityPairedSize StopPlannedTotalDeliveryCategory3QuantitiesSize1
    {
      get
      {
        if (StopPlannedTotalDeliveryCategory3Quantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopPlannedTotalDeliveryCategory3Quantities.Size1,
            this.QualityForSize());
      }
    }

    public QualityPairedSize StopPlannedTotalDeliveryCategory3QuantitiesSize2
    {
      get
      {
        if (StopPlannedTotalDeliveryCategory3Quantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopPlannedTotalDeliveryCategory3Quantities.Size2,
            this.QualityForSize());
      }
    }

    public QualityPairedSize StopPlannedTotalDeliveryCategory3QuantitiesSize3
    {
      get
      {
        if (StopPlannedTotalDeliveryCategory3Quantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopPlannedTotalDeliveryCategory3Quantities.Size3,
          this.QualityForSize());
      }
    }

    public QualityPairedSize StopPlannedTotalPickupCategory1QuantitiesSize1
    {
      get
      {
        if (StopPlannedTotalPickupCategory1Quantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopPlannedTotalPickupCategory1Quantities.Size1,
            this.QualityForSize());
      }
    }

    public QualityPairedSize StopPlannedTotalPickupCategory1QuantitiesSize2
    {
      get
      {
        if (StopPlannedTotalPickupCategory1Quantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopPlannedTotalPickupCategory1Quantities.Size2,
            this.QualityForSize());
      }
    }

    public QualityPairedSize StopPlannedTotalPickupCategory1QuantitiesSize3
    {
      get
      {
        if (StopPlannedTotalPickupCategory1Quantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopPlannedTotalPickupCategory1Quantities.Size3,
          this.QualityForSize());
      }
    }

    public QualityPairedSize StopPlannedTotalPickupCategory2QuantitiesSize1
    {
      get
      {
        if (StopPlannedTotalPickupCategory2Quantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopPlannedTotalPickupCategory2Quantities.Size1,
            this.QualityForSize());
      }
    }

    public QualityPairedSize StopPlannedTotalPickupCategory2QuantitiesSize2
    {
      get
      {
        if (StopPlannedTotalPickupCategory2Quantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopPlannedTotalPickupCategory2Quantities.Size2,
            this.QualityForSize());
      }
    }

    public QualityPairedSize StopPlannedTotalPickupCategory2QuantitiesSize3
    {
      get
      {
        if (StopPlannedTotalPickupCategory2Quantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopPlannedTotalPickupCategory2Quantities.Size3,
          this.QualityForSize());
      }
    }

    public QualityPairedSize StopPlannedTotalPickupCategory3QuantitiesSize1
    {
      get
      {
        if (StopPlannedTotalPickupCategory3Quantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopPlannedTotalPickupCategory3Quantities.Size1,
            this.QualityForSize());
      }
    }

    public QualityPairedSize StopPlannedTotalPickupCategory3QuantitiesSize2
    {
      get
      {
        if (StopPlannedTotalPickupCategory3Quantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopPlannedTotalPickupCategory3Quantities.Size2,
            this.QualityForSize());
      }
    }

    public QualityPairedSize StopPlannedTotalPickupCategory3QuantitiesSize3
    {
      get
      {
        if (StopPlannedTotalPickupCategory3Quantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopPlannedTotalPickupCategory3Quantities.Size3,
          this.QualityForSize());
      }
    }

    public QualityPairedSize StopRunningQuantityAfterSize1
    {
      get
      {
        if (StopRunningQuantityAfter == null)
        {
          return null;
        }
        return new QualityPairedSize(StopRunningQuantityAfter.Size1, 
            this.QualityForSize());
      }
    }
    public QualityPairedSize StopRunningQuantityAfterSize2
    {
      get
      {
        if (StopRunningQuantityAfter == null)
        {
          return null;
        }
        return new QualityPairedSize(StopRunningQuantityAfter.Size2, 
            this.QualityForSize());
      }
    }
    public QualityPairedSize StopRunningQuantityAfterSize3
    {
      get
      {
        if (StopRunningQuantityAfter == null)
        {
          return null;
        }
        return new QualityPairedSize(StopRunningQuantityAfter.Size3, 
            this.QualityForSize());
      }
    }
    public QualityPairedSize StopTotalDeliveryOverQuantitiesSize1
    {
      get
      {
        if (StopTotalDeliveryOverQuantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopTotalDeliveryOverQuantities.Size1, 
            this.QualityForSize());
      }
    }
    public QualityPairedSize StopTotalDeliveryOverQuantitiesSize2
    {
      get
      {
        if (StopTotalDeliveryOverQuantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopTotalDeliveryOverQuantities.Size2, 
            this.QualityForSize());
      }
    }
    public QualityPairedSize StopTotalDeliveryOverQuantitiesSize3
    {
      get
      {
        if (StopTotalDeliveryOverQuantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopTotalDeliveryOverQuantities.Size3, 
            this.QualityForSize());
      }
    }
    public QualityPairedSize StopTotalDeliveryShortQuantitiesSize1
    {
      get
      {
        if (StopTotalDeliveryShortQuantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopTotalDeliveryShortQuantities.Size1, 
            this.QualityForSize());
      }
    }
    public QualityPairedSize StopTotalDeliveryShortQuantitiesSize2
    {
      get
      {
        if (StopTotalDeliveryShortQuantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopTotalDeliveryShortQuantities.Size2, 
            this.QualityForSize());
      }
    }
    public QualityPairedSize StopTotalDeliveryShortQuantitiesSize3
    {
      get
      {
        if (StopTotalDeliveryShortQuantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopTotalDeliveryShortQuantities.Size3,
            this.QualityForSize());
      }
    }
    public QualityPairedSize StopTotalDeliveryDamagedQuantitiesSize1
    {
      get
      {
        if (StopTotalDeliveryDamagedQuantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopTotalDeliveryDamagedQuantities.Size1, 
            this.QualityForSize());
      }
    }
    public QualityPairedSize StopTotalDeliveryDamagedQuantitiesSize2
    {
      get
      {
        if (StopTotalDeliveryDamagedQuantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopTotalDeliveryDamagedQuantities.Size2, 
            this.QualityForSize());
      }
    }
    public QualityPairedSize StopTotalDeliveryDamagedQuantitiesSize3
    {
      get
      {
        if (StopTotalDeliveryDamagedQuantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopTotalDeliveryDamagedQuantities.Size3,
          this.QualityForSize());
      }
    }
    public QualityPairedSize StopTotalPickupOverQuantitiesSize1
    {
      get
      {
        if (StopTotalPickupOverQuantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopTotalPickupOverQuantities.Size1, 
            this.QualityForSize());
      }
    }
    public QualityPairedSize StopTotalPickupOverQuantitiesSize2
    {
      get
      {
        if (StopTotalPickupOverQuantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopTotalPickupOverQuantities.Size2, 
            this.QualityForSize());
      }
    }
    public QualityPairedSize StopTotalPickupOverQuantitiesSize3
    {
      get
      {
        if (StopTotalPickupOverQuantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopTotalPickupOverQuantities.Size3, 
            this.QualityForSize());
      }
    }
    public QualityPairedSize StopTotalPickupShortQuantitiesSize1
    {
      get
      {
        if (StopTotalPickupShortQuantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopTotalPickupShortQuantities.Size1, 
            this.QualityForSize());
      }
    }
    public QualityPairedSize StopTotalPickupShortQuantitiesSize2
    {
      get
      {
        if (StopTotalPickupShortQuantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopTotalPickupShortQuantities.Size2, 
            this.QualityForSize());
      }
    }
    public QualityPairedSize StopTotalPickupShortQuantitiesSize3
    {
      get
      {
        if (StopTotalPickupShortQuantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopTotalPickupShortQuantities.Size3,
          this.QualityForSize());
      }
    }
    public QualityPairedSize StopTotalPickupDamagedQuantitiesSize1
    {
      get
      {
        if (StopTotalPickupDamagedQuantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopTotalPickupDamagedQuantities.Size1, 
            this.QualityForSize());
      }
    }
    public QualityPairedSize StopTotalPickupDamagedQuantitiesSize2
    {
      get
      {
        if (StopTotalPickupDamagedQuantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopTotalPickupDamagedQuantities.Size2, 
            this.QualityForSize());
      }
    }
    public QualityPairedSize StopTotalPickupDamagedQuantitiesSize3
    {
      get
      {
        if (StopTotalPickupDamagedQuantities == null)
        {
          return null;
        }
        return new QualityPairedSize(StopTotalPickupDamagedQuantities.Size3, 
            this.QualityForSize());
      }
    }
    public DateTimeDisplayGroup PlannedServiceStartTimeDisplayGroup
    {
      get
      {
        switch (Type)
        {
          case ClientStopType.ServiceableStop:
            return new DateTimeDisplayGroup(ServiceableStopValue.PlannedServiceStartTime, 
              ServiceableStopValue.TimeZone, 
              this.Route.PlannedStartTime);
          default:
            return null;
        }
      }
    }
    public DateTimeDisplayGroup ServiceStartTimeDisplayGroup
    {
      get
      {
        switch (Type)
        {        
          case ClientStopType.ServiceableStop:
            return new DateTimeDisplayGroup(ServiceableStopValue.ServiceStartTime, 
              ServiceableStopValue.TimeZone, 
              this.Route.StartTime);
          default:
            return null;
        }
      }
    }

    public DateTimeDisplayGroup PlannedArrivalTimeDisplayGroup
    {
      get
      {
        return new DateTimeDisplayGroup(PlannedArrivalTime, TimeZone, this.Route.PlannedStartTime);
      }
    }

    public DateTimeDisplayGroup ArrivalTimeDisplayGroup
    {
      get
      {
        return Type == ClientStopType.DiversionStop
                 ? null
                 : new DateTimeDisplayGroup(ArrivalTime, TimeZone, this.Route.StartTime);
      }
    }

    public DateTimeDisplayGroup PlannedDepartureTimeDisplayGroup
    {
      get
      {
        return new DateTimeDisplayGroup(PlannedDepartureTime, TimeZone, this.Route.PlannedStartTime);
      }
    }

    public DateTimeDisplayGroup DepartureTimeDisplayGroup
    {
      get
      {
        return Type == ClientStopType.DiversionStop
                 ? null
                 : new DateTimeDisplayGroup(DepartureTime, TimeZone, this.Route.StartTime);
      }
    }

    public Color ServicePatternSetColor { get; set; }

    public string RoutedWeeks { get; set; }

    public DayOfWeekFlags RoutedDays { get; set; }

    public DayOfWeekFlags PreviousDays { get; set; }

    public string PreviousDepotId { get; set; }

    public string PreviousWeeks { get; set; }

    public string PreviousTerritoryId { get; set; }

    public ServicePatternSet ServicePatternSet { get; set; }

    public string ServicePatternSetIdentifier { get; set; }

    public string ServicePatternIdentifier { get; set; }

    public string OrderClassIdentifier { get; set; }

    public string LocationCategoryIdentifier { get; set; }

    public bool InsertedOnPreviouslyBuiltRoute { get; set; }
    #endregion
    #region Methods
    
    private DataQuality QualityForSize()
    {
      var quality = DataQuality.NotSet;
      if (this.DepartureTime != null)
      {
        quality = DataQualityExtensions.ToQuantityDataQuality(this.DepartureTime.Quality);
      }
      return quality;
    }

    #endregion
    #region IMappable Members

    public virtual string MapDescription
    {
      get { return ToString(); }
      set { throw new NotSupportedException(); }
    }

    #endregion

    /// <summary>
    /// Gets or sets the <see cref="StopState"/> value.
    /// </summary>
    [DataMember]
    public StopState State
    {
      get
      {
        StopState currState;
        Enum.TryParse(this.StopState_State, out currState);
        return currState;
      }
      set { StopState_State = value.ToString(); }
    }
    /// <summary>
    /// Gets or sets the <see cref="TimeZone"/> value.
    /// </summary>
    [DataMember]
    public WorldTimeZone TimeZone
    {
      get
      {
        WorldTimeZone _timeZone;
        Enum.TryParse(this.WorldTimeZone_TimeZone, out _timeZone);
        return _timeZone;
      }
      set { WorldTimeZone_TimeZone = value.ToString(); }
    }
    /// <summary>
    /// Gets or sets the <see cref="CancelSource"/> value.
    /// </summary>
    [DataMember]
    public ManipulationSource CancelSource
    {
      get
      {
        ManipulationSource _cancelSource;
        Enum.TryParse(this.ManipulationSource_CancelSource, out _cancelSource);
        return _cancelSource;
      }
      set { ManipulationSource_CancelSource = value.ToString(); }
    }
    /// <summary>
    /// Gets or sets the <see cref="RemainingHazmat"/> value.
    /// </summary>
    [DataMember]
    public NetworkHazmatTypeFlags RemainingHazmat
    {
      get
      {
        NetworkHazmatTypeFlags _remainingHazmat;
        Enum.TryParse(this.NetworkHazmatTypeFlags_RemainingHazmat, out _remainingHazmat);
        return _remainingHazmat;
      }
      set { NetworkHazmatTypeFlags_RemainingHazmat = value.ToString(); }
    }

    #region Icons
    private static ImageIcon _departureDepotImageIcon = new ImageIcon
      {
        Image = ProjectResources.DepartureDepotIconImage,
        Tooltip = ProjectResources.DepartureDepotTooltip,
        Tag = "Stop_DepartureDepot",
      };

    private static ImageIcon _arrivalDepotImageIcon = new ImageIcon
      {
        Image = ProjectResources.ArrivalDepotIconImage,
        Tooltip = ProjectResources.ArrivalDepotTooltip,
        Tag = "Stop_ArrivalDepot",
      };

    private static ImageIcon _reloadDepotImageIcon = new ImageIcon
      {
        Image = ProjectResources.ReloadDepotIconImage,
        Tooltip = ProjectResources.ReloadDepotTooltip,
        Tag = "Stop_ReloadDepot",
      };

    private static ImageIcon _serviceableStopImageIcon = new ImageIcon
      {
        Image = ServiceableStop.EntityTypeAttributes.IconImageSmall,
        Tooltip = ProjectResources.ServiceableStopTooltip,
        Tag = "Stop_ServiceableStop",
      };

    private static ImageIcon _unknownStopImageIcon = new ImageIcon
      {
        Image = UnknownStop.EntityTypeAttributes.IconImageSmall,
        Tooltip = ProjectResources.UnknownStopTooltip,
        Tag = "Stop_UnknownStop",
      };

    private static ImageIcon _restrictedStopImageIcon = new ImageIcon
      {
        Image = RestrictedStop.EntityTypeAttributes.IconImageSmall,
        Tooltip = ProjectResources.RestrictedStopTooltip,
        Tag = "Stop_RestrictedStop",
      };

    private static ImageIcon _diversionStopImageIcon = new ImageIcon
      {
        Image = DiversionStop.EntityTypeAttributes.IconImageSmall,
        Tooltip = ProjectResources.DiversionStopTooltip,
        Tag = "Stop_DiversionStop",
      };

    private static ImageIcon _cancelledServiceableStopImageIcon = new ImageIcon
      {
        Image = ProjectResources.CancelledServiceableStopIconImage,
        Tooltip = ProjectResources.ServiceableStopTooltip,
        Tag = "Stop_CancelledServiceableStop",
      };

    private static ImageIcon _paidBreakImageIcon = new ImageIcon
      {
        Image = ProjectResources.PaidBreakIconImageSmall,
        Tooltip = ProjectResources.PaidBreakTooltip,
        Tag = "Stop_PaidBreak",
      };

    private static ImageIcon _unpaidBreakImageIcon = new ImageIcon
      {
        Image = ProjectResources.NonPaidBreakIconImageSmall,
        Tooltip = ProjectResources.UnpaidBreakTooltip,
        Tag = "Stop_UnpaidBreak",
      };

    private static ImageIcon _paidLayoverImageIcon = new ImageIcon
      {
        Image = ProjectResources.PaidLayoverIconImageSmall,
        Tooltip = ProjectResources.PaidLayoverTooltip,
        Tag = "Stop_PaidLayover",
      };

    private static ImageIcon _unpaidLayoverImageIcon = new ImageIcon
      {
        Image = ProjectResources.NonPaidLayoverIconImageSmall,
        Tooltip = ProjectResources.UnpaidLayoverTooltip,
        Tag = "Stop_UnpaidLayover",
      };

    private static ImageIcon _routeDelayImageIcon = new ImageIcon
      {
        Image = ProjectResources.RouteDelayImageIconSmall,
        Tooltip = ProjectResources.RouteDelayTooltip,
        Tag = "Stop_RouteDelay",
      };
    private static ImageIcon _maintenanceStopImageIcon = new ImageIcon
      {
        Image = ProjectResources.MaintenanceStopIconImage,
        Tooltip = ProjectResources.MaintenanceStopTooltip,
        Tag = "Stop_MaintenanceStop",
      };
    #endregion

    #region RoadController
    /// <summary>
    /// Identity class
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "Stop.Identity", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class Identity : DataTransferObject
    {
      [OptionalField]
      private long? DeviceStopIdField;

      [OptionalField]
      private long? StopEntityKeyField;

      public Identity()
      {
      }

      [DataMember]
      public long? DeviceStopId
      {
        get { return DeviceStopIdField; }
        set { DeviceStopIdField = value; }
      }

      [DataMember]
      public long? StopEntityKey
      {
        get { return StopEntityKeyField; }
        set { StopEntityKeyField = value; }
      }
    }
    #endregion

    /// <summary>Gets or sets the pool stop that currently holds the stop's order.</summary>
    public Stop CurrentPoolStop { get; set; }
  }
}
