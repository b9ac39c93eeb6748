namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    using System.Diagnostics;
    using System.ServiceModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RetrieveSharedEntityAccessors", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrieveSharedEntityAccessorsRequest {
        
        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long entityKey;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.EntityType shareableType;
        
        public RetrieveSharedEntityAccessorsRequest() {
        }
        
        public RetrieveSharedEntityAccessorsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long entityKey, Fenrario.Apex.Client.Common.Core.Models.EntityType shareableType) {
            this.SessionHeader = SessionHeader;
            this.entityKey = entityKey;
            this.shareableType = shareableType;
        }
    }
}
