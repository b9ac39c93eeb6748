namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="DailyRoutingSessionPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class DailyRoutingSessionPropertyOptions : RoutingSessionPropertyOptions {
        
        [OptionalFieldAttribute()]
        private bool IsRollingSessionField;
        
        [OptionalFieldAttribute()]
        private bool RegionDescriptionField;
        
        [OptionalFieldAttribute()]
        private bool RegionIdentifierField;
        
        [DataMemberAttribute()]
        public bool IsRollingSession {
            get {
                return this.IsRollingSessionField;
            }
            set {
                this.IsRollingSessionField = value;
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
