#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MoveUnassignedOrderToSessionFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class MoveUnassignedOrderToSessionFailure : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private string ErrorReason_ErrorField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long OrderEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OrderIdentifierField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorReason_Error {
            get {
                return this.ErrorReason_ErrorField;
            }
            set {
                this.ErrorReason_ErrorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long OrderEntityKey {
            get {
                return this.OrderEntityKeyField;
            }
            set {
                this.OrderEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderIdentifier {
            get {
                return this.OrderIdentifierField;
            }
            set {
                this.OrderIdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ErrorReason Error
        {
            get
            {
                ErrorReason errorReason;
                System.Enum.TryParse(ErrorReason_Error, out errorReason);
                return errorReason;
            }
            set
            {
                ErrorReason_Error = value.ToString();
            }
        }
    }
}
