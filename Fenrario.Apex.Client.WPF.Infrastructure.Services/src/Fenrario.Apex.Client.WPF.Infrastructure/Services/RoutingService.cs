namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    using Fenrario.Apex.Client.Common.Core.Models;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "CombineRoutes", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class CombineRoutesRequest
    {

        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public DomainInstance destinationRouteInstance;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public DomainInstance[] sourceRouteInstances;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 3)]
        public RouteRetrievalOptions[] retrievalOptions;

        public CombineRoutesRequest()
        {
        }

        public CombineRoutesRequest(SessionHeader SessionHeader, RegionContext context, DomainInstance destinationRouteInstance, DomainInstance[] sourceRouteInstances, RouteRetrievalOptions[] retrievalOptions)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.destinationRouteInstance = destinationRouteInstance;
            this.sourceRouteInstances = sourceRouteInstances;
            this.retrievalOptions = retrievalOptions;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "SplitRoute", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class SplitRouteRequest
    {

        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public DomainInstance routeInstance;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public SplitRouteOptionsDto splitRouteOptions;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 3)]
        public RouteRetrievalOptions retrievalOptions;

        public SplitRouteRequest()
        {
        }

        public SplitRouteRequest(SessionHeader SessionHeader, RegionContext context, DomainInstance routeInstance, SplitRouteOptionsDto splitRouteOptions, RouteRetrievalOptions retrievalOptions)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeInstance = routeInstance;
            this.splitRouteOptions = splitRouteOptions;
            this.retrievalOptions = retrievalOptions;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "MoveStops", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class MoveStopsRequest
    {

        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public DomainInstance owningRouteInstance;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public long[] stopEntityKeys;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 3)]
        public Placement placement;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 4)]
        public RouteRetrievalOptions[] retrievalOptions;

        public MoveStopsRequest()
        {
        }

        public MoveStopsRequest(SessionHeader SessionHeader, RegionContext context, DomainInstance owningRouteInstance, long[] stopEntityKeys, Placement placement, RouteRetrievalOptions[] retrievalOptions)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.owningRouteInstance = owningRouteInstance;
            this.stopEntityKeys = stopEntityKeys;
            this.placement = placement;
            this.retrievalOptions = retrievalOptions;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "MoveStopsByIdentities", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class MoveStopsByIdentitiesRequest
    {

        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public DomainInstance owningRouteInstance;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public Stop.Identity[] stopIdentities;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 3)]
        public Placement placement;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 4)]
        public RouteRetrievalOptions[] retrievalOptions;

        public MoveStopsByIdentitiesRequest()
        {
        }

        public MoveStopsByIdentitiesRequest(SessionHeader SessionHeader, RegionContext context, DomainInstance owningRouteInstance, Stop.Identity[] stopIdentities, Placement placement, RouteRetrievalOptions[] retrievalOptions)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.owningRouteInstance = owningRouteInstance;
            this.stopIdentities = stopIdentities;
            this.placement = placement;
            this.retrievalOptions = retrievalOptions;
        }
    }
}
