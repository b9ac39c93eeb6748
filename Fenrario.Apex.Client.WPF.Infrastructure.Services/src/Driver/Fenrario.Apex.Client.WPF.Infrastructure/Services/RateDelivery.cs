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
    [MessageContract(WrapperName = "RateDelivery", WrapperNamespace = "http://dispatch.example/routing/", IsWrapped = true)]
    public class RateDeliveryRequest
    {
        
        [MessageHeader(Namespace="http://dispatch.example/routing/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMember(Namespace="http://dispatch.example/routing/", Order=0)]
        public RegionContext regionContext;
        
        [MessageBodyMember(Namespace="http://dispatch.example/routing/", Order=1)]
        public long routeEntityKey;
        
        [MessageBodyMember(Namespace="http://dispatch.example/routing/", Order=2)]
        public long stopEntityKey;
        
        [MessageBodyMember(Namespace="http://dispatch.example/routing/", Order=3)]
        public short deliveryRating;
        
        public RateDeliveryRequest()
        {
        }
        
        public RateDeliveryRequest(SessionHeader SessionHeader, RegionContext regionContext, long routeEntityKey, long stopEntityKey, short deliveryRating)
        {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.routeEntityKey = routeEntityKey;
            this.stopEntityKey = stopEntityKey;
            this.deliveryRating = deliveryRating;
        }
    }
}
