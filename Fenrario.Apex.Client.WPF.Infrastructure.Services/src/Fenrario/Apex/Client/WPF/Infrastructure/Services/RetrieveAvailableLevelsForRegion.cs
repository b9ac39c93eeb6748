namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    using System.Diagnostics;
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RetrieveAvailableLevelsForRegion", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrieveAvailableLevelsForRegionRequest {
        
        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long regionEntityKey;
        
        public RetrieveAvailableLevelsForRegionRequest() {
        }
        
        public RetrieveAvailableLevelsForRegionRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long regionEntityKey) {
            this.SessionHeader = SessionHeader;
            this.regionEntityKey = regionEntityKey;
        }
    }
}
