using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "OverrideCoordinateForStop", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class OverrideCoordinateForStopRequest
    {
        [MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public Common.Core.Models.SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public Common.Core.Models.RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public Common.Core.Models.DomainInstance routeInstance;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public long stopEntityKey;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 3)]
        public Common.Core.Models.Coordinate coordinate;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 4)]
        public Common.Core.Models.RouteRetrievalOptions[] retrievalOptions;

        public OverrideCoordinateForStopRequest()
        {
        }

        public OverrideCoordinateForStopRequest(Common.Core.Models.SessionHeader SessionHeader, Common.Core.Models.RegionContext context, Common.Core.Models.DomainInstance routeInstance, long stopEntityKey, Common.Core.Models.Coordinate coordinate, Common.Core.Models.RouteRetrievalOptions[] retrievalOptions)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeInstance = routeInstance;
            this.stopEntityKey = stopEntityKey;
            this.coordinate = coordinate;
            this.retrievalOptions = retrievalOptions;
        }
    }
}
