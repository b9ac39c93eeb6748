namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EquipmentStatusDetails", Namespace="http://vendor.example/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class EquipmentStatusDetails : EquipmentStatus {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MissedServiceWindowsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private BatteryState MobileDeviceBatteryStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> MobileDeviceEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MobileDeviceIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MobileDeviceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberOfCompletedServiceableStopsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberOfServiceableStopsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NumberOfUnacknowledgedNotesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PreferredWorkerIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PersonName PreferredWorkerNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime RouteArrivalTimeValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Color RouteColorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime RouteCompleteTimeValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteCreationMethod_CreationMethodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime RouteDepartureTimeValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteDisplayNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RouteDisplayNameOverriddenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteSessionDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private QualityPairedDateTime RouteStartTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime RouteStartTimeValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long TelematicsDeviceEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EquipmentStatusWorkerDetail[] WorkersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorldTimeZone_RouteOriginTimeZoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorldTimeZone_RouteTimeZoneField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MissedServiceWindows {
            get {
                return this.MissedServiceWindowsField;
            }
            set {
                this.MissedServiceWindowsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BatteryState MobileDeviceBatteryState {
            get {
                return this.MobileDeviceBatteryStateField;
            }
            set {
                this.MobileDeviceBatteryStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> MobileDeviceEntityKey {
            get {
                return this.MobileDeviceEntityKeyField;
            }
            set {
                this.MobileDeviceEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MobileDeviceIdentifier {
            get {
                return this.MobileDeviceIdentifierField;
            }
            set {
                this.MobileDeviceIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MobileDeviceNumber {
            get {
                return this.MobileDeviceNumberField;
            }
            set {
                this.MobileDeviceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberOfCompletedServiceableStops {
            get {
                return this.NumberOfCompletedServiceableStopsField;
            }
            set {
                this.NumberOfCompletedServiceableStopsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberOfServiceableStops {
            get {
                return this.NumberOfServiceableStopsField;
            }
            set {
                this.NumberOfServiceableStopsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NumberOfUnacknowledgedNotes {
            get {
                return this.NumberOfUnacknowledgedNotesField;
            }
            set {
                this.NumberOfUnacknowledgedNotesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PreferredWorkerIdentifier {
            get {
                return this.PreferredWorkerIdentifierField;
            }
            set {
                this.PreferredWorkerIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PersonName PreferredWorkerName {
            get {
                return this.PreferredWorkerNameField;
            }
            set {
                this.PreferredWorkerNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime RouteArrivalTimeValue {
            get {
                return this.RouteArrivalTimeValueField;
            }
            set {
                this.RouteArrivalTimeValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Color RouteColor {
            get {
                return this.RouteColorField;
            }
            set {
                this.RouteColorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime RouteCompleteTimeValue {
            get {
                return this.RouteCompleteTimeValueField;
            }
            set {
                this.RouteCompleteTimeValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteCreationMethod_CreationMethod {
            get {
                return this.RouteCreationMethod_CreationMethodField;
            }
            set {
                this.RouteCreationMethod_CreationMethodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime RouteDepartureTimeValue {
            get {
                return this.RouteDepartureTimeValueField;
            }
            set {
                this.RouteDepartureTimeValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteDescription {
            get {
                return this.RouteDescriptionField;
            }
            set {
                this.RouteDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteDisplayName {
            get {
                return this.RouteDisplayNameField;
            }
            set {
                this.RouteDisplayNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouteDisplayNameOverridden {
            get {
                return this.RouteDisplayNameOverriddenField;
            }
            set {
                this.RouteDisplayNameOverriddenField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteIdentifier {
            get {
                return this.RouteIdentifierField;
            }
            set {
                this.RouteIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteSessionDate {
            get {
                return this.RouteSessionDateField;
            }
            set {
                this.RouteSessionDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QualityPairedDateTime RouteStartTime {
            get {
                return this.RouteStartTimeField;
            }
            set {
                this.RouteStartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime RouteStartTimeValue {
            get {
                return this.RouteStartTimeValueField;
            }
            set {
                this.RouteStartTimeValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long TelematicsDeviceEntityKey {
            get {
                return this.TelematicsDeviceEntityKeyField;
            }
            set {
                this.TelematicsDeviceEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EquipmentStatusWorkerDetail[] Workers {
            get {
                return this.WorkersField;
            }
            set {
                this.WorkersField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorldTimeZone_RouteOriginTimeZone {
            get {
                return this.WorldTimeZone_RouteOriginTimeZoneField;
            }
            set {
                this.WorldTimeZone_RouteOriginTimeZoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorldTimeZone_RouteTimeZone {
            get {
                return this.WorldTimeZone_RouteTimeZoneField;
            }
            set {
                this.WorldTimeZone_RouteTimeZoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RouteCreationMethod CreationMethod {
            get {
                RouteCreationMethod value;
                System.Enum.TryParse(this.RouteCreationMethod_CreationMethod, out value);
                return value;
            }
            set {
                this.RouteCreationMethod_CreationMethod = value.ToString();
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WorldTimeZone RouteOriginTimeZone {
            get {
                WorldTimeZone value;
                System.Enum.TryParse(this.WorldTimeZone_RouteOriginTimeZone, out value);
                return value;
            }
            set {
                this.WorldTimeZone_RouteOriginTimeZone = value.ToString();
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WorldTimeZone RouteTimeZone {
            get {
                WorldTimeZone value;
                System.Enum.TryParse(this.WorldTimeZone_RouteTimeZone, out value);
                return value;
            }
            set {
                this.WorldTimeZone_RouteTimeZone = value.ToString();
            }
        }
    }
}
