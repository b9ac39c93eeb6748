namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveActiveAlertInfo", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrieveActiveAlertInfoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long activeAlertLinkEntityKey;
        
        public RetrieveActiveAlertInfoRequest() {
        }
        
        public RetrieveActiveAlertInfoRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long activeAlertLinkEntityKey) {
            this.SessionHeader = SessionHeader;
            this.activeAlertLinkEntityKey = activeAlertLinkEntityKey;
        }
    }
}
