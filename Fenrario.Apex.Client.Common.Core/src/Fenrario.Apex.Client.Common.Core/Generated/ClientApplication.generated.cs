namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClientApplication", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public partial class ClientApplication : AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid ClientApplicationIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisplayNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UsesInternalEndpointsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VersionCheckedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ClientApplicationIdentifier {
            get {
                return this.ClientApplicationIdentifierField;
            }
            set {
                this.ClientApplicationIdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisplayName {
            get {
                return this.DisplayNameField;
            }
            set {
                this.DisplayNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UsesInternalEndpoints {
            get {
                return this.UsesInternalEndpointsField;
            }
            set {
                this.UsesInternalEndpointsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VersionChecked {
            get {
                return this.VersionCheckedField;
            }
            set {
                this.VersionCheckedField = value;
            }
        }
    }
}
