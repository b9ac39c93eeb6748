#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LoadRouteOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Rou" +
        "ting.DataContracts")]
    [System.SerializableAttribute()]
    public class LoadRouteOptions : DataTransferObject
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EquipmentDescriptor[] EquipmentListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PropertyInclusionMode InclusionModeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LoadTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long MobileDeviceEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PropertyOptions PropertyOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private RouteDescriptor RouteDescriptorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DomainInstance RouteInstanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private UnplannedOriginParameters UnplannedOriginLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WorkerDescriptor[] WorkerListField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EquipmentDescriptor[] EquipmentList {
            get {
                return this.EquipmentListField;
            }
            set {
                this.EquipmentListField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PropertyInclusionMode InclusionMode {
            get {
                return this.InclusionModeField;
            }
            set {
                this.InclusionModeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LoadTime {
            get {
                return this.LoadTimeField;
            }
            set {
                this.LoadTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long MobileDeviceEntityKey {
            get {
                return this.MobileDeviceEntityKeyField;
            }
            set {
                this.MobileDeviceEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PropertyOptions PropertyOptions {
            get {
                return this.PropertyOptionsField;
            }
            set {
                this.PropertyOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RouteDescriptor RouteDescriptor {
            get {
                return this.RouteDescriptorField;
            }
            set {
                this.RouteDescriptorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DomainInstance RouteInstance {
            get {
                return this.RouteInstanceField;
            }
            set {
                this.RouteInstanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public UnplannedOriginParameters UnplannedOriginLocation {
            get {
                return this.UnplannedOriginLocationField;
            }
            set {
                this.UnplannedOriginLocationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WorkerDescriptor[] WorkerList {
            get {
                return this.WorkerListField;
            }
            set {
                this.WorkerListField = value;
            }
        }
    }
}
#pragma warning restore 1591
