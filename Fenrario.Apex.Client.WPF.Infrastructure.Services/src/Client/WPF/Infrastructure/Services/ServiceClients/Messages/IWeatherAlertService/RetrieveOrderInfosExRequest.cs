namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveOrderInfosEx", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrieveOrderInfosExRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public long[] serviceLocationEntityKeys;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public string startServiceDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=3)]
        public string endServiceDate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=4)]
        public System.Nullable<bool> showPosition;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=5)]
        public string distanceUnit;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=6)]
        public bool includeLineItems;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=7)]
        public Fenrario.Apex.Client.Common.Core.Models.OrderState[] orderStates;
        
        public RetrieveOrderInfosExRequest() {
        }
        
        public RetrieveOrderInfosExRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long[] serviceLocationEntityKeys, string startServiceDate, string endServiceDate, System.Nullable<bool> showPosition, string distanceUnit, bool includeLineItems, Fenrario.Apex.Client.Common.Core.Models.OrderState[] orderStates) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.serviceLocationEntityKeys = serviceLocationEntityKeys;
            this.startServiceDate = startServiceDate;
            this.endServiceDate = endServiceDate;
            this.showPosition = showPosition;
            this.distanceUnit = distanceUnit;
            this.includeLineItems = includeLineItems;
            this.orderStates = orderStates;
        }
    }
}
