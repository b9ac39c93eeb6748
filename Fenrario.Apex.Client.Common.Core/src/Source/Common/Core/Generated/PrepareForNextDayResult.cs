namespace Fenrario.Apex.Client.Common.Core.Models {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PrepareForNextDayResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class PrepareForNextDayResult : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrepareForNextDayError_ErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> SessionEntityKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrepareForNextDayError_Error {
            get {
                return this.PrepareForNextDayError_ErrorField;
            }
            set {
                this.PrepareForNextDayError_ErrorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> SessionEntityKey {
            get {
                return this.SessionEntityKeyField;
            }
            set {
                this.SessionEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.PrepareForNextDayError Error {
            get {
                Fenrario.Apex.Client.Common.Core.Models.PrepareForNextDayError enum_value;
                Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.PrepareForNextDayError>(this.PrepareForNextDayError_Error,out enum_value);
                return enum_value;
            }
            set {
                this.PrepareForNextDayError_Error = ((Fenrario.Apex.Client.Common.Core.Models.PrepareForNextDayError)(value)).ToString();
            }
        }
    }
}
