namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveActiveAlertWebAppSignupUrl", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrieveActiveAlertWebAppSignupUrlRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long regionPkey;
        
        public RetrieveActiveAlertWebAppSignupUrlRequest() {
        }
        
        public RetrieveActiveAlertWebAppSignupUrlRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long regionPkey) {
            this.SessionHeader = SessionHeader;
            this.regionPkey = regionPkey;
        }
    }
}
