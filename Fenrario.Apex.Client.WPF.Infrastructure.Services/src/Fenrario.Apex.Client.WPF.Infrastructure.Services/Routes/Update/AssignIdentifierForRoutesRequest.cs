using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "AssignIdentifierForRoutes", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class AssignIdentifierForRoutesRequest
    {
        [MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public Common.Core.Models.SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public Common.Core.Models.RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public string seed;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public string prefix;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 3)]
        public Common.Core.Models.DomainInstance[] routeInstances;

        public AssignIdentifierForRoutesRequest()
        {
        }

        public AssignIdentifierForRoutesRequest(Common.Core.Models.SessionHeader SessionHeader, Common.Core.Models.RegionContext context, string seed, string prefix, Common.Core.Models.DomainInstance[] routeInstances)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.seed = seed;
            this.prefix = prefix;
            this.routeInstances = routeInstances;
        }
    }
}
