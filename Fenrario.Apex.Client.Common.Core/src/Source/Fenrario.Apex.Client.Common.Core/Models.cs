namespace Fenrario.Apex.Client.Common.Core.Models
{
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SortingDetail", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFSh" +
        "ared")]
    [System.SerializableAttribute()]
    public class SortingDetail : object, System.Runtime.Serialization.IExtensibleDataObject, System.IEquatable<Models.SortingDetail>
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Models.SortingDetail.OrderType DirectionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PropertyField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Models.SortingDetail.OrderType Direction
        {
            get
            {
                return this.DirectionField;
            }
            set
            {
                this.DirectionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Property
        {
            get
            {
                return this.PropertyField;
            }
            set
            {
                this.PropertyField = value;
            }
        }
        
        public SortingDetail()
        {
        }

        public SortingDetail(string property, Models.SortingDetail.OrderType direction)
        {
            Property = property;
            Direction = direction;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Fenrario.Apex.Client.Common.Core.Models.DescriberProperty>
        DescriberProperties { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string
        ColumnIdentifier { get; set; }

        //This return hashcode for override this methos define in object class
        public override int GetHashCode()
        {
            int hashProperty = Property == null ? 0 : Property.GetHashCode();
            int hashDirection = Direction.ToString().GetHashCode();

            return hashProperty ^ hashDirection;
        }
        #region IEquatable<SortingDetail> Members

        public bool Equals(SortingDetail other)
        {
            if (other != null && Property == other.Property && Direction == other.Direction)
            {
                return true;
            }
            return false;
        }

        #endregion

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="SortingDetail.OrderType", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFSh" +
            "ared")]
        public enum OrderType
        {
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Ascending = 0,
            
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Descending = 1,
        }
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models
{
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WorkerLogEventPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFSh" +
        "ared.DataContracts.HOS")]
    [System.SerializableAttribute()]
    public class WorkerLogEventPropertyOptions : RegionBasedAggregateRootEntityPropertyOptions
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CoordinateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeviceEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EditTimestampField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EventDurationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsCurrentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LocationDetailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OdometerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RemarkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SensorFailureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SequenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TimestampField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorkerEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorkerLogCreationMethod_CreationMethodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorkerLogEventType_EventTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuavitecRecordSidField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Coordinate
        {
            get
            {
                return this.CoordinateField;
            }
            set
            {
                this.CoordinateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeviceEntityKey
        {
            get
            {
                return this.DeviceEntityKeyField;
            }
            set
            {
                this.DeviceEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EditTimestamp
        {
            get
            {
                return this.EditTimestampField;
            }
            set
            {
                this.EditTimestampField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EventDuration
        {
            get
            {
                return this.EventDurationField;
            }
            set
            {
                this.EventDurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCurrent
        {
            get
            {
                return this.IsCurrentField;
            }
            set
            {
                this.IsCurrentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocationDetail
        {
            get
            {
                return this.LocationDetailField;
            }
            set
            {
                this.LocationDetailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Odometer
        {
            get
            {
                return this.OdometerField;
            }
            set
            {
                this.OdometerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Remark
        {
            get
            {
                return this.RemarkField;
            }
            set
            {
                this.RemarkField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SensorFailure
        {
            get
            {
                return this.SensorFailureField;
            }
            set
            {
                this.SensorFailureField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Sequence
        {
            get
            {
                return this.SequenceField;
            }
            set
            {
                this.SequenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Timestamp
        {
            get
            {
                return this.TimestampField;
            }
            set
            {
                this.TimestampField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkerEntityKey
        {
            get
            {
                return this.WorkerEntityKeyField;
            }
            set
            {
                this.WorkerEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkerLogCreationMethod_CreationMethod
        {
            get
            {
                return this.WorkerLogCreationMethod_CreationMethodField;
            }
            set
            {
                this.WorkerLogCreationMethod_CreationMethodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkerLogEventType_EventType
        {
            get
            {
                return this.WorkerLogEventType_EventTypeField;
            }
            set
            {
                this.WorkerLogEventType_EventTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuavitecRecordSid
        {
            get
            {
                return this.QuavitecRecordSidField;
            }
            set
            {
                this.QuavitecRecordSidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CreationMethod
        {
            get
            {
                return this.WorkerLogCreationMethod_CreationMethod;
            }
            set
            {
                this.WorkerLogCreationMethod_CreationMethod = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EventType
        {
            get
            {
                return this.WorkerLogEventType_EventType;
            }
            set
            {
                this.WorkerLogEventType_EventType = value;
            }
        }
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models
{
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MobileTextAliasPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFSh" +
        "ared.DataContracts.MobileWorkflow")]
    [System.SerializableAttribute()]
    public class MobileTextAliasPropertyOptions : RegionBasedAggregateRootEntityPropertyOptions
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AliasKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AliasTextField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AliasKey
        {
            get
            {
                return this.AliasKeyField;
            }
            set
            {
                this.AliasKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AliasText
        {
            get
            {
                return this.AliasTextField;
            }
            set
            {
                this.AliasTextField = value;
            }
        }
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MobileScreenConfigurationPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFSh" +
        "ared.DataContracts.MobileWorkflow")]
    [System.SerializableAttribute()]
    public class MobileScreenConfigurationPropertyOptions : RegionBasedAggregateRootEntityPropertyOptions
    {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MobileScreenConfigurationType_ConfigurationTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ScreenComponentsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MobileScreenConfigurationType_ConfigurationType
        {
            get
            {
                return this.MobileScreenConfigurationType_ConfigurationTypeField;
            }
            set
            {
                this.MobileScreenConfigurationType_ConfigurationTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScreenComponents
        {
            get
            {
                return this.ScreenComponentsField;
            }
            set
            {
                this.ScreenComponentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ConfigurationType
        {
            get
            {
                return this.MobileScreenConfigurationType_ConfigurationType;
            }
            set
            {
                this.MobileScreenConfigurationType_ConfigurationType = value;
            }
        }
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MobileScreenComponentPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFSh" +
        "ared.DataContracts.MobileWorkflow")]
    [System.SerializableAttribute()]
    public class MobileScreenComponentPropertyOptions : DomainEntityPropertyOptions
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AliasField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CustomFormDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CustomFormEntityKeyField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CustomFormIdentifierField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MobileScreenComponentDisplay_ComponentDisplayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MobileScreenComponentType_ComponentTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PriorityField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Alias
        {
            get
            {
                return this.AliasField;
            }
            set
            {
                this.AliasField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomFormDescription
        {
            get
            {
                return this.CustomFormDescriptionField;
            }
            set
            {
                this.CustomFormDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomFormEntityKey
        {
            get
            {
                return this.CustomFormEntityKeyField;
            }
            set
            {
                this.CustomFormEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomFormIdentifier
        {
            get
            {
                return this.CustomFormIdentifierField;
            }
            set
            {
                this.CustomFormIdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MobileScreenComponentDisplay_ComponentDisplay
        {
            get
            {
                return this.MobileScreenComponentDisplay_ComponentDisplayField;
            }
            set
            {
                this.MobileScreenComponentDisplay_ComponentDisplayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MobileScreenComponentType_ComponentType
        {
            get
            {
                return this.MobileScreenComponentType_ComponentTypeField;
            }
            set
            {
                this.MobileScreenComponentType_ComponentTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Priority
        {
            get
            {
                return this.PriorityField;
            }
            set
            {
                this.PriorityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ComponentDisplay
        {
            get
            {
                return this.MobileScreenComponentDisplay_ComponentDisplay;
            }
            set
            {
                this.MobileScreenComponentDisplay_ComponentDisplay = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ComponentType
        {
            get
            {
                return this.MobileScreenComponentType_ComponentType;
            }
            set
            {
                this.MobileScreenComponentType_ComponentType = value;
            }
        }
    }
}
namespace Fenrario.Apex.Client.Common.Core.Models
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CriticalEventPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFSh" +
        "ared.DataContracts.CriticalEvents")]
    [System.SerializableAttribute()]
    public class CriticalEventPropertyOptions : RegionBasedAggregateRootEntityPropertyOptions
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ABSEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CriticalEventDetailsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private CriticalEventDetailPropertyOptions CriticalEventDetailsOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CriticalEventIncidentType_IncidentTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CriticalEventSummaryFlags_SummaryFlagsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CriticalEventType_EventTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DecelerationSpeedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DetailEndTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DetailStartTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DurationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EngineRunTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EquipmentEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EventTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExcessiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExternalAccelerationDemandField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FollowingTimeTriggerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FuelLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GForceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GPSSpeedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HapticField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IgnitionState_IgnitionStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsActualField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDisableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsImminentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MitigationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfEventsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OdometerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PositionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ReportLinkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SpeedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TriggerDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VINField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VoltageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorkerEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuavitecRecordSidField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ABSEnabled
        {
            get
            {
                return this.ABSEnabledField;
            }
            set
            {
                this.ABSEnabledField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CriticalEventDetails
        {
            get
            {
                return this.CriticalEventDetailsField;
            }
            set
            {
                this.CriticalEventDetailsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CriticalEventDetailPropertyOptions CriticalEventDetailsOptions
        {
            get
            {
                return this.CriticalEventDetailsOptionsField;
            }
            set
            {
                this.CriticalEventDetailsOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CriticalEventIncidentType_IncidentType
        {
            get
            {
                return this.CriticalEventIncidentType_IncidentTypeField;
            }
            set
            {
                this.CriticalEventIncidentType_IncidentTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CriticalEventSummaryFlags_SummaryFlags
        {
            get
            {
                return this.CriticalEventSummaryFlags_SummaryFlagsField;
            }
            set
            {
                this.CriticalEventSummaryFlags_SummaryFlagsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CriticalEventType_EventType
        {
            get
            {
                return this.CriticalEventType_EventTypeField;
            }
            set
            {
                this.CriticalEventType_EventTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DecelerationSpeed
        {
            get
            {
                return this.DecelerationSpeedField;
            }
            set
            {
                this.DecelerationSpeedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DetailEndTime
        {
            get
            {
                return this.DetailEndTimeField;
            }
            set
            {
                this.DetailEndTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DetailStartTime
        {
            get
            {
                return this.DetailStartTimeField;
            }
            set
            {
                this.DetailStartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Duration
        {
            get
            {
                return this.DurationField;
            }
            set
            {
                this.DurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EngineRunTime
        {
            get
            {
                return this.EngineRunTimeField;
            }
            set
            {
                this.EngineRunTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EquipmentEntityKey
        {
            get
            {
                return this.EquipmentEntityKeyField;
            }
            set
            {
                this.EquipmentEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EventTime
        {
            get
            {
                return this.EventTimeField;
            }
            set
            {
                this.EventTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Excessive
        {
            get
            {
                return this.ExcessiveField;
            }
            set
            {
                this.ExcessiveField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExternalAccelerationDemand
        {
            get
            {
                return this.ExternalAccelerationDemandField;
            }
            set
            {
                this.ExternalAccelerationDemandField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FollowingTimeTrigger
        {
            get
            {
                return this.FollowingTimeTriggerField;
            }
            set
            {
                this.FollowingTimeTriggerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FuelLevel
        {
            get
            {
                return this.FuelLevelField;
            }
            set
            {
                this.FuelLevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GForce
        {
            get
            {
                return this.GForceField;
            }
            set
            {
                this.GForceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool GPSSpeed
        {
            get
            {
                return this.GPSSpeedField;
            }
            set
            {
                this.GPSSpeedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Haptic
        {
            get
            {
                return this.HapticField;
            }
            set
            {
                this.HapticField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IgnitionState_IgnitionStatus
        {
            get
            {
                return this.IgnitionState_IgnitionStatusField;
            }
            set
            {
                this.IgnitionState_IgnitionStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActual
        {
            get
            {
                return this.IsActualField;
            }
            set
            {
                this.IsActualField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDisable
        {
            get
            {
                return this.IsDisableField;
            }
            set
            {
                this.IsDisableField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsImminent
        {
            get
            {
                return this.IsImminentField;
            }
            set
            {
                this.IsImminentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Mitigation
        {
            get
            {
                return this.MitigationField;
            }
            set
            {
                this.MitigationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NumberOfEvents
        {
            get
            {
                return this.NumberOfEventsField;
            }
            set
            {
                this.NumberOfEventsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Odometer
        {
            get
            {
                return this.OdometerField;
            }
            set
            {
                this.OdometerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PositionText
        {
            get
            {
                return this.PositionTextField;
            }
            set
            {
                this.PositionTextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReportLink
        {
            get
            {
                return this.ReportLinkField;
            }
            set
            {
                this.ReportLinkField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Speed
        {
            get
            {
                return this.SpeedField;
            }
            set
            {
                this.SpeedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TriggerData
        {
            get
            {
                return this.TriggerDataField;
            }
            set
            {
                this.TriggerDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VIN
        {
            get
            {
                return this.VINField;
            }
            set
            {
                this.VINField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Voltage
        {
            get
            {
                return this.VoltageField;
            }
            set
            {
                this.VoltageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkerEntityKey
        {
            get
            {
                return this.WorkerEntityKeyField;
            }
            set
            {
                this.WorkerEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuavitecRecordSid
        {
            get
            {
                return this.QuavitecRecordSidField;
            }
            set
            {
                this.QuavitecRecordSidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IncidentType
        {
            get
            {
                return this.CriticalEventIncidentType_IncidentType;
            }
            set
            {
                this.CriticalEventIncidentType_IncidentType = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SummaryFlags
        {
            get
            {
                return this.CriticalEventSummaryFlags_SummaryFlags;
            }
            set
            {
                this.CriticalEventSummaryFlags_SummaryFlags = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EventType
        {
            get
            {
                return this.CriticalEventType_EventType;
            }
            set
            {
                this.CriticalEventType_EventType = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IgnitionStatus
        {
            get
            {
                return this.IgnitionState_IgnitionStatus;
            }
            set
            {
                this.IgnitionState_IgnitionStatus = value;
            }
        }
    }
}
