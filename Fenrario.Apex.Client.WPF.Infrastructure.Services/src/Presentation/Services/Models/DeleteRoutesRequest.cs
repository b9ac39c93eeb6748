namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteRoutes", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class DeleteRoutesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances;

        public DeleteRoutesRequest() {
        }
        
        public DeleteRoutesRequest(
                    Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, 
                    Fenrario.Apex.Client.Common.Core.Models.RegionContext context, 
                    Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] routeInstances) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeInstances = routeInstances;
        }
    }
}
