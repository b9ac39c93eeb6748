namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MoveUnassignedOrderGroupsToBestPosition", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MoveUnassignedOrderGroupsToBestPositionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] unassignedOrderGroupInstances;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.AutomaticPlacement placement;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=3)]
        public Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions;

        public MoveUnassignedOrderGroupsToBestPositionRequest() {
        }
        
        public MoveUnassignedOrderGroupsToBestPositionRequest(
                    Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, 
                    Fenrario.Apex.Client.Common.Core.Models.RegionContext context, 
                    Fenrario.Apex.Client.Common.Core.Models.DomainInstance[] unassignedOrderGroupInstances, 
                    Fenrario.Apex.Client.Common.Core.Models.AutomaticPlacement placement, 
                    Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.unassignedOrderGroupInstances = unassignedOrderGroupInstances;
            this.placement = placement;
            this.retrievalOptions = retrievalOptions;
        }
    }
}
