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
    [MessageContract(WrapperName="PrepareForNextDay", WrapperNamespace="http://dispatch.example/routing/", IsWrapped=true)]
    public class PrepareForNextDayRequest
    {
        
        [MessageHeader(Namespace="http://dispatch.example/routing/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMember(Namespace="http://dispatch.example/routing/", Order=0)]
        public RegionContext context;

        [MessageBodyMember(Namespace="http://dispatch.example/routing/", Order=1)]
        public PrepareForNextDayJobParameters parameters;

        public PrepareForNextDayRequest()
        {
        }
        
        public PrepareForNextDayRequest(SessionHeader SessionHeader, RegionContext context, PrepareForNextDayJobParameters parameters)
        {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.parameters = parameters;
        }
    }
}
