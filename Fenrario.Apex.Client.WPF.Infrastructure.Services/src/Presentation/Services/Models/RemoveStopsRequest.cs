namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RemoveStops", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RemoveStopsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.RouteStopInstances[] stops;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.RemoveStopOptions removeStopOptions;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=3)]
        public Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions;

        public RemoveStopsRequest() {
        }
        
        public RemoveStopsRequest(
                    Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, 
                    Fenrario.Apex.Client.Common.Core.Models.RegionContext context, 
                    Fenrario.Apex.Client.Common.Core.Models.RouteStopInstances[] stops, 
                    Fenrario.Apex.Client.Common.Core.Models.RemoveStopOptions removeStopOptions, 
                    Fenrario.Apex.Client.Common.Core.Models.RouteRetrievalOptions[] retrievalOptions) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.stops = stops;
            this.removeStopOptions = removeStopOptions;
            this.retrievalOptions = retrievalOptions;
        }
    }
}
