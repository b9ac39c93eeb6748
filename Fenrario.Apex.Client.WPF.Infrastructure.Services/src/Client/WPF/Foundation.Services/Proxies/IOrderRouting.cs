using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using Fenrario.Apex.Client.Common.Core.Models;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="CancelJob", WrapperNamespace="http://routing.example/apex/", IsWrapped=true)]
    public class CancelJobRequest
    {
        [MessageHeaderAttribute(Namespace="http://routing.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=0)]
        public long entityKey;
        
        public CancelJobRequest()
        {
        }
        
        public CancelJobRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long entityKey)
        {
            this.SessionHeader = SessionHeader;
            this.entityKey = entityKey;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="AcceptJob", WrapperNamespace="http://routing.example/apex/", IsWrapped=true)]
    public class AcceptJobRequest
    {
        [MessageHeaderAttribute(Namespace="http://routing.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=0)]
        public long entityKey;
        
        public AcceptJobRequest()
        {
        }
        
        public AcceptJobRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long entityKey)
        {
            this.SessionHeader = SessionHeader;
            this.entityKey = entityKey;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="AutoCreateRoutingSession", WrapperNamespace="http://routing.example/apex/", IsWrapped=true)]
    public class AutoCreateRoutingSessionRequest
    {
        [MessageHeaderAttribute(Namespace="http://routing.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=1)]
        public string date;
        
        public AutoCreateRoutingSessionRequest()
        {
        }
        
        public AutoCreateRoutingSessionRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, string date)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.date = date;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="AutoCreateRoutingSessionAdvanced", WrapperNamespace="http://routing.example/apex/", IsWrapped=true)]
    public class AutoCreateRoutingSessionAdvancedRequest
    {
        [MessageHeaderAttribute(Namespace="http://routing.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=1)]
        public string date;
        
        [MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=2)]
        public string additionalDescription;
        
        [MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=3)]
        public System.Nullable<long> depotEntityKey;
        
        public AutoCreateRoutingSessionAdvancedRequest()
        {
        }
        
        public AutoCreateRoutingSessionAdvancedRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, string date, string additionalDescription, System.Nullable<long> depotEntityKey)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.date = date;
            this.additionalDescription = additionalDescription;
            this.depotEntityKey = depotEntityKey;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="UpdatePassTemplate", WrapperNamespace="http://routing.example/apex/", IsWrapped=true)]
    public class UpdatePassTemplateRequest
    {
        [MessageHeaderAttribute(Namespace="http://routing.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=0)]
        public long passEntityKey;
        
        public UpdatePassTemplateRequest()
        {
        }
        
        public UpdatePassTemplateRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long passEntityKey)
        {
            this.SessionHeader = SessionHeader;
            this.passEntityKey = passEntityKey;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="UpdateActivePass", WrapperNamespace="http://routing.example/apex/", IsWrapped=true)]
    public class UpdateActivePassRequest
    {
        [MessageHeaderAttribute(Namespace="http://routing.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=0)]
        public long passTemplateEntityKey;
        
        [MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DailyRoutingSession[] routingSessions;
        
        public UpdateActivePassRequest()
        {
        }
        
        public UpdateActivePassRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long passTemplateEntityKey, Fenrario.Apex.Client.Common.Core.Models.DailyRoutingSession[] routingSessions)
        {
            this.SessionHeader = SessionHeader;
            this.passTemplateEntityKey = passTemplateEntityKey;
            this.routingSessions = routingSessions;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="UpdateActivePasses", WrapperNamespace="http://routing.example/apex/", IsWrapped=true)]
    public class UpdateActivePassesRequest
    {
        [MessageHeaderAttribute(Namespace="http://routing.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.UpdateActivePassesParameters options;
        
        public UpdateActivePassesRequest()
        {
        }
        
        public UpdateActivePassesRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.UpdateActivePassesParameters options)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.options = options;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RouteUnassignedOrders", WrapperNamespace="http://routing.example/apex/", IsWrapped=true)]
    public class RouteUnassignedOrdersRequest
    {
        [MessageHeaderAttribute(Namespace="http://routing.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] unassignedOrders;
        
        [MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.RoutingParameters options;
        
        public RouteUnassignedOrdersRequest()
        {
        }
        
        public RouteUnassignedOrdersRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] unassignedOrders, Fenrario.Apex.Client.Common.Core.Models.RoutingParameters options)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.unassignedOrders = unassignedOrders;
            this.options = options;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RouteUnassignedOrderGroups", WrapperNamespace="http://routing.example/apex/", IsWrapped=true)]
    public class RouteUnassignedOrderGroupsRequest
    {
        [MessageHeaderAttribute(Namespace="http://routing.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] unassignedOrderGroups;
        
        [MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.RoutingParameters options;
        
        public RouteUnassignedOrderGroupsRequest()
        {
        }
        
        public RouteUnassignedOrderGroupsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] unassignedOrderGroups, Fenrario.Apex.Client.Common.Core.Models.RoutingParameters options)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.unassignedOrderGroups = unassignedOrderGroups;
            this.options = options;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="FindAndRouteUnassignedOrders", WrapperNamespace="http://routing.example/apex/", IsWrapped=true)]
    public class FindAndRouteUnassignedOrdersRequest
    {
        [MessageHeaderAttribute(Namespace="http://routing.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.SimpleExpressionBase orderCriteria;
        
        [MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.RoutingParameters options;
        
        public FindAndRouteUnassignedOrdersRequest()
        {
        }
        
        public FindAndRouteUnassignedOrdersRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.SimpleExpressionBase orderCriteria, Fenrario.Apex.Client.Common.Core.Models.RoutingParameters options)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.orderCriteria = orderCriteria;
            this.options = options;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GenerateRouteTravelPath", WrapperNamespace="http://routing.example/apex/", IsWrapped=true)]
    public class GenerateRouteTravelPathRequest
    {
        [MessageHeaderAttribute(Namespace="http://routing.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.GenerateRouteTravelPathOptions options;
        
        public GenerateRouteTravelPathRequest()
        {
        }
        
        public GenerateRouteTravelPathRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.GenerateRouteTravelPathOptions options)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.options = options;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GenerateRoutePath", WrapperNamespace="http://routing.example/apex/", IsWrapped=true)]
    public class GenerateRoutePathRequest
    {
        [MessageHeaderAttribute(Namespace="http://routing.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.GenerateRoutePathOptions options;
        
        public GenerateRoutePathRequest()
        {
        }
        
        public GenerateRoutePathRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.GenerateRoutePathOptions options)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.options = options;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GenerateRouteTemplateTravelPath", WrapperNamespace="http://routing.example/apex/", IsWrapped=true)]
    public class GenerateRouteTemplateTravelPathRequest
    {
        [MessageHeaderAttribute(Namespace="http://routing.example/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [MessageBodyMemberAttribute(Namespace="http://routing.example/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.GenerateRouteTemplateTravelPathOptions options;
        
        public GenerateRouteTemplateTravelPathRequest()
        {
        }
        
        public GenerateRouteTemplateTravelPathRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.GenerateRouteTemplateTravelPathOptions options)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.options = options;
        }
    }
}
