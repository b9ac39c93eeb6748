#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MoveUnassignedOrdersToSessionJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class MoveUnassignedOrdersToSessionJobInfo : JobInfo {
        
        [System.Runtime.Serialization.OptionalField()]
        private MoveUnassignedOrdersToSessionResult ResultField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MoveUnassignedOrdersToSessionResult Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
    }
}
