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
    [MessageContract(WrapperName = "SendVerificationMessage", WrapperNamespace = "http://dispatch.example/routing/", IsWrapped = true)]
    public class SendVerificationMessageRequest
    {
        
        [MessageHeader(Namespace="http://dispatch.example/routing/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMember(Namespace="http://dispatch.example/routing/", Order=0)]
        public RegionContext context;
        
        [MessageBodyMember(Namespace="http://dispatch.example/routing/", Order=1)]
        public long activeAlertRecipientKey;

        [MessageBodyMember(Namespace="http://dispatch.example/routing/", Order=2)]
        public NotificationMethod notificationMethodDto;
        
        public SendVerificationMessageRequest()
        {
        }
        
        public SendVerificationMessageRequest(SessionHeader SessionHeader, RegionContext context, long activeAlertRecipientKey, NotificationMethod notificationMethodDto)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.activeAlertRecipientKey = activeAlertRecipientKey;
            this.notificationMethodDto = notificationMethodDto;
        }
    }
}
