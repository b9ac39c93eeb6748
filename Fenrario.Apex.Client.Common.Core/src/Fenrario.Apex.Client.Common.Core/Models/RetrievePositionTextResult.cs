#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RetrievePositionTextResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class RetrievePositionTextResult : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private PositionText PositionTextField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PositionText PositionText {
            get {
                return this.PositionTextField;
            }
            set {
                this.PositionTextField = value;
            }
        }
    }
}

#pragma warning restore 1591
