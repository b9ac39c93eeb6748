using Fenrario.Apex.Client.Common.Core.Models;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    /// <summary>
    /// This class corresponds to the CreateRoute message in Route Maintenance Service WSDL
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "CreateRoute", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class CreateRouteRequest
    {
        [MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public SaveRouteArgs routeArgs;

        public CreateRouteRequest()
        {
        }

        public CreateRouteRequest(SessionHeader SessionHeader, RegionContext context, SaveRouteArgs routeArgs)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeArgs = routeArgs;
        }
    }

    /// <summary>
    /// This class corresponds to the UpdateRoutes message in Route Maintenance Service WSDL
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "UpdateRoutes", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class UpdateRoutesRequest
    {
        [MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public SaveRouteArgs[] routeArgsList;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public RoutePropertyOptions propertyOptions;

        public UpdateRoutesRequest()
        {
        }

        public UpdateRoutesRequest(SessionHeader SessionHeader, RegionContext context, SaveRouteArgs[] routeArgsList, RoutePropertyOptions propertyOptions)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeArgsList = routeArgsList;
            this.propertyOptions = propertyOptions;
        }
    }

    /// <summary>
    /// This class corresponds to the InsertNonServiceableStop message in Route Maintenance Service WSDL
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "InsertNonServiceableStop", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class InsertNonServiceableStopRequest
    {
        [MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public SaveNonServiceableStopArgs nonServiceableStopArgs;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public Placement placement;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 3)]
        public RouteRetrievalOptions[] retrievalOptions;

        public InsertNonServiceableStopRequest()
        {
        }

        public InsertNonServiceableStopRequest(SessionHeader SessionHeader, RegionContext context, SaveNonServiceableStopArgs nonServiceableStopArgs, Placement placement, RouteRetrievalOptions[] retrievalOptions)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.nonServiceableStopArgs = nonServiceableStopArgs;
            this.placement = placement;
            this.retrievalOptions = retrievalOptions;
        }
    }

    /// <summary>
    /// This class corresponds to the UpdateNonServiceableStop message in Route Maintenance Service WSDL
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "UpdateNonServiceableStop", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class UpdateNonServiceableStopRequest
    {
        [MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public SaveNonServiceableStopArgs nonServiceableStopArgs;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public DomainInstance owningRouteInstance;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 3)]
        public RouteRetrievalOptions[] retrievalOptions;

        public UpdateNonServiceableStopRequest()
        {
        }

        public UpdateNonServiceableStopRequest(SessionHeader SessionHeader, RegionContext context, SaveNonServiceableStopArgs nonServiceableStopArgs, DomainInstance owningRouteInstance, RouteRetrievalOptions[] retrievalOptions)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.nonServiceableStopArgs = nonServiceableStopArgs;
            this.owningRouteInstance = owningRouteInstance;
            this.retrievalOptions = retrievalOptions;
        }
    }

    /// <summary>
    /// This class corresponds to the InsertLayoverStop message in Route Maintenance Service WSDL
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "InsertLayoverStop", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class InsertLayoverStopRequest
    {
        [MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public SaveLayoverStopArgs layoverStopArgs;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public Placement placement;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 3)]
        public RouteRetrievalOptions[] retrievalOptions;

        public InsertLayoverStopRequest()
        {
        }

        public InsertLayoverStopRequest(SessionHeader SessionHeader, RegionContext context, SaveLayoverStopArgs layoverStopArgs, Placement placement, RouteRetrievalOptions[] retrievalOptions)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.layoverStopArgs = layoverStopArgs;
            this.placement = placement;
            this.retrievalOptions = retrievalOptions;
        }
    }

    /// <summary>
    /// This class corresponds to the UpdateLayoverStop message in Route Maintenance Service WSDL
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "UpdateLayoverStop", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class UpdateLayoverStopRequest
    {
        [MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public SaveLayoverStopArgs layoverStopArgs;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public DomainInstance owningRouteInstance;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 3)]
        public RouteRetrievalOptions[] retrievalOptions;

        public UpdateLayoverStopRequest()
        {
        }

        public UpdateLayoverStopRequest(SessionHeader SessionHeader, RegionContext context, SaveLayoverStopArgs layoverStopArgs, DomainInstance owningRouteInstance, RouteRetrievalOptions[] retrievalOptions)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.layoverStopArgs = layoverStopArgs;
            this.owningRouteInstance = owningRouteInstance;
            this.retrievalOptions = retrievalOptions;
        }
    }

    /// <summary>
    /// This class corresponds to the SuggestLayovers message in Route Maintenance Service WSDL
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "SuggestLayovers", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class SuggestLayoversRequest
    {
        [MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public SuggestLayoverOptions options;

        public SuggestLayoversRequest()
        {
        }

        public SuggestLayoversRequest(SessionHeader SessionHeader, RegionContext context, SuggestLayoverOptions options)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.options = options;
        }
    }

    /// <summary>
    /// This class corresponds to the InsertMidRouteDepotStop message in Route Maintenance Service WSDL
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "InsertMidRouteDepotStop", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class InsertMidRouteDepotStopRequest
    {
        [MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public SaveMidRouteDepotStopArgs midRouteDepotStopArgs;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public Placement placement;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 3)]
        public RouteRetrievalOptions[] retrievalOptions;

        public InsertMidRouteDepotStopRequest()
        {
        }

        public InsertMidRouteDepotStopRequest(SessionHeader SessionHeader, RegionContext context, SaveMidRouteDepotStopArgs midRouteDepotStopArgs, Placement placement, RouteRetrievalOptions[] retrievalOptions)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.midRouteDepotStopArgs = midRouteDepotStopArgs;
            this.placement = placement;
            this.retrievalOptions = retrievalOptions;
        }
    }

    /// <summary>
    /// This class corresponds to the InsertMaintenanceStop message in Route Maintenance Service WSDL
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "InsertMaintenanceStop", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class InsertMaintenanceStopRequest
    {
        [MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public SaveMaintenanceStopArgs maintenanceStopArgs;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public Placement placement;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 3)]
        public RouteRetrievalOptions[] retrievalOptions;

        public InsertMaintenanceStopRequest()
        {
        }

        public InsertMaintenanceStopRequest(SessionHeader SessionHeader, RegionContext context, SaveMaintenanceStopArgs maintenanceStopArgs, Placement placement, RouteRetrievalOptions[] retrievalOptions)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.maintenanceStopArgs = maintenanceStopArgs;
            this.placement = placement;
            this.retrievalOptions = retrievalOptions;
        }
    }

    /// <summary>
    /// This class corresponds to the UpdateMaintenanceStop message in Route Maintenance Service WSDL
    /// </summary>
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "UpdateMaintenanceStop", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class UpdateMaintenanceStopRequest
    {
        [MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public SaveMaintenanceStopArgs maintenanceStopArgs;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public DomainInstance owningRouteInstance;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 3)]
        public RouteRetrievalOptions[] retrievalOptions;

        public UpdateMaintenanceStopRequest()
        {
        }

        public UpdateMaintenanceStopRequest(SessionHeader SessionHeader, RegionContext context, SaveMaintenanceStopArgs maintenanceStopArgs, DomainInstance owningRouteInstance, RouteRetrievalOptions[] retrievalOptions)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.maintenanceStopArgs = maintenanceStopArgs;
            this.owningRouteInstance = owningRouteInstance;
            this.retrievalOptions = retrievalOptions;
        }
    }
}
