namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;



    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="StrategicRoutingSessionPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class StrategicRoutingSessionPropertyOptions : RoutingSessionPropertyOptions {
        
        [OptionalFieldAttribute()]
        private bool ArchivedDateField;
        
        [OptionalFieldAttribute()]
        private bool IsArchivedField;
        
        [OptionalFieldAttribute()]
        private bool LockedByUserEntityKeyField;
        
        [OptionalFieldAttribute()]
        private bool RegionDescriptionField;
        
        [OptionalFieldAttribute()]
        private bool RegionIdentifierField;
        
        [DataMemberAttribute()]
        public bool ArchivedDate {
            get {
                return this.ArchivedDateField;
            }
            set {
                this.ArchivedDateField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool IsArchived {
            get {
                return this.IsArchivedField;
            }
            set {
                this.IsArchivedField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool LockedByUserEntityKey {
            get {
                return this.LockedByUserEntityKeyField;
            }
            set {
                this.LockedByUserEntityKeyField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool RegionDescription {
            get {
                return this.RegionDescriptionField;
            }
            set {
                this.RegionDescriptionField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool RegionIdentifier {
            get {
                return this.RegionIdentifierField;
            }
            set {
                this.RegionIdentifierField = value;
            }
        }
    }
}
