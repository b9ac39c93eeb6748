using System;
using System.ServiceModel;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "UnlockOrdersForStops", WrapperNamespace = "http://fleetplanner.example/apex/", IsWrapped = true)]
    public class UnlockOrdersForStopsRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fleetplanner.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance owningRouteInstance;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=2)]
        public long[] stopEntityKeys;
        
        public UnlockOrdersForStopsRequest()
        {
        }

        public UnlockOrdersForStopsRequest(SessionHeader SessionHeader, RegionContext regionContext, DomainInstance owningRouteInstance, long[] stopEntityKeys)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.owningRouteInstance = owningRouteInstance;
            this.stopEntityKeys = stopEntityKeys;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UnlockOrdersForRoutes", WrapperNamespace="http://fleetplanner.example/apex/", IsWrapped=true)]
    public class UnlockOrdersForRoutesRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fleetplanner.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances;
        
        public UnlockOrdersForRoutesRequest()
        {
        }
        
        public UnlockOrdersForRoutesRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.routeInstances = routeInstances;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LoadRoute", WrapperNamespace="http://fleetplanner.example/apex/", IsWrapped=true)]
    public class LoadRouteRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fleetplanner.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.LoadRouteOptions options;
        
        public LoadRouteRequest()
        {
        }
        
        public LoadRouteRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.LoadRouteOptions options)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.options = options;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveRoutesForDevice", WrapperNamespace="http://fleetplanner.example/apex/", IsWrapped=true)]
    public class RetrieveRoutesForDeviceRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fleetplanner.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveRoutesOptions options;
        
        public RetrieveRoutesForDeviceRequest()
        {
        }
        
        public RetrieveRoutesForDeviceRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrieveRoutesOptions options)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.options = options;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PreviewRoute", WrapperNamespace="http://fleetplanner.example/apex/", IsWrapped=true)]
    public class PreviewRouteRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fleetplanner.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.PreviewRouteOptions options;

        public PreviewRouteRequest()
        {
        }

        public PreviewRouteRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.PreviewRouteOptions options)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.options = options;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "ProcessMobileDeviceActions", WrapperNamespace = "http://fleetplanner.example/apex/", IsWrapped = true)]
    public class ProcessMobileDeviceActionsRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fleetplanner.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=1)]
        public long deviceEntityKey;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=3)]
        public System.Nullable<long> workerEntityKey;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=4)]
        public Fenrario.Apex.Client.Common.Core.Models.MobileDeviceAction[] actions;
        
        public ProcessMobileDeviceActionsRequest()
        {
        }
        
        public ProcessMobileDeviceActionsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long deviceEntityKey, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance, System.Nullable<long> workerEntityKey, Fenrario.Apex.Client.Common.Core.Models.MobileDeviceAction[] actions)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.deviceEntityKey = deviceEntityKey;
            this.routeInstance = routeInstance;
            this.workerEntityKey = workerEntityKey;
            this.actions = actions;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ProcessMobileDeviceActionsWithResults", WrapperNamespace="http://fleetplanner.example/apex/", IsWrapped=true)]
    public class ProcessMobileDeviceActionsWithResultsRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fleetplanner.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=1)]
        public long deviceEntityKey;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=3)]
        public System.Nullable<long> workerEntityKey;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=4)]
        public Fenrario.Apex.Client.Common.Core.Models.MobileDeviceAction[] actions;
        
        public ProcessMobileDeviceActionsWithResultsRequest()
        {
        }
        
        public ProcessMobileDeviceActionsWithResultsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long deviceEntityKey, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance, System.Nullable<long> workerEntityKey, Fenrario.Apex.Client.Common.Core.Models.MobileDeviceAction[] actions)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.deviceEntityKey = deviceEntityKey;
            this.routeInstance = routeInstance;
            this.workerEntityKey = workerEntityKey;
            this.actions = actions;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendTextMessageToDriver", WrapperNamespace="http://fleetplanner.example/apex/", IsWrapped=true)]
    public class SendTextMessageToDriverRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fleetplanner.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=2)]
        public string message;
        
        public SendTextMessageToDriverRequest()
        {
        }
        
        public SendTextMessageToDriverRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance routeInstance, string message)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeInstance = routeInstance;
            this.message = message;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendTextMessageToDrivers", WrapperNamespace="http://fleetplanner.example/apex/", IsWrapped=true)]
    public class SendTextMessageToDriversRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fleetplanner.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=2)]
        public string message;
        
        public SendTextMessageToDriversRequest()
        {
        }
        
        public SendTextMessageToDriversRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances, string message)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeInstances = routeInstances;
            this.message = message;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendInstallUriToDevices", WrapperNamespace="http://fleetplanner.example/apex/", IsWrapped=true)]
    public class SendInstallUriToDevicesRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fleetplanner.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=1)]
        public long[] mobileDeviceEntityKeys;
        
        public SendInstallUriToDevicesRequest()
        {
        }
        
        public SendInstallUriToDevicesRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, long[] mobileDeviceEntityKeys)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.mobileDeviceEntityKeys = mobileDeviceEntityKeys;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendTelematicsDeviceConfiguration", WrapperNamespace="http://fleetplanner.example/apex/", IsWrapped=true)]
    public class SendTelematicsDeviceConfigurationRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fleetplanner.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=0)]
        public long[] telematicsDeviceEntityKeys;
        
        public SendTelematicsDeviceConfigurationRequest()
        {
        }
        
        public SendTelematicsDeviceConfigurationRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long[] telematicsDeviceEntityKeys)
        {
            this.SessionHeader = SessionHeader;
            this.telematicsDeviceEntityKeys = telematicsDeviceEntityKeys;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpgradeFenrarioTelematicsDeviceConfiguration", WrapperNamespace="http://fleetplanner.example/apex/", IsWrapped=true)]
    public class UpgradeFenrarioTelematicsDeviceConfigurationRequest
    {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fleetplanner.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fleetplanner.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.UpgradeFenrarioTelematicsDeviceConfigurationInfo[] deviceUpgradeInfo;
        
        public UpgradeFenrarioTelematicsDeviceConfigurationRequest()
        {
        }
        
        public UpgradeFenrarioTelematicsDeviceConfigurationRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.UpgradeFenrarioTelematicsDeviceConfigurationInfo[] deviceUpgradeInfo)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.deviceUpgradeInfo = deviceUpgradeInfo;
        }
    }
}
