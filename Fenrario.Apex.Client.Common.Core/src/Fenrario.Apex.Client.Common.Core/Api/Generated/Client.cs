namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    /// <summary>
    /// Defines the available options for referenced properties of a <see cref="Fenrario.Apex.Client.Common.Core.Models.RouteOptimizationSuggestion"/>  instance.
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "RouteOptimizationSuggestionPropertyOptions")]
    [Serializable]
    public class RouteOptimizationSuggestionPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions
    {
        [OptionalField]
        private bool AssignedOrdersEntityKeysField;
        
        [OptionalField]
        private bool AutonomousOptimizationApprovalOption_ApprovalOptionField;
        
        [OptionalField]
        private bool GeneratedTimeField;
        
        [OptionalField]
        private bool NewMissedTimeWindowCountField;
        
        [OptionalField]
        private bool NewMissedTimeWindowDurationField;
        
        [OptionalField]
        private bool NewStopSequenceEntityKeysField;
        
        [OptionalField]
        private bool NewTotalCostField;
        
        [OptionalField]
        private bool NewTotalDistanceField;
        
        [OptionalField]
        private bool NewTotalTimeField;
        
        [OptionalField]
        private bool PlacementDescriptionField;
        
        [OptionalField]
        private bool PreviousMissedTimeWindowCountField;
        
        [OptionalField]
        private bool PreviousMissedTimeWindowDurationField;
        
        [OptionalField]
        private bool PreviousStopSequenceEntityKeysField;
        
        [OptionalField]
        private bool PreviousTotalCostField;
        
        [OptionalField]
        private bool PreviousTotalDistanceField;
        
        [OptionalField]
        private bool PreviousTotalTimeField;
        
        [OptionalField]
        private bool ProcessedTimeField;
        
        [OptionalField]
        private bool RejectionReasonCodeDescriptionField;
        
        [OptionalField]
        private bool RejectionReasonCodeEntityKeyField;
        
        [OptionalField]
        private bool RejectionReasonCodeIdentifierField;
        
        [OptionalField]
        private bool ResponseTimeField;
        
        [OptionalField]
        private bool ReviewedByUserEmailAddressField;
        
        [OptionalField]
        private bool ReviewedByUserEntityKeyField;
        
        [OptionalField]
        private bool ReviewedByUserNameField;
        
        [OptionalField]
        private bool ReviewedByWorkerEntityKeyField;
        
        [OptionalField]
        private bool ReviewedByWorkerIdentifierField;
        
        [OptionalField]
        private bool ReviewedByWorkerNameField;
        
        [OptionalField]
        private bool RouteSuggestionStatus_StatusField;
        
        [OptionalField]
        private bool RouteSuggestionType_TypeField;
        
        [OptionalField]
        private bool StopSequenceField;
        
        [OptionalField]
        private bool UnassignedOrderGroupEntityKeyField;
        
        [DataMember(IsRequired = false)]
        public bool AssignedOrdersEntityKeys
        {
            get
            {
                return AssignedOrdersEntityKeysField;
            }
            set
            {
                AssignedOrdersEntityKeysField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool AutonomousOptimizationApprovalOption_ApprovalOption
        {
            get
            {
                return AutonomousOptimizationApprovalOption_ApprovalOptionField;
            }
            set
            {
                AutonomousOptimizationApprovalOption_ApprovalOptionField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool GeneratedTime
        {
            get
            {
                return GeneratedTimeField;
            }
            set
            {
                GeneratedTimeField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool NewMissedTimeWindowCount
        {
            get
            {
                return NewMissedTimeWindowCountField;
            }
            set
            {
                NewMissedTimeWindowCountField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool NewMissedTimeWindowDuration
        {
            get
            {
                return NewMissedTimeWindowDurationField;
            }
            set
            {
                NewMissedTimeWindowDurationField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool NewStopSequenceEntityKeys
        {
            get
            {
                return NewStopSequenceEntityKeysField;
            }
            set
            {
                NewStopSequenceEntityKeysField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool NewTotalCost
        {
            get
            {
                return NewTotalCostField;
            }
            set
            {
                NewTotalCostField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool NewTotalDistance
        {
            get
            {
                return NewTotalDistanceField;
            }
            set
            {
                NewTotalDistanceField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool NewTotalTime
        {
            get
            {
                return NewTotalTimeField;
            }
            set
            {
                NewTotalTimeField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool PlacementDescription
        {
            get
            {
                return PlacementDescriptionField;
            }
            set
            {
                PlacementDescriptionField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool PreviousMissedTimeWindowCount
        {
            get
            {
                return PreviousMissedTimeWindowCountField;
            }
            set
            {
                PreviousMissedTimeWindowCountField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool PreviousMissedTimeWindowDuration
        {
            get
            {
                return PreviousMissedTimeWindowDurationField;
            }
            set
            {
                PreviousMissedTimeWindowDurationField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool PreviousStopSequenceEntityKeys
        {
            get
            {
                return PreviousStopSequenceEntityKeysField;
            }
            set
            {
                PreviousStopSequenceEntityKeysField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool PreviousTotalCost
        {
            get
            {
                return PreviousTotalCostField;
            }
            set
            {
                PreviousTotalCostField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool PreviousTotalDistance
        {
            get
            {
                return PreviousTotalDistanceField;
            }
            set
            {
                PreviousTotalDistanceField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool PreviousTotalTime
        {
            get
            {
                return PreviousTotalTimeField;
            }
            set
            {
                PreviousTotalTimeField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool ProcessedTime
        {
            get
            {
                return ProcessedTimeField;
            }
            set
            {
                ProcessedTimeField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool RejectionReasonCodeDescription
        {
            get
            {
                return RejectionReasonCodeDescriptionField;
            }
            set
            {
                RejectionReasonCodeDescriptionField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool RejectionReasonCodeEntityKey
        {
            get
            {
                return RejectionReasonCodeEntityKeyField;
            }
            set
            {
                RejectionReasonCodeEntityKeyField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool RejectionReasonCodeIdentifier
        {
            get
            {
                return RejectionReasonCodeIdentifierField;
            }
            set
            {
                RejectionReasonCodeIdentifierField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool ResponseTime
        {
            get
            {
                return ResponseTimeField;
            }
            set
            {
                ResponseTimeField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool ReviewedByUserEmailAddress
        {
            get
            {
                return ReviewedByUserEmailAddressField;
            }
            set
            {
                ReviewedByUserEmailAddressField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool ReviewedByUserEntityKey
        {
            get
            {
                return ReviewedByUserEntityKeyField;
            }
            set
            {
                ReviewedByUserEntityKeyField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool ReviewedByUserName
        {
            get
            {
                return ReviewedByUserNameField;
            }
            set
            {
                ReviewedByUserNameField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool ReviewedByWorkerEntityKey
        {
            get
            {
                return ReviewedByWorkerEntityKeyField;
            }
            set
            {
                ReviewedByWorkerEntityKeyField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool ReviewedByWorkerIdentifier
        {
            get
            {
                return ReviewedByWorkerIdentifierField;
            }
            set
            {
                ReviewedByWorkerIdentifierField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool ReviewedByWorkerName
        {
            get
            {
                return ReviewedByWorkerNameField;
            }
            set
            {
                ReviewedByWorkerNameField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool RouteSuggestionStatus_Status
        {
            get
            {
                return RouteSuggestionStatus_StatusField;
            }
            set
            {
                RouteSuggestionStatus_StatusField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool RouteSuggestionType_Type
        {
            get
            {
                return RouteSuggestionType_TypeField;
            }
            set
            {
                RouteSuggestionType_TypeField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool StopSequence
        {
            get
            {
                return StopSequenceField;
            }
            set
            {
                StopSequenceField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool UnassignedOrderGroupEntityKey
        {
            get
            {
                return UnassignedOrderGroupEntityKeyField;
            }
            set
            {
                UnassignedOrderGroupEntityKeyField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool ApprovalOption
        {
            get
            {
                return AutonomousOptimizationApprovalOption_ApprovalOption;
            }
            set
            {
                AutonomousOptimizationApprovalOption_ApprovalOption = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool Status
        {
            get
            {
                return RouteSuggestionStatus_Status;
            }
            set
            {
                RouteSuggestionStatus_Status = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool Type
        {
            get
            {
                return RouteSuggestionType_Type;
            }
            set
            {
                RouteSuggestionType_Type = value;
            }
        }
    }

    /// <summary>
    /// Defines the available options for referenced properties of a <see cref="Fenrario.Apex.Client.Common.Core.Models.EmailSender"/>  instance.
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "EmailSenderPropertyOptions")]
    [Serializable]
    public class EmailSenderPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions
    {
        [OptionalField]
        private bool DescriptionField;
        
        [OptionalField]
        private bool EmailAddressField;
        
        [OptionalField]
        private bool IsDkimEnabledField;
        
        [OptionalField]
        private bool IsVerifiedField;
        
        [OptionalField]
        private bool TimeOfRequestField;
        
        [DataMember(IsRequired = false)]
        public bool Description
        {
            get
            {
                return DescriptionField;
            }
            set
            {
                DescriptionField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool EmailAddress
        {
            get
            {
                return EmailAddressField;
            }
            set
            {
                EmailAddressField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool IsDkimEnabled
        {
            get
            {
                return IsDkimEnabledField;
            }
            set
            {
                IsDkimEnabledField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool IsVerified
        {
            get
            {
                return IsVerifiedField;
            }
            set
            {
                IsVerifiedField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool TimeOfRequest
        {
            get
            {
                return TimeOfRequestField;
            }
            set
            {
                TimeOfRequestField = value;
            }
        }
    }

    /// <summary>
    /// Defines the available options for referenced properties of a <see cref="Fenrario.Apex.Client.Common.Core.Models.EquipmentDropHookEvent"/>  instance.
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "EquipmentDropHookEventPropertyOptions")]
    [Serializable]
    public class EquipmentDropHookEventPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions
    {
        [OptionalField]
        private bool DropHookEventType_EventTypeField;
        
        [OptionalField]
        private bool EquipmentEntityKeyField;
        
        [OptionalField]
        private bool IsEmptyField;
        
        [OptionalField]
        private bool RouteEntityKeyField;
        
        [OptionalField]
        private bool StopEntityKeyField;
        
        [OptionalField]
        private bool TimestampField;
        
        [OptionalField]
        private bool TrailerIdentifierField;
        
        [DataMember(IsRequired = false)]
        public bool DropHookEventType_EventType
        {
            get
            {
                return DropHookEventType_EventTypeField;
            }
            set
            {
                DropHookEventType_EventTypeField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool EquipmentEntityKey
        {
            get
            {
                return EquipmentEntityKeyField;
            }
            set
            {
                EquipmentEntityKeyField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool IsEmpty
        {
            get
            {
                return IsEmptyField;
            }
            set
            {
                IsEmptyField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool RouteEntityKey
        {
            get
            {
                return RouteEntityKeyField;
            }
            set
            {
                RouteEntityKeyField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool StopEntityKey
        {
            get
            {
                return StopEntityKeyField;
            }
            set
            {
                StopEntityKeyField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool Timestamp
        {
            get
            {
                return TimestampField;
            }
            set
            {
                TimestampField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool TrailerIdentifier
        {
            get
            {
                return TrailerIdentifierField;
            }
            set
            {
                TrailerIdentifierField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool EventType
        {
            get
            {
                return DropHookEventType_EventType;
            }
            set
            {
                DropHookEventType_EventType = value;
            }
        }
    }

    /// <summary>
    /// Defines the available options for referenced properties of a <see cref="Fenrario.Apex.Client.Common.Core.Models.OrderTextRecord"/>  instance.
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "OrderTextRecordPropertyOptions")]
    [Serializable]
    public class OrderTextRecordPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions
    {
        [OptionalField]
        private bool OrderBaseField;
        
        [OptionalField]
        private bool TextRecordField;
        
        [DataMember(IsRequired = false)]
        public bool OrderBase
        {
            get
            {
                return OrderBaseField;
            }
            set
            {
                OrderBaseField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool TextRecord
        {
            get
            {
                return TextRecordField;
            }
            set
            {
                TextRecordField = value;
            }
        }
    }

    /// <summary>
    /// Defines the available options for referenced properties of a <see cref="Fenrario.Apex.Client.Common.Core.Models.RouteTender"/>  instance.
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "RouteTenderPropertyOptions")]
    [Serializable]
    public class RouteTenderPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions
    {
        [OptionalField]
        private bool RouteEntityKeyField;
        
        [OptionalField]
        private bool RouteTenderReasonCodeField;
        
        [OptionalField]
        private Fenrario.Apex.Client.Common.Core.Models.RouteTenderReasonCodePropertyOptions RouteTenderReasonCodeOptionsField;
        
        [OptionalField]
        private bool RouteTenderState_TenderStateField;
        
        [OptionalField]
        private bool WorkerEntityKeyField;
        
        [DataMember(IsRequired = false)]
        public bool RouteEntityKey
        {
            get
            {
                return RouteEntityKeyField;
            }
            set
            {
                RouteEntityKeyField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool RouteTenderReasonCode
        {
            get
            {
                return RouteTenderReasonCodeField;
            }
            set
            {
                RouteTenderReasonCodeField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public Fenrario.Apex.Client.Common.Core.Models.RouteTenderReasonCodePropertyOptions RouteTenderReasonCodeOptions
        {
            get
            {
                return RouteTenderReasonCodeOptionsField;
            }
            set
            {
                RouteTenderReasonCodeOptionsField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool RouteTenderState_TenderState
        {
            get
            {
                return RouteTenderState_TenderStateField;
            }
            set
            {
                RouteTenderState_TenderStateField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool WorkerEntityKey
        {
            get
            {
                return WorkerEntityKeyField;
            }
            set
            {
                WorkerEntityKeyField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool TenderState
        {
            get
            {
                return RouteTenderState_TenderState;
            }
            set
            {
                RouteTenderState_TenderState = value;
            }
        }
    }

    /// <summary>
    /// Defines the available options for referenced properties of a <see cref="Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceInputOutputConfiguration"/>  instance.
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "TelematicsDeviceInputOutputConfigurationPropertyOptions")]
    [Serializable]
    public class TelematicsDeviceInputOutputConfigurationPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.BusinessUnitBasedAggregateRootEntityPropertyOptions
    {
        [OptionalField]
        private bool DescriptionField;
        
        [OptionalField]
        private bool IdentifierField;
        
        [OptionalField]
        private bool InputPort1Field;
        
        [OptionalField]
        private bool InputPort2Field;
        
        [OptionalField]
        private bool InputPort3Field;
        
        [OptionalField]
        private bool InputPort4Field;
        
        [OptionalField]
        private bool InputPort5Field;
        
        [OptionalField]
        private bool InputPort6Field;
        
        [OptionalField]
        private bool IsDeletedField;
        
        [OptionalField]
        private bool OutputPort1Field;
        
        [OptionalField]
        private bool OutputPort2Field;
        
        [OptionalField]
        private bool OutputPort3Field;
        
        [OptionalField]
        private bool OutputPort4Field;
        
        [OptionalField]
        private bool TelematicsDeviceInputOutputConfigurationType_ConfigurationTypeField;
        
        [OptionalField]
        private bool TemperatureSensorPort1Field;
        
        [OptionalField]
        private bool TemperatureSensorPort2Field;
        
        [OptionalField]
        private bool TemperatureSensorPort3Field;
        
        [OptionalField]
        private bool VehicleBusReportedPowerTakeOffEntityKeyField;
        
        [DataMember(IsRequired = false)]
        public bool Description
        {
            get
            {
                return DescriptionField;
            }
            set
            {
                DescriptionField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool Identifier
        {
            get
            {
                return IdentifierField;
            }
            set
            {
                IdentifierField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool InputPort1
        {
            get
            {
                return InputPort1Field;
            }
            set
            {
                InputPort1Field = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool InputPort2
        {
            get
            {
                return InputPort2Field;
            }
            set
            {
                InputPort2Field = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool InputPort3
        {
            get
            {
                return InputPort3Field;
            }
            set
            {
                InputPort3Field = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool InputPort4
        {
            get
            {
                return InputPort4Field;
            }
            set
            {
                InputPort4Field = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool InputPort5
        {
            get
            {
                return InputPort5Field;
            }
            set
            {
                InputPort5Field = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool InputPort6
        {
            get
            {
                return InputPort6Field;
            }
            set
            {
                InputPort6Field = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool IsDeleted
        {
            get
            {
                return IsDeletedField;
            }
            set
            {
                IsDeletedField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool OutputPort1
        {
            get
            {
                return OutputPort1Field;
            }
            set
            {
                OutputPort1Field = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool OutputPort2
        {
            get
            {
                return OutputPort2Field;
            }
            set
            {
                OutputPort2Field = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool OutputPort3
        {
            get
            {
                return OutputPort3Field;
            }
            set
            {
                OutputPort3Field = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool OutputPort4
        {
            get
            {
                return OutputPort4Field;
            }
            set
            {
                OutputPort4Field = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool TelematicsDeviceInputOutputConfigurationType_ConfigurationType
        {
            get
            {
                return TelematicsDeviceInputOutputConfigurationType_ConfigurationTypeField;
            }
            set
            {
                TelematicsDeviceInputOutputConfigurationType_ConfigurationTypeField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool TemperatureSensorPort1
        {
            get
            {
                return TemperatureSensorPort1Field;
            }
            set
            {
                TemperatureSensorPort1Field = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool TemperatureSensorPort2
        {
            get
            {
                return TemperatureSensorPort2Field;
            }
            set
            {
                TemperatureSensorPort2Field = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool TemperatureSensorPort3
        {
            get
            {
                return TemperatureSensorPort3Field;
            }
            set
            {
                TemperatureSensorPort3Field = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool VehicleBusReportedPowerTakeOffEntityKey
        {
            get
            {
                return VehicleBusReportedPowerTakeOffEntityKeyField;
            }
            set
            {
                VehicleBusReportedPowerTakeOffEntityKeyField = value;
            }
        }
        
        [DataMember(IsRequired = false)]
        public bool ConfigurationType
        {
            get
            {
                return TelematicsDeviceInputOutputConfigurationType_ConfigurationType;
            }
            set
            {
                TelematicsDeviceInputOutputConfigurationType_ConfigurationType = value;
            }
        }
    }
}
