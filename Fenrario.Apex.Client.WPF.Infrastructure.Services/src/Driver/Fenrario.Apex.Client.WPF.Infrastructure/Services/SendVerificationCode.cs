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
    [MessageContract(WrapperName = "SendVerificationCode", WrapperNamespace = "http://dispatch.example/routing/", IsWrapped = true)]
    public class SendVerificationCodeRequest
    {
        
        [MessageHeader(Namespace="http://dispatch.example/routing/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMember(Namespace="http://dispatch.example/routing/", Order=0)]
        public RegionContext context;
        
        [MessageBodyMember(Namespace="http://dispatch.example/routing/", Order=1)]
        public string contactInfo;
        
        [MessageBodyMember(Namespace="http://dispatch.example/routing/", Order=2)]
        public NotificationMethod notificationMethod;
        
        public SendVerificationCodeRequest()
        {
        }
        
        public SendVerificationCodeRequest(SessionHeader SessionHeader, RegionContext context, string contactInfo, NotificationMethod notificationMethod)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.contactInfo = contactInfo;
            this.notificationMethod = notificationMethod;
        }
    }
}
