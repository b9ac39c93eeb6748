namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using Fenrario.Apex.Client.Common.Core.Validation;
    using System.Runtime.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DiagnosticTroubleCodeFunction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFSh" +
        "ared.DataContracts.ResourceExceptionRuleFunctions")]
    public partial class DiagnosticTroubleCodeFunction : ResourceExceptionRuleFunction {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DiagnosticTroubleCodeCriteria[] AdvancedCriteriaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DiagnosticTroubleCodeClassification[] SelectedClassificationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseAdvancedConfigurationField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DiagnosticTroubleCodeCriteria[] AdvancedCriteria {
            get {
                return this.AdvancedCriteriaField;
            }
            set {
                this.AdvancedCriteriaField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DiagnosticTroubleCodeClassification[] SelectedClassifications {
            get {
                return this.SelectedClassificationsField;
            }
            set {
                this.SelectedClassificationsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseAdvancedConfiguration {
            get {
                return this.UseAdvancedConfigurationField;
            }
            set {
                this.UseAdvancedConfigurationField = value;
            }
        }
    }
}
