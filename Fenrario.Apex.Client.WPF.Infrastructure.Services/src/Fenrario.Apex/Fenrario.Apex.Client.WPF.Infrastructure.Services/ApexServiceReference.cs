namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateTelematicsDeviceNotifications", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class CreateTelematicsDeviceNotificationsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.CreateTelematicsDeviceNotificationsInfo notificationsInfo;
        
        public CreateTelematicsDeviceNotificationsRequest() {
        }
        
        public CreateTelematicsDeviceNotificationsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.CreateTelematicsDeviceNotificationsInfo notificationsInfo) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.notificationsInfo = notificationsInfo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RebootFenrarioTelematicsDevices", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RebootFenrarioTelematicsDevicesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public long[] telematicsDeviceEntityKeys;
        
        public RebootFenrarioTelematicsDevicesRequest() {
        }
        
        public RebootFenrarioTelematicsDevicesRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long[] telematicsDeviceEntityKeys) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.telematicsDeviceEntityKeys = telematicsDeviceEntityKeys;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="IgnoreRouteErrors", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class IgnoreRouteErrorsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstanceList;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public bool shouldIgnoreErrors;
        
        public IgnoreRouteErrorsRequest() {
        }
        
        public IgnoreRouteErrorsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstanceList, bool shouldIgnoreErrors) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.routeInstanceList = routeInstanceList;
            this.shouldIgnoreErrors = shouldIgnoreErrors;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ClearActiveTroubleCodes", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class ClearActiveTroubleCodesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.ClearActiveTroubleCodesParameters parameters;
        
        public ClearActiveTroubleCodesRequest() {
        }
        
        public ClearActiveTroubleCodesRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.ClearActiveTroubleCodesParameters parameters) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.parameters = parameters;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RefreshBelbemexNavigationDeviceActivationCode", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RefreshBelbemexNavigationDeviceActivationCodeRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public long mobileDeviceEntityKey;
        
        public RefreshBelbemexNavigationDeviceActivationCodeRequest() {
        }
        
        public RefreshBelbemexNavigationDeviceActivationCodeRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long mobileDeviceEntityKey) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.mobileDeviceEntityKey = mobileDeviceEntityKey;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveNavigationDeviceStatus", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrieveNavigationDeviceStatusRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public long[] mobileDeviceEntityKeys;
        
        public RetrieveNavigationDeviceStatusRequest() {
        }
        
        public RetrieveNavigationDeviceStatusRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long[] mobileDeviceEntityKeys) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.mobileDeviceEntityKeys = mobileDeviceEntityKeys;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveVisibleRoutesForWorker", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrieveVisibleRoutesForWorkerRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public long workerEntityKey;
        
        public RetrieveVisibleRoutesForWorkerRequest() {
        }
        
        public RetrieveVisibleRoutesForWorkerRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long workerEntityKey) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.workerEntityKey = workerEntityKey;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteUnassignedOrderGroups", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class DeleteUnassignedOrderGroupsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] groupInstances;
        
        public DeleteUnassignedOrderGroupsRequest() {
        }
        
        public DeleteUnassignedOrderGroupsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] groupInstances) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.groupInstances = groupInstances;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StartDeleteUnassignedOrderGroupsJob", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class StartDeleteUnassignedOrderGroupsJobRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DeleteUnassignedOrderGroupsJobParameters parameters;
        
        public StartDeleteUnassignedOrderGroupsJobRequest() {
        }
        
        public StartDeleteUnassignedOrderGroupsJobRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DeleteUnassignedOrderGroupsJobParameters parameters) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.parameters = parameters;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OverrideCoordinateForUnassignedOrderGroup", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class OverrideCoordinateForUnassignedOrderGroupRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance groupInstance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.Coordinate coordinate;
        
        public OverrideCoordinateForUnassignedOrderGroupRequest() {
        }
        
        public OverrideCoordinateForUnassignedOrderGroupRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance groupInstance, Fenrario.Apex.Client.Common.Core.Models.Coordinate coordinate) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.groupInstance = groupInstance;
            this.coordinate = coordinate;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OverrideCoordinateForOrder", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class OverrideCoordinateForOrderRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance orderInstance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.Coordinate coordinate;
        
        public OverrideCoordinateForOrderRequest() {
        }
        
        public OverrideCoordinateForOrderRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance orderInstance, Fenrario.Apex.Client.Common.Core.Models.Coordinate coordinate) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.orderInstance = orderInstance;
            this.coordinate = coordinate;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateRouteTemplate", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class CreateRouteTemplateRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveRouteTemplateArgs routeTemplateArgs;
        
        public CreateRouteTemplateRequest() {
        }
        
        public CreateRouteTemplateRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.SaveRouteTemplateArgs routeTemplateArgs) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeTemplateArgs = routeTemplateArgs;
        }
    }
}
