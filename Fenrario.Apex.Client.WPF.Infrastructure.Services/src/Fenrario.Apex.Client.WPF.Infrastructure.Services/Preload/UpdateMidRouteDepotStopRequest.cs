using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "UpdateMidRouteDepotStop", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class UpdateMidRouteDepotStopRequest
    {
        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public Common.Core.Models.SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public Common.Core.Models.RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public Common.Core.Models.SaveMidRouteDepotStopArgs midRouteDepotStopArgs;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public Common.Core.Models.DomainInstance owningRouteInstance;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 3)]
        public Common.Core.Models.RouteRetrievalOptions[] retrievalOptions;

        public UpdateMidRouteDepotStopRequest()
        {
        }

        public UpdateMidRouteDepotStopRequest(Common.Core.Models.SessionHeader SessionHeader, Common.Core.Models.RegionContext context, Common.Core.Models.SaveMidRouteDepotStopArgs midRouteDepotStopArgs, Common.Core.Models.DomainInstance owningRouteInstance, Common.Core.Models.RouteRetrievalOptions[] retrievalOptions)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.midRouteDepotStopArgs = midRouteDepotStopArgs;
            this.owningRouteInstance = owningRouteInstance;
            this.retrievalOptions = retrievalOptions;
        }
    }
}
