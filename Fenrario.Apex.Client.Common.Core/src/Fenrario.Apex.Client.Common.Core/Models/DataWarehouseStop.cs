#pragma warning disable 1591
namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseStop", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFSha" +
        "red.DataContracts.DataWarehouse")]
    public class DataWarehouseStop : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan ActualDurationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ActualEndTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ActualSequenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ActualStartTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> DataWarehouseRouteInternalKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan PlannedDurationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime PlannedEndTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> PlannedSequenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime PlannedStartTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteIdentifierField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan ActualDuration
        {
            get
            {
                return this.ActualDurationField;
            }
            set
            {
                this.ActualDurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ActualEndTime
        {
            get
            {
                return this.ActualEndTimeField;
            }
            set
            {
                this.ActualEndTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ActualSequenceNumber
        {
            get
            {
                return this.ActualSequenceNumberField;
            }
            set
            {
                this.ActualSequenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ActualStartTime
        {
            get
            {
                return this.ActualStartTimeField;
            }
            set
            {
                this.ActualStartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> DataWarehouseRouteInternalKey
        {
            get
            {
                return this.DataWarehouseRouteInternalKeyField;
            }
            set
            {
                this.DataWarehouseRouteInternalKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan PlannedDuration
        {
            get
            {
                return this.PlannedDurationField;
            }
            set
            {
                this.PlannedDurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime PlannedEndTime
        {
            get
            {
                return this.PlannedEndTimeField;
            }
            set
            {
                this.PlannedEndTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PlannedSequenceNumber
        {
            get
            {
                return this.PlannedSequenceNumberField;
            }
            set
            {
                this.PlannedSequenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime PlannedStartTime
        {
            get
            {
                return this.PlannedStartTimeField;
            }
            set
            {
                this.PlannedStartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteDate
        {
            get
            {
                return this.RouteDateField;
            }
            set
            {
                this.RouteDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteDescription
        {
            get
            {
                return this.RouteDescriptionField;
            }
            set
            {
                this.RouteDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteIdentifier
        {
            get
            {
                return this.RouteIdentifierField;
            }
            set
            {
                this.RouteIdentifierField = value;
            }
        }
    }
}
#pragma warning restore 1591
