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
    [MessageContract(WrapperName = "DeleteStrategicRoutingSession", WrapperNamespace = "http://dispatch.example/routing/", IsWrapped = true)]
    public class DeleteStrategicRoutingSessionRequest
    {
        
        [MessageHeader(Namespace="http://dispatch.example/routing/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMember(Namespace="http://dispatch.example/routing/", Order=0)]
        public RegionContext context;

        [MessageBodyMember(Namespace="http://dispatch.example/routing/", Order=1)]
        public DeleteStrategicRoutingSessionJobParameters parameters;

        public DeleteStrategicRoutingSessionRequest()
        {
        }
        
        public DeleteStrategicRoutingSessionRequest(SessionHeader SessionHeader, RegionContext context, DeleteStrategicRoutingSessionJobParameters parameters)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.parameters = parameters;
        }
    }
}
