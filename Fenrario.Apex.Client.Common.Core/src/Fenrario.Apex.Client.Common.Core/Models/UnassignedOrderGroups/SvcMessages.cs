using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models {
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DataContractAttribute(Name="MoveUnassignedOrderGroups", Namespace="http://fenrario.com/apex/")]
    public class MoveUnassignedOrderGroups : object, IExtensibleDataObject {
        [NonSerialized()]
        private ExtensionDataObject extensionDataField;

        [OptionalField()]
        private RegionContext contextField;

        [OptionalField()]
        private DomainInstance[] unassignedOrderGroupInstancesField;

        [OptionalField()]
        private Placement placementField;

        [OptionalField()]
        private RouteRetrievalOptions[] retrievalOptionsField;

        public ExtensionDataObject ExtensionData {
            get { return this.extensionDataField; }
            set { this.extensionDataField = value; }
        }
        
        [DataMemberAttribute()]
        public RegionContext context {
            get { return this.contextField; }
            set { this.contextField = value; }
        }
        
        [DataMemberAttribute()]
        public DomainInstance[] unassignedOrderGroupInstances {
            get { return this.unassignedOrderGroupInstancesField; }
            set { this.unassignedOrderGroupInstancesField = value; }
        }
        
        [DataMemberAttribute(Order=2)]
        public Placement placement {
            get { return this.placementField; }
            set { this.placementField = value; }
        }
        
        [DataMemberAttribute(Order=3)]
        public RouteRetrievalOptions[] retrievalOptions {
            get { return this.retrievalOptionsField; }
            set { this.retrievalOptionsField = value; }
        }
    }
}
