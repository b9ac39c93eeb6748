namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ResetRoutesToPlan", WrapperNamespace="http://routing.example/apex/", IsWrapped=true)]
    public class ResetRoutesToPlanRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routing.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances;
        
        public ResetRoutesToPlanRequest() {
        }
        
        public ResetRoutesToPlanRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeInstances = routeInstances;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MarkRoutesForStaging", WrapperNamespace="http://routing.example/apex/", IsWrapped=true)]
    public class MarkRoutesForStagingRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routing.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances;
        
        public MarkRoutesForStagingRequest() {
        }
        
        public MarkRoutesForStagingRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeInstances = routeInstances;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AdjustActuals", WrapperNamespace="http://routing.example/apex/", IsWrapped=true)]
    public class AdjustActualsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routing.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.RouteActuals routeActuals;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=3)]
        public Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions;
        
        public AdjustActualsRequest() {
        }
        
        public AdjustActualsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance, Fenrario.Apex.Client.Common.Core.Models.RouteActuals routeActuals, Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeInstance = routeInstance;
            this.routeActuals = routeActuals;
            this.retrievalOptions = retrievalOptions;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AcknowledgeCanceledStops", WrapperNamespace="http://routing.example/apex/", IsWrapped=true)]
    public class AcknowledgeCanceledStopsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routing.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance owningRouteInstance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=2)]
        public long[] stopEntityKeys;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=3)]
        public bool acknowledged;
        
        public AcknowledgeCanceledStopsRequest() {
        }
        
        public AcknowledgeCanceledStopsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance owningRouteInstance, long[] stopEntityKeys, bool acknowledged) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.owningRouteInstance = owningRouteInstance;
            this.stopEntityKeys = stopEntityKeys;
            this.acknowledged = acknowledged;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AcknowledgeUnknownStops", WrapperNamespace="http://routing.example/apex/", IsWrapped=true)]
    public class AcknowledgeUnknownStopsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routing.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance owningRouteInstance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=2)]
        public long[] stopEntityKeys;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=3)]
        public bool acknowledged;
        
        public AcknowledgeUnknownStopsRequest() {
        }
        
        public AcknowledgeUnknownStopsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance owningRouteInstance, long[] stopEntityKeys, bool acknowledged) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.owningRouteInstance = owningRouteInstance;
            this.stopEntityKeys = stopEntityKeys;
            this.acknowledged = acknowledged;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AssociateStationaryResourceEventWithStops", WrapperNamespace="http://routing.example/apex/", IsWrapped=true)]
    public class AssociateStationaryResourceEventWithStopsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routing.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=2)]
        public System.DateTime stationaryEventStartTimestamp;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=3)]
        public long[] stopEntityKeys;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=4)]
        public Fenrario.Apex.Client.Common.Core.Models.AssociateStationaryResourceEventWithStopsOptions options;
        
        public AssociateStationaryResourceEventWithStopsRequest() {
        }
        
        public AssociateStationaryResourceEventWithStopsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance, System.DateTime stationaryEventStartTimestamp, long[] stopEntityKeys, Fenrario.Apex.Client.Common.Core.Models.AssociateStationaryResourceEventWithStopsOptions options) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeInstance = routeInstance;
            this.stationaryEventStartTimestamp = stationaryEventStartTimestamp;
            this.stopEntityKeys = stopEntityKeys;
            this.options = options;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddStopsUsingStationaryResourceEvent", WrapperNamespace="http://routing.example/apex/", IsWrapped=true)]
    public class AddStopsUsingStationaryResourceEventRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routing.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=2)]
        public System.DateTime stationaryEventStartTimestamp;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=3)]
        public long[] serviceLocationEntityKeys;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=4)]
        public Fenrario.Apex.Client.Common.Core.Models.AddStopsUsingStationaryResourceEventOptions options;
        
        public AddStopsUsingStationaryResourceEventRequest() {
        }
        
        public AddStopsUsingStationaryResourceEventRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance, System.DateTime stationaryEventStartTimestamp, long[] serviceLocationEntityKeys, Fenrario.Apex.Client.Common.Core.Models.AddStopsUsingStationaryResourceEventOptions options) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeInstance = routeInstance;
            this.stationaryEventStartTimestamp = stationaryEventStartTimestamp;
            this.serviceLocationEntityKeys = serviceLocationEntityKeys;
            this.options = options;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveAssociatedStops", WrapperNamespace="http://routing.example/apex/", IsWrapped=true)]
    public class RetrieveAssociatedStopsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routing.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=2)]
        public System.DateTime stationaryEventStartTimestamp;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=3)]
        public bool ignoreUnknownStops;
        
        public RetrieveAssociatedStopsRequest() {
        }
        
        public RetrieveAssociatedStopsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance, System.DateTime stationaryEventStartTimestamp, bool ignoreUnknownStops) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeInstance = routeInstance;
            this.stationaryEventStartTimestamp = stationaryEventStartTimestamp;
            this.ignoreUnknownStops = ignoreUnknownStops;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MarkStopAsUnserviceable", WrapperNamespace="http://routing.example/apex/", IsWrapped=true)]
    public class MarkStopAsUnserviceableRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routing.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=2)]
        public long stopEntityKey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=3)]
        public Fenrario.Apex.Client.Common.Core.Models.MarkStopAsUnserviceableOptions options;
        
        public MarkStopAsUnserviceableRequest() {
        }
        
        public MarkStopAsUnserviceableRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance, long stopEntityKey, Fenrario.Apex.Client.Common.Core.Models.MarkStopAsUnserviceableOptions options) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeInstance = routeInstance;
            this.stopEntityKey = stopEntityKey;
            this.options = options;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UnarriveStops", WrapperNamespace="http://routing.example/apex/", IsWrapped=true)]
    public class UnarriveStopsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routing.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=2)]
        public long[] stopEntityKeys;
        
        public UnarriveStopsRequest() {
        }
        
        public UnarriveStopsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance, long[] stopEntityKeys) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeInstance = routeInstance;
            this.stopEntityKeys = stopEntityKeys;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TransferResourceEventSet", WrapperNamespace="http://routing.example/apex/", IsWrapped=true)]
    public class TransferResourceEventSetRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://routing.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=1)]
        public long resourceEventSetEntityKey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance destinationRouteInstance;
        
        public TransferResourceEventSetRequest() {
        }
        
        public TransferResourceEventSetRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, long resourceEventSetEntityKey, Fenrario.Apex.Client.Common.Core.Models.DomainInstance destinationRouteInstance) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.resourceEventSetEntityKey = resourceEventSetEntityKey;
            this.destinationRouteInstance = destinationRouteInstance;
        }
    }
}
