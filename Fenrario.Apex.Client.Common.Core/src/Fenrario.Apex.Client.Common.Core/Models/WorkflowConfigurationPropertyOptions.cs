namespace Fenrario.Apex.Client.Common.Core.Models
{
using Fenrario.Apex.Client.Common.Foundation;
using System;
using System.Diagnostics;
    
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WorkflowConfigurationPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Da" +
        "taContracts.MilesAhead")]
    public class WorkflowConfigurationPropertyOptions : BusinessUnitBasedAggregateRootEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorkflowConfigurationVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WorkflowStopTypePropertyOptions WorkflowStopTypePropertyOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorkflowStopTypesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorkflowTaskConfigurationsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private WorkflowTaskConfigurationPropertyOptions WorkflowTaskConfigurationsOptionsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkflowConfigurationVersion {
            get {
                return this.WorkflowConfigurationVersionField;
            }
            set {
                this.WorkflowConfigurationVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WorkflowStopTypePropertyOptions WorkflowStopTypePropertyOptions {
            get {
                return this.WorkflowStopTypePropertyOptionsField;
            }
            set {
                this.WorkflowStopTypePropertyOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkflowStopTypes {
            get {
                return this.WorkflowStopTypesField;
            }
            set {
                this.WorkflowStopTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkflowTaskConfigurations {
            get {
                return this.WorkflowTaskConfigurationsField;
            }
            set {
                this.WorkflowTaskConfigurationsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WorkflowTaskConfigurationPropertyOptions WorkflowTaskConfigurationsOptions {
            get {
                return this.WorkflowTaskConfigurationsOptionsField;
            }
            set {
                this.WorkflowTaskConfigurationsOptionsField = value;
            }
        }
    }
}
