namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UnassignOrders", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UnassignOrdersRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] orderEntityKeys;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.RemoveOrderOptions removeOrderOptions;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=3)]
        public Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions;

        public UnassignOrdersRequest() {
        }
        
        public UnassignOrdersRequest(
                    Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, 
                    Fenrario.Apex.Client.Common.Core.Models.RegionContext context, 
                    Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] orderEntityKeys, 
                    Fenrario.Apex.Client.Common.Core.Models.RemoveOrderOptions removeOrderOptions, 
                    Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.orderEntityKeys = orderEntityKeys;
            this.removeOrderOptions = removeOrderOptions;
            this.retrievalOptions = retrievalOptions;
        }
    }
}
