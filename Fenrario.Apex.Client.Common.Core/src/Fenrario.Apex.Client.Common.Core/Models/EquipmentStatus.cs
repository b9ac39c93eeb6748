namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    /// <summary>The current status of a piece of equipment and its route.</summary>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "EquipmentStatus", Namespace = "http://fenrario.example/apex/DataContracts/")]
    [KnownType(typeof(EquipmentStatusDetails))]
    public class EquipmentStatus : DataTransferObject
    {
        [OptionalField]
        private string AcceleratorState_AcceleratorStateField;

        [OptionalField]
        private AssociatedEquipmentDetail[] AssociatedEquipmentDetailsField;

        [OptionalField]
        private string DataCommunicationsType_TelematicsDeviceCurrentDataCommsField;

        [OptionalField]
        private long? DepotAtLastKnownPositionEntityKeyField;

        [OptionalField]
        private Distance EquipmentCalculatedDistanceField;

        [OptionalField]
        private string EquipmentDescriptionField;

        [OptionalField]
        private long EquipmentEntityKeyField;

        [OptionalField]
        private string EquipmentIdentifierField;

        [OptionalField]
        private string EquipmentTypeDescriptionField;

        [OptionalField]
        private string EquipmentTypeIdentifierField;

        [OptionalField]
        private bool HasDoorLockField;

        [OptionalField]
        private bool HasIgnitionKillSwitchField;

        [OptionalField]
        private string IgnitionKillSwitchState_IgnitionKillSwitchStateField;

        [OptionalField]
        private string IgnitionState_IgnitionStateField;

        [OptionalField]
        private bool IsPowerUnitTypeField;

        [OptionalField]
        private double? LastKnownHeadingField;

        [OptionalField]
        private Coordinate LastKnownPositionField;

        [OptionalField]
        private string LastKnownPositionTextField;

        [OptionalField]
        private DateTime? LastKnownPositionTimeField;

        [OptionalField]
        private TimeSpan? MotionStateDurationField;

        [OptionalField]
        private string MotionState_LastKnownMotionStateField;

        [OptionalField]
        private int? NumberOfActiveExceptionsField;

        [OptionalField]
        private int NumberOfMissedServiceWindowsField;

        [OptionalField]
        private int NumberOfNavigationEventsField;

        [OptionalField]
        private TimeSpan OffPlanTimeField;

        [OptionalField]
        private string PanicButtonState_PanicButtonStateField;

        [OptionalField]
        private int ProjectedMissedServiceWindowsField;

        [OptionalField]
        private QualityPairedDateTime RouteCompleteTimeField;

        [OptionalField]
        private long? RouteEntityKeyField;

        [OptionalField]
        private DateTime? RouteLastContactTimeField;

        [OptionalField]
        private string RoutePhase_RoutePhaseField;

        [OptionalField]
        private string RouteRegionDescriptionField;

        [OptionalField]
        private string RouteRegionIdentifierField;

        [OptionalField]
        private string RouteState_RouteStateField;

        [OptionalField]
        private bool TelematicsDeviceHasDeRateField;

        [OptionalField]
        private int TotalNumberOfExceptionsField;

        [DataMember]
        public string AcceleratorState_AcceleratorState
        {
            get { return AcceleratorState_AcceleratorStateField; }
            set { AcceleratorState_AcceleratorStateField = value; }
        }

        [DataMember]
        public AssociatedEquipmentDetail[] AssociatedEquipmentDetails
        {
            get { return AssociatedEquipmentDetailsField; }
            set { AssociatedEquipmentDetailsField = value; }
        }

        [DataMember]
        public string DataCommunicationsType_TelematicsDeviceCurrentDataComms
        {
            get { return DataCommunicationsType_TelematicsDeviceCurrentDataCommsField; }
            set { DataCommunicationsType_TelematicsDeviceCurrentDataCommsField = value; }
        }

        [DataMember]
        public long? DepotAtLastKnownPositionEntityKey
        {
            get { return DepotAtLastKnownPositionEntityKeyField; }
            set { DepotAtLastKnownPositionEntityKeyField = value; }
        }

        [DataMember]
        public Distance EquipmentCalculatedDistance
        {
            get { return EquipmentCalculatedDistanceField; }
            set { EquipmentCalculatedDistanceField = value; }
        }

        [DataMember]
        public string EquipmentDescription
        {
            get { return EquipmentDescriptionField; }
            set { EquipmentDescriptionField = value; }
        }

        [DataMember]
        public long EquipmentEntityKey
        {
            get { return EquipmentEntityKeyField; }
            set { EquipmentEntityKeyField = value; }
        }

        [DataMember]
        public string EquipmentIdentifier
        {
            get { return EquipmentIdentifierField; }
            set { EquipmentIdentifierField = value; }
        }

        [DataMember]
        public string EquipmentTypeDescription
        {
            get { return EquipmentTypeDescriptionField; }
            set { EquipmentTypeDescriptionField = value; }
        }

        [DataMember]
        public string EquipmentTypeIdentifier
        {
            get { return EquipmentTypeIdentifierField; }
            set { EquipmentTypeIdentifierField = value; }
        }

        [DataMember]
        public bool HasDoorLock
        {
            get { return HasDoorLockField; }
            set { HasDoorLockField = value; }
        }

        [DataMember]
        public bool HasIgnitionKillSwitch
        {
            get { return HasIgnitionKillSwitchField; }
            set { HasIgnitionKillSwitchField = value; }
        }

        [DataMember]
        public string IgnitionKillSwitchState_IgnitionKillSwitchState
        {
            get { return IgnitionKillSwitchState_IgnitionKillSwitchStateField; }
            set { IgnitionKillSwitchState_IgnitionKillSwitchStateField = value; }
        }

        [DataMember]
        public string IgnitionState_IgnitionState
        {
            get { return IgnitionState_IgnitionStateField; }
            set { IgnitionState_IgnitionStateField = value; }
        }

        [DataMember]
        public bool IsPowerUnitType
        {
            get { return IsPowerUnitTypeField; }
            set { IsPowerUnitTypeField = value; }
        }

        [DataMember]
        public double? LastKnownHeading
        {
            get { return LastKnownHeadingField; }
            set { LastKnownHeadingField = value; }
        }

        [DataMember]
        public Coordinate LastKnownPosition
        {
            get { return LastKnownPositionField; }
            set { LastKnownPositionField = value; }
        }

        [DataMember]
        public string LastKnownPositionText
        {
            get { return LastKnownPositionTextField; }
            set { LastKnownPositionTextField = value; }
        }

        [DataMember]
        public DateTime? LastKnownPositionTime
        {
            get { return LastKnownPositionTimeField; }
            set { LastKnownPositionTimeField = value; }
        }

        [DataMember]
        public TimeSpan? MotionStateDuration
        {
            get { return MotionStateDurationField; }
            set { MotionStateDurationField = value; }
        }

        [DataMember]
        public string MotionState_LastKnownMotionState
        {
            get { return MotionState_LastKnownMotionStateField; }
            set { MotionState_LastKnownMotionStateField = value; }
        }

        [DataMember]
        public int? NumberOfActiveExceptions
        {
            get { return NumberOfActiveExceptionsField; }
            set { NumberOfActiveExceptionsField = value; }
        }

        [DataMember]
        public int NumberOfMissedServiceWindows
        {
            get { return NumberOfMissedServiceWindowsField; }
            set { NumberOfMissedServiceWindowsField = value; }
        }

        [DataMember]
        public int NumberOfNavigationEvents
        {
            get { return NumberOfNavigationEventsField; }
            set { NumberOfNavigationEventsField = value; }
        }

        [DataMember]
        public TimeSpan OffPlanTime
        {
            get { return OffPlanTimeField; }
            set { OffPlanTimeField = value; }
        }

        [DataMember]
        public string PanicButtonState_PanicButtonState
        {
            get { return PanicButtonState_PanicButtonStateField; }
            set { PanicButtonState_PanicButtonStateField = value; }
        }

        [DataMember]
        public int ProjectedMissedServiceWindows
        {
            get { return ProjectedMissedServiceWindowsField; }
            set { ProjectedMissedServiceWindowsField = value; }
        }

        [DataMember]
        public QualityPairedDateTime RouteCompleteTime
        {
            get { return RouteCompleteTimeField; }
            set { RouteCompleteTimeField = value; }
        }

        [DataMember]
        public long? RouteEntityKey
        {
            get { return RouteEntityKeyField; }
            set { RouteEntityKeyField = value; }
        }

        [DataMember]
        public DateTime? RouteLastContactTime
        {
            get { return RouteLastContactTimeField; }
            set { RouteLastContactTimeField = value; }
        }

        [DataMember]
        public string RoutePhase_RoutePhase
        {
            get { return RoutePhase_RoutePhaseField; }
            set { RoutePhase_RoutePhaseField = value; }
        }

        [DataMember]
        public string RouteRegionDescription
        {
            get { return RouteRegionDescriptionField; }
            set { RouteRegionDescriptionField = value; }
        }

        [DataMember]
        public string RouteRegionIdentifier
        {
            get { return RouteRegionIdentifierField; }
            set { RouteRegionIdentifierField = value; }
        }

        [DataMember]
        public string RouteState_RouteState
        {
            get { return RouteState_RouteStateField; }
            set { RouteState_RouteStateField = value; }
        }

        [DataMember]
        public bool TelematicsDeviceHasDeRate
        {
            get { return TelematicsDeviceHasDeRateField; }
            set { TelematicsDeviceHasDeRateField = value; }
        }

        [DataMember]
        public int TotalNumberOfExceptions
        {
            get { return TotalNumberOfExceptionsField; }
            set { TotalNumberOfExceptionsField = value; }
        }

        [DataMember]
        public AcceleratorState AcceleratorState
        {
            get
            {
                AcceleratorState parsed;
                Enum.TryParse<AcceleratorState>(AcceleratorState_AcceleratorState, out parsed);
                return parsed;
            }
            set { AcceleratorState_AcceleratorState = value.ToString(); }
        }

        [DataMember]
        public DataCommunicationsType TelematicsDeviceCurrentDataComms
        {
            get
            {
                DataCommunicationsType parsed;
                Enum.TryParse<DataCommunicationsType>(DataCommunicationsType_TelematicsDeviceCurrentDataComms, out parsed);
                return parsed;
            }
            set { DataCommunicationsType_TelematicsDeviceCurrentDataComms = value.ToString(); }
        }

        [DataMember]
        public IgnitionKillSwitchState IgnitionKillSwitchState
        {
            get
            {
                IgnitionKillSwitchState parsed;
                Enum.TryParse<IgnitionKillSwitchState>(IgnitionKillSwitchState_IgnitionKillSwitchState, out parsed);
                return parsed;
            }
            set { IgnitionKillSwitchState_IgnitionKillSwitchState = value.ToString(); }
        }

        [DataMember]
        public IgnitionState IgnitionState
        {
            get
            {
                IgnitionState parsed;
                Enum.TryParse<IgnitionState>(IgnitionState_IgnitionState, out parsed);
                return parsed;
            }
            set { IgnitionState_IgnitionState = value.ToString(); }
        }

        [DataMember]
        public MotionState LastKnownMotionState
        {
            get
            {
                MotionState parsed;
                Enum.TryParse<MotionState>(MotionState_LastKnownMotionState, out parsed);
                return parsed;
            }
            set { MotionState_LastKnownMotionState = value.ToString(); }
        }

        [DataMember]
        public PanicButtonState PanicButtonState
        {
            get
            {
                PanicButtonState parsed;
                Enum.TryParse<PanicButtonState>(PanicButtonState_PanicButtonState, out parsed);
                return parsed;
            }
            set { PanicButtonState_PanicButtonState = value.ToString(); }
        }

        [DataMember]
        public RoutePhase RoutePhase
        {
            get
            {
                RoutePhase parsed;
                Enum.TryParse<RoutePhase>(RoutePhase_RoutePhase, out parsed);
                return parsed;
            }
            set { RoutePhase_RoutePhase = value.ToString(); }
        }

        [DataMember]
        public RouteState RouteState
        {
            get
            {
                RouteState parsed;
                Enum.TryParse<RouteState>(RouteState_RouteState, out parsed);
                return parsed;
            }
            set { RouteState_RouteState = value.ToString(); }
        }

        public EquipmentStatus()
        {
        }
    }
}
