namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConsigneeHistory", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ConsigneeHistory : Fenrario.Apex.Client.Common.Core.Models.DomainEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ConsigneeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime LastAccessedTimeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Consignee {
            get {
                return this.ConsigneeField;
            }
            set {
                this.ConsigneeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime LastAccessedTime {
            get {
                return this.LastAccessedTimeField;
            }
            set {
                this.LastAccessedTimeField = value;
            }
        }

        public static Fenrario.Apex.Client.Common.Core.Validation.StringValidationRule ConsigneeValidator = new Fenrario.Apex.Client.Common.Core.Validation.StringValidationRule {
            Required = true,
            ValidatedProperty = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.ConsigneeTitle,
            MaxLength = 64
        };
    }
}
