namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="WorkerMobileCredentials", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class WorkerMobileCredentials : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [OptionalFieldAttribute()]
        private bool IsPasswordEmptyField;
        
        [OptionalFieldAttribute()]
        private string LoginField;
        
        [DataMemberAttribute()]
        public bool IsPasswordEmpty {
            get {
                return this.IsPasswordEmptyField;
            }
            set {
                this.IsPasswordEmptyField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Login {
            get {
                return this.LoginField;
            }
            set {
                this.LoginField = value;
            }
        }
    }
}
