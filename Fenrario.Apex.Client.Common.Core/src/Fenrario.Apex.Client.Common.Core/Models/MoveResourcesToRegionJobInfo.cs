#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MoveResourcesToRegionJobInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class MoveResourcesToRegionJobInfo : JobInfo {
        
        [System.Runtime.Serialization.OptionalField()]
        private MoveResourcesToRegionResult ResultField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MoveResourcesToRegionResult Result {
            get {
                return this.ResultField;
            }
            set {
                this.ResultField = value;
            }
        }
    }
}
