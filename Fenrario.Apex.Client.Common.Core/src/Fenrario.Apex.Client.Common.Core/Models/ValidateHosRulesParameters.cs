namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ValidateHosRulesParameters", Namespace="http://vendor.example/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class ValidateHosRulesParameters : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AllowCoDriversField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> DefaultReportingLocationEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableBigDayExceptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnableShortHaulExemptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int[] HosEnabledRulesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowCoDrivers {
            get {
                return this.AllowCoDriversField;
            }
            set {
                this.AllowCoDriversField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> DefaultReportingLocationEntityKey {
            get {
                return this.DefaultReportingLocationEntityKeyField;
            }
            set {
                this.DefaultReportingLocationEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableBigDayException {
            get {
                return this.EnableBigDayExceptionField;
            }
            set {
                this.EnableBigDayExceptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EnableShortHaulExemption {
            get {
                return this.EnableShortHaulExemptionField;
            }
            set {
                this.EnableShortHaulExemptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] HosEnabledRules {
            get {
                return this.HosEnabledRulesField;
            }
            set {
                this.HosEnabledRulesField = value;
            }
        }
    }
}
