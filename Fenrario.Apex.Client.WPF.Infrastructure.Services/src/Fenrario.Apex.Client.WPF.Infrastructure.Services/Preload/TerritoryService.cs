using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "CreateCellsFromRoutes", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class CreateCellsFromRoutesRequest
    {
        [MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public Common.Core.Models.SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public Common.Core.Models.RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public Common.Core.Models.DomainInstance[] routeInstances;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public Common.Core.Models.CreateCellsFromRoutesOptions createCellsFromRoutesOptions;

        public CreateCellsFromRoutesRequest()
        {
        }

        public CreateCellsFromRoutesRequest(Common.Core.Models.SessionHeader SessionHeader, Common.Core.Models.RegionContext context, Common.Core.Models.DomainInstance[] routeInstances, Common.Core.Models.CreateCellsFromRoutesOptions createCellsFromRoutesOptions)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeInstances = routeInstances;
            this.createCellsFromRoutesOptions = createCellsFromRoutesOptions;
        }
    }

    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "UpdateCellsFromRoutes", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class UpdateCellsFromRoutesRequest
    {
        [MessageHeaderAttribute(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public Common.Core.Models.SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public Common.Core.Models.RegionContext context;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public Common.Core.Models.DomainInstance[] routeInstances;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 2)]
        public Common.Core.Models.UpdateCellsFromRoutesOptions updateCellsFromRoutesOptions;

        public UpdateCellsFromRoutesRequest()
        {
        }

        public UpdateCellsFromRoutesRequest(Common.Core.Models.SessionHeader SessionHeader, Common.Core.Models.RegionContext context, Common.Core.Models.DomainInstance[] routeInstances, Common.Core.Models.UpdateCellsFromRoutesOptions updateCellsFromRoutesOptions)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeInstances = routeInstances;
            this.updateCellsFromRoutesOptions = updateCellsFromRoutesOptions;
        }
    }
}
