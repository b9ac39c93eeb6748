#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EquipmentInitialState", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Que" +
        "ry.DataContracts")]
    [System.SerializableAttribute()]
    public class EquipmentInitialState : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IgnitionState_IgnitionStateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IgnitionState_IgnitionState {
            get {
                return this.IgnitionState_IgnitionStateField;
            }
            set {
                this.IgnitionState_IgnitionStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IgnitionState IgnitionState {
            get {
                IgnitionState temp;
                System.Enum.TryParse<IgnitionState>(this.IgnitionState_IgnitionState, out temp);
                return temp;
            }
            set {
                this.IgnitionState_IgnitionState = value.ToString();
            }
        }
    }
}

#pragma warning restore 1591
