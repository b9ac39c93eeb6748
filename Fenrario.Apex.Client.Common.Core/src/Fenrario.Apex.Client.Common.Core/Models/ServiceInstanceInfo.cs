#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceInstanceInfo", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administr" +
        "ation.DataContracts")]
    [System.SerializableAttribute()]
    public class ServiceInstanceInfo : AggregateRootEntity  {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long FacilityEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MachineNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long FacilityEntityKey {
            get {
                return this.FacilityEntityKeyField;
            }
            set {
                this.FacilityEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MachineName {
            get {
                return this.MachineNameField;
            }
            set {
                this.MachineNameField = value;
            }
        }
    }
}

#pragma warning restore 1591
