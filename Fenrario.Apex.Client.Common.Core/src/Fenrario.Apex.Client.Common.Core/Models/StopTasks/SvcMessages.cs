using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models {
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DataContractAttribute(Name="ChangeTaskCancellationState", Namespace="http://fenrario.com/apex/")]
    public class ChangeTaskCancellationState : object, IExtensibleDataObject {
        [NonSerialized()]
        private ExtensionDataObject extensionDataField;

        [OptionalField()]
        private RegionContext contextField;

        [OptionalField()]
        private RouteStopTaskInstances[] tasksField;

        [OptionalField()]
        private bool cancelField;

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
        public RouteStopTaskInstances[] tasks {
            get { return this.tasksField; }
            set { this.tasksField = value; }
        }
        
        [DataMemberAttribute(Order=2)]
        public bool cancel {
            get { return this.cancelField; }
            set { this.cancelField = value; }
        }

        [DataMemberAttribute(Order=3)]
        public RouteRetrievalOptions[] retrievalOptions {
            get { return this.retrievalOptionsField; }
            set { this.retrievalOptionsField = value; }
        }
    }
    
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [DebuggerStepThrough()]
    [DataContractAttribute(Name="ChangeCancellationOrderState", Namespace="http://fenrario.com/apex/")]
    public class ChangeCancellationOrderState : object, IExtensibleDataObject {
        [NonSerialized()]
        private ExtensionDataObject extensionDataField;

        [OptionalField()]
        private RegionContext contextField;

        [OptionalField()]
        private RouteStopTaskInstances[] tasksField;

        [OptionalField()]
        private bool isCancelledField;

        [OptionalField()]
        private long orderCancelReasonCodeIdentifierField;

        [OptionalField()]
        private bool isAllowedOnEveryRouteStateField;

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
        public RouteStopTaskInstances[] tasks {
            get { return this.tasksField; }
            set { this.tasksField = value; }
        }
        
        [DataMemberAttribute(Order=2)]
        public bool isCancelled {
            get { return this.isCancelledField; }
            set { this.isCancelledField = value; }
        }
        
        [DataMemberAttribute(Order=3)]
        public long orderCancelReasonCodeIdentifier {
            get { return this.orderCancelReasonCodeIdentifierField; }
            set { this.orderCancelReasonCodeIdentifierField = value; }
        }
        
        [DataMemberAttribute(Order=4)]
        public bool isAllowedOnEveryRouteState {
            get { return this.isAllowedOnEveryRouteStateField; }
            set { this.isAllowedOnEveryRouteStateField = value; }
        }
    }
}
