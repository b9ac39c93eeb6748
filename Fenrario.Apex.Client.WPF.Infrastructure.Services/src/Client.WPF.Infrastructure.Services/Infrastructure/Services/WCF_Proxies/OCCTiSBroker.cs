using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RetrieveResourceGroupsByCompanyId", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrieveResourceGroupsByCompanyIdRequest {
        
        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public int page;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public int size;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public string sortBy;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=3)]
        public string order;
        
        public RetrieveResourceGroupsByCompanyIdRequest() {
        }
        
        public RetrieveResourceGroupsByCompanyIdRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, int page, int size, string sortBy, string order) {
            this.SessionHeader = SessionHeader;
            this.page = page;
            this.size = size;
            this.sortBy = sortBy;
            this.order = order;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RetrieveReports", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrieveReportsRequest {
        
        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        public RetrieveReportsRequest() {
        }
        
        public RetrieveReportsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RetrieveTransferableEntities", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrieveTransferableEntitiesRequest {
        
        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        public RetrieveTransferableEntitiesRequest() {
        }
        
        public RetrieveTransferableEntitiesRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context) {
            this.SessionHeader = SessionHeader;
            this.context = context;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RetrieveScorecardTemplateCriteriaInfo", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrieveScorecardTemplateCriteriaInfoRequest {
        
        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        public RetrieveScorecardTemplateCriteriaInfoRequest() {
        }
        
        public RetrieveScorecardTemplateCriteriaInfoRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context) {
            this.SessionHeader = SessionHeader;
            this.context = context;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RetrieveTransferableEntity", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrieveTransferableEntityRequest {
        
        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public string entityName;
        
        public RetrieveTransferableEntityRequest() {
        }
        
        public RetrieveTransferableEntityRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, string entityName) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.entityName = entityName;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RetrieveUrlsForContext", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrieveUrlsForContextRequest {
        
        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        public RetrieveUrlsForContextRequest() {
        }
        
        public RetrieveUrlsForContextRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context) {
            this.SessionHeader = SessionHeader;
            this.context = context;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RetrieveSystemInfo", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrieveSystemInfoRequest {
        
        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        public RetrieveSystemInfoRequest() {
        }
        
        public RetrieveSystemInfoRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context) {
            this.SessionHeader = SessionHeader;
            this.context = context;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RetrieveSystemInfoEx", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrieveSystemInfoExRequest {
        
        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long businessUnitPkey;
        
        public RetrieveSystemInfoExRequest() {
        }
        
        public RetrieveSystemInfoExRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long businessUnitPkey) {
            this.SessionHeader = SessionHeader;
            this.businessUnitPkey = businessUnitPkey;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RetrieveServiceLocationSubscriptionWorkers", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrieveServiceLocationSubscriptionWorkersRequest {
        
        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.ServiceLocation serviceLocationDto;
        
        public RetrieveServiceLocationSubscriptionWorkersRequest() {
        }
        
        public RetrieveServiceLocationSubscriptionWorkersRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.ServiceLocation serviceLocationDto) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.serviceLocationDto = serviceLocationDto;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RetrieveWorkersAvailableServiceLocationSubscription", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrieveWorkersAvailableServiceLocationSubscriptionRequest {
        
        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        public RetrieveWorkersAvailableServiceLocationSubscriptionRequest() {
        }
        
        public RetrieveWorkersAvailableServiceLocationSubscriptionRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="RetrieveLocationComments", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrieveLocationCommentsRequest {
        
        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrievalOptions options;
        
        public RetrieveLocationCommentsRequest() {
        }
        
        public RetrieveLocationCommentsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.RetrievalOptions options) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.options = options;
        }
    }
    
}
