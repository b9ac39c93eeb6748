using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "InsertRouteDelay", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class InsertRouteDelayRequest
    {
        [MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public Common.Core.Models.SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public Common.Core.Models.RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public Common.Core.Models.SaveRouteDelayArgs routeDelayArgs;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public Common.Core.Models.DomainInstance placement;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 3)]
        public Common.Core.Models.RouteRetrievalOptions[] retrievalOptions;

        public InsertRouteDelayRequest()
        {
        }

        public InsertRouteDelayRequest(Common.Core.Models.SessionHeader SessionHeader, Common.Core.Models.RegionContext context, Common.Core.Models.SaveRouteDelayArgs routeDelayArgs, Common.Core.Models.DomainInstance placement, Common.Core.Models.RouteRetrievalOptions[] retrievalOptions)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeDelayArgs = routeDelayArgs;
            this.placement = placement;
            this.retrievalOptions = retrievalOptions;
        }
    }

    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "UpdateRouteDelay", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class UpdateRouteDelayRequest
    {
        [MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public Common.Core.Models.SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public Common.Core.Models.RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public Common.Core.Models.SaveRouteDelayArgs routeDelayArgs;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public Common.Core.Models.DomainInstance owningRouteInstance;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 3)]
        public Common.Core.Models.RouteRetrievalOptions[] retrievalOptions;

        public UpdateRouteDelayRequest()
        {
        }

        public UpdateRouteDelayRequest(Common.Core.Models.SessionHeader SessionHeader, Common.Core.Models.RegionContext context, Common.Core.Models.SaveRouteDelayArgs routeDelayArgs, Common.Core.Models.DomainInstance owningRouteInstance, Common.Core.Models.RouteRetrievalOptions[] retrievalOptions)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeDelayArgs = routeDelayArgs;
            this.owningRouteInstance = owningRouteInstance;
            this.retrievalOptions = retrievalOptions;
        }
    }
}
