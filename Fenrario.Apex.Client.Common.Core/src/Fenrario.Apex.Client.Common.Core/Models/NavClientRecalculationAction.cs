using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Base.Measurement;
using RnF = Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    ///     Defines a NavClient Action for Various available recalculation options.
    /// </summary>
    [DebuggerStepThrough]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable]
    public class NavClientRecalculationAction : NavClientAction
    {
        [OptionalField] private bool ApplyToLocalRoadsField;

        [OptionalField] private bool AvoidDirtRoadsField;

        [OptionalField] private bool AvoidLocalRoadShortcutsField;

        [OptionalField] private bool AvoidTollwaysField;

        [OptionalField] private bool AvoidUTurnsField;

        [OptionalField] private string CalculationDurationField;

        [OptionalField] private DateTime CalculationTimestampField;

        [OptionalField] private bool CommercialVehicleField;

        [OptionalField] private Address DestinationAddressField;

        [OptionalField] private Coordinate DestinationCoordinateField;

        [OptionalField] private Distance DetourDistanceField;

        [OptionalField] private DateTime EstimatedTimeOfArrivalField;

        [OptionalField] private Weight GrossVehicleWeightField;

        [OptionalField] private bool IgnoreLegalRestrictionsField;

        [OptionalField] private string LeftTurnsExtraTimeField;

        [OptionalField] private string LeftTurnsPenaltyField;

        [OptionalField] private string NavClientRecalculationReason_ReasonField;

        [OptionalField] private string NetworkHazmatTypeFlags_HazmatTypeFlagsField;

        [OptionalField] private Coordinate OriginCoordinateField;

        [OptionalField] private bool PreferBelbemexRoadsField;

        [OptionalField] private bool PreferTruckingRoadsField;

        [OptionalField] private Distance RemainingDistanceField;

        [OptionalField] private string RemainingDurationField;

        [OptionalField] private string RightTurnsExtraTimeField;

        [OptionalField] private string RightTurnsPenaltyField;

        [OptionalField] private bool ShortestDistanceField;

        [OptionalField] private bool UseHistoricTrafficSpeedsField;

        [OptionalField] private bool UseRealTimeTrafficSpeedsField;

        [OptionalField] private Angle VehicleHeadingField;

        [OptionalField] private Length VehicleHeightField;

        [OptionalField] private Length VehicleLengthField;

        [OptionalField] private Length VehicleWidthField;

        #region Serailzation

        [DataMember(IsRequired = false)]
        public bool ApplyToLocalRoads
        {
            get { return ApplyToLocalRoadsField; }
            set { ApplyToLocalRoadsField = value; }
        }

        [DataMember(IsRequired = false)]
        public bool AvoidDirtRoads
        {
            get { return AvoidDirtRoadsField; }
            set { AvoidDirtRoadsField = value; }
        }

        [DataMember(IsRequired = false)]
        public bool AvoidLocalRoadShortcuts
        {
            get { return AvoidLocalRoadShortcutsField; }
            set { AvoidLocalRoadShortcutsField = value; }
        }

        [DataMember(IsRequired = false)]
        public bool AvoidTollways
        {
            get { return AvoidTollwaysField; }
            set { AvoidTollwaysField = value; }
        }

        [DataMember(IsRequired = false)]
        public bool AvoidUTurns
        {
            get { return AvoidUTurnsField; }
            set { AvoidUTurnsField = value; }
        }

        [DataMember(IsRequired = false)]
        public string CalculationDuration
        {
            get { return CalculationDurationField; }
            set { CalculationDurationField = value; }
        }

        [DataMember(IsRequired = false)]
        public DateTime CalculationTimestamp
        {
            get { return CalculationTimestampField; }
            set { CalculationTimestampField = value; }
        }

        [DataMember(IsRequired = false)]
        public bool CommercialVehicle
        {
            get { return CommercialVehicleField; }
            set { CommercialVehicleField = value; }
        }

        [DataMember(IsRequired = false)]
        public Address DestinationAddress
        {
            get { return DestinationAddressField; }
            set { DestinationAddressField = value; }
        }

        [DataMember(IsRequired = false)]
        public Coordinate DestinationCoordinate
        {
            get { return DestinationCoordinateField; }
            set { DestinationCoordinateField = value; }
        }

        [DataMember(IsRequired = false)]
        public Distance DetourDistance
        {
            get { return DetourDistanceField; }
            set { DetourDistanceField = value; }
        }

        [DataMember(IsRequired = false)]
        public DateTime EstimatedTimeOfArrival
        {
            get { return EstimatedTimeOfArrivalField; }
            set { EstimatedTimeOfArrivalField = value; }
        }

        [DataMember(IsRequired = false)]
        public Weight GrossVehicleWeight
        {
            get { return GrossVehicleWeightField; }
            set { GrossVehicleWeightField = value; }
        }

        [DataMember(IsRequired = false)]
        public bool IgnoreLegalRestrictions
        {
            get { return IgnoreLegalRestrictionsField; }
            set { IgnoreLegalRestrictionsField = value; }
        }

        [DataMember(IsRequired = false)]
        public string LeftTurnsExtraTime
        {
            get { return LeftTurnsExtraTimeField; }
            set { LeftTurnsExtraTimeField = value; }
        }

        [DataMember(IsRequired = false)]
        public string LeftTurnsPenalty
        {
            get { return LeftTurnsPenaltyField; }
            set { LeftTurnsPenaltyField = value; }
        }

        [DataMember(IsRequired = false)]
        public string NavClientRecalculationReason_Reason
        {
            get { return NavClientRecalculationReason_ReasonField; }
            set { NavClientRecalculationReason_ReasonField = value; }
        }

        [DataMember(IsRequired = false)]
        public string NetworkHazmatTypeFlags_HazmatTypeFlags
        {
            get { return NetworkHazmatTypeFlags_HazmatTypeFlagsField; }
            set { NetworkHazmatTypeFlags_HazmatTypeFlagsField = value; }
        }

        [DataMember(IsRequired = false)]
        public Coordinate OriginCoordinate
        {
            get { return OriginCoordinateField; }
            set { OriginCoordinateField = value; }
        }

        [DataMember(IsRequired = false)]
        public bool PreferBelbemexRoads
        {
            get { return PreferBelbemexRoadsField; }
            set { PreferBelbemexRoadsField = value; }
        }

        [DataMember(IsRequired = false)]
        public bool PreferTruckingRoads
        {
            get { return PreferTruckingRoadsField; }
            set { PreferTruckingRoadsField = value; }
        }

        [DataMember(IsRequired = false)]
        public Distance RemainingDistance
        {
            get { return RemainingDistanceField; }
            set { RemainingDistanceField = value; }
        }

        [DataMember(IsRequired = false)]
        public string RemainingDuration
        {
            get { return RemainingDurationField; }
            set { RemainingDurationField = value; }
        }

        [DataMember(IsRequired = false)]
        public string RightTurnsExtraTime
        {
            get { return RightTurnsExtraTimeField; }
            set { RightTurnsExtraTimeField = value; }
        }

        [DataMember(IsRequired = false)]
        public string RightTurnsPenalty
        {
            get { return RightTurnsPenaltyField; }
            set { RightTurnsPenaltyField = value; }
        }

        [DataMember(IsRequired = false)]
        public bool ShortestDistance
        {
            get { return ShortestDistanceField; }
            set { ShortestDistanceField = value; }
        }

        [DataMember(IsRequired = false)]
        public bool UseHistoricTrafficSpeeds
        {
            get { return UseHistoricTrafficSpeedsField; }
            set { UseHistoricTrafficSpeedsField = value; }
        }

        [DataMember(IsRequired = false)]
        public bool UseRealTimeTrafficSpeeds
        {
            get { return UseRealTimeTrafficSpeedsField; }
            set { UseRealTimeTrafficSpeedsField = value; }
        }

        [DataMember(IsRequired = false)]
        public Angle VehicleHeading
        {
            get { return VehicleHeadingField; }
            set { VehicleHeadingField = value; }
        }

        [DataMember(IsRequired = false)]
        public Length VehicleHeight
        {
            get { return VehicleHeightField; }
            set { VehicleHeightField = value; }
        }

        [DataMember(IsRequired = false)]
        public Length VehicleLength
        {
            get { return VehicleLengthField; }
            set { VehicleLengthField = value; }
        }

        [DataMember(IsRequired = false)]
        public Length VehicleWidth
        {
            get { return VehicleWidthField; }
            set { VehicleWidthField = value; }
        }

        #endregion // Serialization

        #region Properties

        /// <summary>
        ///     Get/Set the reason for recalcuation
        /// </summary>
        [DataMember(IsRequired = false)]
        public NavClientRecalculationReason Reason
        {
            get
            {
                NavClientRecalculationReason returnValue;
                Enum.TryParse(this.NavClientRecalculationReason_Reason,
                    out returnValue);
                return returnValue;
            }
            set { this.NavClientRecalculationReason_Reason = value.ToString(); }
        }

        /// <summary>
        ///     Get/Set the Hazmat flags for recalculation
        /// </summary>
        [DataMember(IsRequired = false)]
        public NetworkHazmatTypeFlags HazmatTypeFlags
        {
            get
            {
                NetworkHazmatTypeFlags returnValue;
                Enum.TryParse(this.NetworkHazmatTypeFlags_HazmatTypeFlags,
                    out returnValue);
                return returnValue;
            }
            set { this.NetworkHazmatTypeFlags_HazmatTypeFlags = value.ToString(); }
        }

        #endregion // Properties
    }
}
