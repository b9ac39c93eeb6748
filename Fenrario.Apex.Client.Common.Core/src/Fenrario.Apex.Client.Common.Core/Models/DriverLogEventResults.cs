#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DriverLogEventResults", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Que" +
        "ry.DataContracts")]
    [System.SerializableAttribute()]
    public class DriverLogEventResults : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DriverLogEvent[] ItemsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DriverLogEvent[] Items {
            get {
                return this.ItemsField;
            }
            set {
                this.ItemsField = value;
            }
        }
    }
}

#pragma warning restore 1591
