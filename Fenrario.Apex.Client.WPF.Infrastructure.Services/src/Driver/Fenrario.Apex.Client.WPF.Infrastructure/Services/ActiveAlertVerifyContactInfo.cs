namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;
    using Fenrario.Apex.Client.Common.Core.Models;
    
    [DebuggerStepThrough()]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="ActiveAlertVerifyContactInfo", WrapperNamespace="http://dispatch.example/routing/", IsWrapped=true)]
    public class ActiveAlertVerifyContactInfoRequest
    {
        
        [MessageHeader(Namespace="http://dispatch.example/routing/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMember(Namespace="http://dispatch.example/routing/", Order=0)]
        public string encryptedContactInfo;
        
        public ActiveAlertVerifyContactInfoRequest()
        {
        }
        
        public ActiveAlertVerifyContactInfoRequest(SessionHeader SessionHeader, string encryptedContactInfo)
        {
            this.SessionHeader = SessionHeader;
            this.encryptedContactInfo = encryptedContactInfo;
        }
    }
}
