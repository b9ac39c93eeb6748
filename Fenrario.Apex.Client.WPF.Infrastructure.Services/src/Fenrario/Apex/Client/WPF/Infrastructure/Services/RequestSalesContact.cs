namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    using System.Diagnostics;
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RequestSalesContact", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RequestSalesContactRequest {
        
        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RequestSalesContactInfo info;
        
        public RequestSalesContactRequest() {
        }
        
        public RequestSalesContactRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RequestSalesContactInfo info) {
            this.SessionHeader = SessionHeader;
            this.info = info;
        }
    }
}
