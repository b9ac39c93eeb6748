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
    [MessageContract(WrapperName = "RetrieveActiveAlertWebappDeliveryDetailsUrl", WrapperNamespace = "http://dispatch.example/routing/", IsWrapped = true)]
    public class RetrieveActiveAlertWebappDeliveryDetailsUrlRequest
    {

        [MessageHeader(Namespace = "http://dispatch.example/routing/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://dispatch.example/routing/", Order = 0)]
        public RegionContext context;

        [MessageBodyMember(Namespace = "http://dispatch.example/routing/", Order = 1)]
        public RetrieveActiveAlertWebappDeliveryDetailsUrlOptions options;

        public RetrieveActiveAlertWebappDeliveryDetailsUrlRequest()
        {
        }

        public RetrieveActiveAlertWebappDeliveryDetailsUrlRequest(SessionHeader SessionHeader, RegionContext context, RetrieveActiveAlertWebappDeliveryDetailsUrlOptions options)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.options = options;
        }
    }
}
