namespace Fenrario.Apex.Client.Common.Core.Models
{
using Fenrario.Apex.Client.Common.Foundation;
using System;
using System.Diagnostics;
    
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RouteDescriptorDimensionPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Da" +
        "taContracts.DataWarehouse")]
    public class RouteDescriptorDimensionPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DisplayNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RegionIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RouteIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ScenarioIdentifierField;
        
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
        public bool DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                this.DisplayNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RegionIdentifier {
            get {
                return this.RegionIdentifierField;
            }
            set {
                this.RegionIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouteIdentifier {
            get {
                return this.RouteIdentifierField;
            }
            set {
                this.RouteIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScenarioIdentifier {
            get {
                return this.ScenarioIdentifierField;
            }
            set {
                this.ScenarioIdentifierField = value;
            }
        }
    }
}
