namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WorkerDescriptor", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class WorkerDescriptor : DataTransferObject
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> EntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MobileLoginField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> EntityKey
        {
            get
            {
                return this.EntityKeyField;
            }
            set
            {
                this.EntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MobileLogin
        {
            get
            {
                return this.MobileLoginField;
            }
            set
            {
                this.MobileLoginField = value;
            }
        }
    }
}
