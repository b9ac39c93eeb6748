namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;
    using Fenrario.Apex.Client.Common.Core.Models;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="SuspendRoute", WrapperNamespace="http://routeplanner.example/apex/", IsWrapped=true)]
    public class SuspendRouteRequest {
        
        [MessageHeaderAttribute(Namespace="http://routeplanner.example/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=0)]
        public RegionContext context;
        
        [MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=1)]
        public DomainInstance routeInstance;
        
        public SuspendRouteRequest() {
        }
        
        public SuspendRouteRequest(SessionHeader SessionHeader, RegionContext context, DomainInstance routeInstance) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeInstance = routeInstance;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="EnableAutonomousDispatch", WrapperNamespace="http://routeplanner.example/apex/", IsWrapped=true)]
    public class EnableAutonomousDispatchRequest {
        
        [MessageHeaderAttribute(Namespace="http://routeplanner.example/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=0)]
        public RegionContext context;
        
        [MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=1)]
        public DomainInstance[] routeInstances;
        
        public EnableAutonomousDispatchRequest() {
        }
        
        public EnableAutonomousDispatchRequest(SessionHeader SessionHeader, RegionContext context, DomainInstance[] routeInstances) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeInstances = routeInstances;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="DisableAutonomousDispatch", WrapperNamespace="http://routeplanner.example/apex/", IsWrapped=true)]
    public class DisableAutonomousDispatchRequest {
        
        [MessageHeaderAttribute(Namespace="http://routeplanner.example/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=0)]
        public RegionContext context;
        
        [MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=1)]
        public DomainInstance[] routeInstances;
        
        public DisableAutonomousDispatchRequest() {
        }
        
        public DisableAutonomousDispatchRequest(SessionHeader SessionHeader, RegionContext context, DomainInstance[] routeInstances) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeInstances = routeInstances;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ForceAutonomousResequence", WrapperNamespace="http://routeplanner.example/apex/", IsWrapped=true)]
    public class ForceAutonomousResequenceRequest {
        
        [MessageHeaderAttribute(Namespace="http://routeplanner.example/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=0)]
        public RegionContext context;
        
        [MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=1)]
        public DomainInstance[] routeInstances;
        
        public ForceAutonomousResequenceRequest() {
        }
        
        public ForceAutonomousResequenceRequest(SessionHeader SessionHeader, RegionContext context, DomainInstance[] routeInstances) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeInstances = routeInstances;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="CalculateOptimalRouteMetrics", WrapperNamespace="http://routeplanner.example/apex/", IsWrapped=true)]
    public class CalculateOptimalRouteMetricsRequest {
        
        [MessageHeaderAttribute(Namespace="http://routeplanner.example/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=0)]
        public RegionContext context;
        
        [MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=1)]
        public CalculateOptimalRouteMetricsParameters parameters;
        
        public CalculateOptimalRouteMetricsRequest() {
        }
        
        public CalculateOptimalRouteMetricsRequest(SessionHeader SessionHeader, RegionContext context, CalculateOptimalRouteMetricsParameters parameters) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.parameters = parameters;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RemoveEnterprisePerspective", WrapperNamespace="http://routeplanner.example/apex/", IsWrapped=true)]
    public class RemoveEnterprisePerspectiveRequest {
        
        [MessageHeaderAttribute(Namespace="http://routeplanner.example/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=0)]
        public long clientSharedPreferenceEntityKey;
        
        public RemoveEnterprisePerspectiveRequest() {
        }
        
        public RemoveEnterprisePerspectiveRequest(SessionHeader SessionHeader, long clientSharedPreferenceEntityKey) {
            this.SessionHeader = SessionHeader;
            this.clientSharedPreferenceEntityKey = clientSharedPreferenceEntityKey;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RemoveClientSharedPreference", WrapperNamespace="http://routeplanner.example/apex/", IsWrapped=true)]
    public class RemoveClientSharedPreferenceRequest {
        
        [MessageHeaderAttribute(Namespace="http://routeplanner.example/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=0)]
        public long clientSharedPreferenceEntityKey;
        
        public RemoveClientSharedPreferenceRequest() {
        }
        
        public RemoveClientSharedPreferenceRequest(SessionHeader SessionHeader, long clientSharedPreferenceEntityKey) {
            this.SessionHeader = SessionHeader;
            this.clientSharedPreferenceEntityKey = clientSharedPreferenceEntityKey;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="ExportPlanningSolution", WrapperNamespace="http://routeplanner.example/apex/", IsWrapped=true)]
    public class ExportPlanningSolutionRequest {
        
        [MessageHeaderAttribute(Namespace="http://routeplanner.example/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=0)]
        public RegionContext regionContext;
        
        [MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=1)]
        public ExportPlanningSolutionJobParameters parameters;
        
        public ExportPlanningSolutionRequest() {
        }
        
        public ExportPlanningSolutionRequest(SessionHeader SessionHeader, RegionContext regionContext, ExportPlanningSolutionJobParameters parameters) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.parameters = parameters;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RetrieveRoutesByEntityKeys", WrapperNamespace="http://routeplanner.example/apex/", IsWrapped=true)]
    public class RetrieveRoutesByEntityKeysRequest {
        
        [MessageHeaderAttribute(Namespace="http://routeplanner.example/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=0)]
        public RegionContext regionContext;
        
        [MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=1)]
        public long[] entityKeys;
        
        public RetrieveRoutesByEntityKeysRequest() {
        }
        
        public RetrieveRoutesByEntityKeysRequest(SessionHeader SessionHeader, RegionContext regionContext, long[] entityKeys) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.entityKeys = entityKeys;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RetrieveRecurringOrdersByEntityKeys", WrapperNamespace="http://routeplanner.example/apex/", IsWrapped=true)]
    public class RetrieveRecurringOrdersByEntityKeysRequest {
        
        [MessageHeaderAttribute(Namespace="http://routeplanner.example/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=0)]
        public RegionContext regionContext;
        
        [MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=1)]
        public long[] entityKeys;
        
        public RetrieveRecurringOrdersByEntityKeysRequest() {
        }
        
        public RetrieveRecurringOrdersByEntityKeysRequest(SessionHeader SessionHeader, RegionContext regionContext, long[] entityKeys) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.entityKeys = entityKeys;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="BuildSameDayMatrices", WrapperNamespace="http://routeplanner.example/apex/", IsWrapped=true)]
    public class BuildSameDayMatricesRequest {
        
        [MessageHeaderAttribute(Namespace="http://routeplanner.example/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=0)]
        public RegionContext regionContext;
        
        [MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=1)]
        public BuildSameDayMatricesOptions options;
        
        public BuildSameDayMatricesRequest() {
        }
        
        public BuildSameDayMatricesRequest(SessionHeader SessionHeader, RegionContext regionContext, BuildSameDayMatricesOptions options) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.options = options;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="SaveServiceLocationWorkerSubscriptions", WrapperNamespace="http://routeplanner.example/apex/", IsWrapped=true)]
    public class SaveServiceLocationWorkerSubscriptionsRequest {
        
        [MessageHeaderAttribute(Namespace="http://routeplanner.example/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=0)]
        public RegionContext regionContext;
        
        [MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=1)]
        public long serviceLocationEntityKey;
        
        [MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=2)]
        public long[] DSDVisibleWorkersEntityKeys;
        
        public SaveServiceLocationWorkerSubscriptionsRequest() {
        }
        
        public SaveServiceLocationWorkerSubscriptionsRequest(SessionHeader SessionHeader, RegionContext regionContext, long serviceLocationEntityKey, long[] DSDVisibleWorkersEntityKeys) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.serviceLocationEntityKey = serviceLocationEntityKey;
            this.DSDVisibleWorkersEntityKeys = DSDVisibleWorkersEntityKeys;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="SaveCorrespondence", WrapperNamespace="http://routeplanner.example/apex/", IsWrapped=true)]
    public class SaveCorrespondenceRequest {
        
        [MessageHeaderAttribute(Namespace="http://routeplanner.example/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://routeplanner.example/apex/", Order=0)]
        public SaveCorrespondenceParameters parameters;
        
        public SaveCorrespondenceRequest() {
        }
        
        public SaveCorrespondenceRequest(SessionHeader SessionHeader, SaveCorrespondenceParameters parameters) {
            this.SessionHeader = SessionHeader;
            this.parameters = parameters;
        }
    }
}
