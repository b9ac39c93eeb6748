namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;



    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="RoutingSessionPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [KnownTypeAttribute(typeof(StrategicRoutingSessionPropertyOptions))]
    [KnownTypeAttribute(typeof(DailyRoutingSessionPropertyOptions))]
    public class RoutingSessionPropertyOptions : RegionBasedAggregateRootEntityPropertyOptions {
        [OptionalFieldAttribute()]
        private bool DayOfWeekFlags_BusinessWeekField;
        
        [OptionalFieldAttribute()]
        private bool DepotEntityKeyField;
        
        [OptionalFieldAttribute()]
        private bool DepotEquipmentField;
        
        [OptionalFieldAttribute()]
        private bool DescriptionField;
        
        [OptionalFieldAttribute()]
        private bool DoNotPurgeField;
        
        [OptionalFieldAttribute()]
        private bool HasBusinessWeekOverrideField;
        
        [OptionalFieldAttribute()]
        private bool IsDeletedField;
        
        [OptionalFieldAttribute()]
        private bool MinRollbackDateField;
        
        [OptionalFieldAttribute()]
        private bool NumberOfTimeUnitsField;
        
        [OptionalFieldAttribute()]
        private bool ParentEntityKeyField;
        
        [OptionalFieldAttribute()]
        private bool SessionMode_ModeField;
        
        [OptionalFieldAttribute()]
        private bool StartDateField;
        
        [OptionalFieldAttribute()]
        private bool TimeUnit_TimeUnitTypeField;
        
        [OptionalFieldAttribute()]
        private bool UseEquipmentOrderingField;
        
        [OptionalFieldAttribute()]
        private bool UseSessionResourceField;
        
        [DataMemberAttribute()]
        public bool DayOfWeekFlags_BusinessWeek {
            get {
                return this.DayOfWeekFlags_BusinessWeekField;
            }
            set {
                this.DayOfWeekFlags_BusinessWeekField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool DepotEntityKey {
            get {
                return this.DepotEntityKeyField;
            }
            set {
                this.DepotEntityKeyField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool DepotEquipment {
            get {
                return this.DepotEquipmentField;
            }
            set {
                this.DepotEquipmentField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool DoNotPurge {
            get {
                return this.DoNotPurgeField;
            }
            set {
                this.DoNotPurgeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool HasBusinessWeekOverride {
            get {
                return this.HasBusinessWeekOverrideField;
            }
            set {
                this.HasBusinessWeekOverrideField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool MinRollbackDate {
            get {
                return this.MinRollbackDateField;
            }
            set {
                this.MinRollbackDateField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool NumberOfTimeUnits {
            get {
                return this.NumberOfTimeUnitsField;
            }
            set {
                this.NumberOfTimeUnitsField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool ParentEntityKey {
            get {
                return this.ParentEntityKeyField;
            }
            set {
                this.ParentEntityKeyField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool SessionMode_Mode {
            get {
                return this.SessionMode_ModeField;
            }
            set {
                this.SessionMode_ModeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool StartDate {
            get {
                return this.StartDateField;
            }
            set {
                this.StartDateField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool TimeUnit_TimeUnitType {
            get {
                return this.TimeUnit_TimeUnitTypeField;
            }
            set {
                this.TimeUnit_TimeUnitTypeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool UseEquipmentOrdering {
            get {
                return this.UseEquipmentOrderingField;
            }
            set {
                this.UseEquipmentOrderingField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool UseSessionResource {
            get {
                return this.UseSessionResourceField;
            }
            set {
                this.UseSessionResourceField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool BusinessWeek
        {
            get
            {
                return DayOfWeekFlags_BusinessWeek;
            }
            set
            {
                DayOfWeekFlags_BusinessWeek = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool Mode
        {
            get
            {
                return SessionMode_Mode;
            }
            set
            {
                SessionMode_Mode = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool TimeUnitType
        {
            get
            {
                return TimeUnit_TimeUnitType;
            }
            set
            {
                TimeUnit_TimeUnitType = value;
            }
        }
    }
}
