namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using Fenrario.Apex.Client.Common.Core.Models;

    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=true, WrapperName="RetrieveServiceLocationServiceStatistics", WrapperNamespace="http://fenrario.com/apex/")]
    public class RetrieveServiceLocationServiceStatisticsRequest {
        
        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveServiceLocationServiceStatisticsArgs args;
        
        public RetrieveServiceLocationServiceStatisticsRequest() {
        }
        
        public RetrieveServiceLocationServiceStatisticsRequest(SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.RetrieveServiceLocationServiceStatisticsArgs args) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.args = args;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=true, WrapperName="RetrieveServiceLocationServiceHistory", WrapperNamespace="http://fenrario.com/apex/")]
    public class RetrieveServiceLocationServiceHistoryRequest {
        
        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveServiceLocationServiceHistoryArgs args;
        
        public RetrieveServiceLocationServiceHistoryRequest() {
        }
        
        public RetrieveServiceLocationServiceHistoryRequest(SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.RetrieveServiceLocationServiceHistoryArgs args) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.args = args;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=true, WrapperName="RetrieveFuelLocationsUsingStoredProcedures", WrapperNamespace="http://fenrario.com/apex/")]
    public class RetrieveFuelLocationsUsingStoredProceduresRequest {
        
        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveFuelLocationOptions options;
        
        public RetrieveFuelLocationsUsingStoredProceduresRequest() {
        }
        
        public RetrieveFuelLocationsUsingStoredProceduresRequest(SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrieveFuelLocationOptions options) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.options = options;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=true, WrapperName="RetrieveDispatchRouteSummaryStatistics", WrapperNamespace="http://fenrario.com/apex/")]
    public class RetrieveDispatchRouteSummaryStatisticsRequest {
        
        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveDispatchRouteSummaryStatisticsArgs args;
        
        public RetrieveDispatchRouteSummaryStatisticsRequest() {
        }
        
        public RetrieveDispatchRouteSummaryStatisticsRequest(SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.RetrieveDispatchRouteSummaryStatisticsArgs args) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.args = args;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=true, WrapperName="AuthenticateWorker", WrapperNamespace="http://fenrario.com/apex/")]
    public class AuthenticateWorkerRequest {
        
        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public string login;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public string password;
        
        public AuthenticateWorkerRequest() {
        }
        
        public AuthenticateWorkerRequest(SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, string login, string password) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.login = login;
            this.password = password;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=true, WrapperName="RetrieveRouteSignatures", WrapperNamespace="http://fenrario.com/apex/")]
    public class RetrieveRouteSignaturesRequest {
        
        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public long routeEntityKey;
        
        public RetrieveRouteSignaturesRequest() {
        }
        
        public RetrieveRouteSignaturesRequest(SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, long routeEntityKey) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.routeEntityKey = routeEntityKey;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=true, WrapperName="Search", WrapperNamespace="http://fenrario.com/apex/")]
    public class SearchRequest {
        
        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public string searchString;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.SearchOptions options;
        
        public SearchRequest() {
        }
        
        public SearchRequest(SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, string searchString, Fenrario.Apex.Client.Common.Core.Models.SearchOptions options) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.searchString = searchString;
            this.options = options;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=true, WrapperName="SearchByType", WrapperNamespace="http://fenrario.com/apex/")]
    public class SearchByTypeRequest {
        
        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public string searchString;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.SearchTypeOptions options;
        
        public SearchByTypeRequest() {
        }
        
        public SearchByTypeRequest(SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, string searchString, Fenrario.Apex.Client.Common.Core.Models.SearchTypeOptions options) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.searchString = searchString;
            this.options = options;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=true, WrapperName="ExecuteReport", WrapperNamespace="http://fenrario.com/apex/")]
    public class ExecuteReportRequest {
        
        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.ExecuteReportParameters parameter;
        
        public ExecuteReportRequest() {
        }
        
        public ExecuteReportRequest(SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.ExecuteReportParameters parameter) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.parameter = parameter;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=true, WrapperName="RetrieveDriverLogs", WrapperNamespace="http://fenrario.com/apex/")]
    public class RetrieveDriverLogsRequest {
        
        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveDriverLogOptions options;
        
        public RetrieveDriverLogsRequest() {
        }
        
        public RetrieveDriverLogsRequest(SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.RetrieveDriverLogOptions options) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.options = options;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=true, WrapperName="RetrieveDriverLogEvents", WrapperNamespace="http://fenrario.com/apex/")]
    public class RetrieveDriverLogEventsRequest {
        
        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveDriverLogEventOptions options;
        
        public RetrieveDriverLogEventsRequest() {
        }
        
        public RetrieveDriverLogEventsRequest(SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.RetrieveDriverLogEventOptions options) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.options = options;
        }
    }
    
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=true, WrapperName="RetrieveUvaReport", WrapperNamespace="http://fenrario.com/apex/")]
    public class RetrieveUvaReportRequest {
        
        [MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext context;
        
        [MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveUvaReportOptions options;
        
        public RetrieveUvaReportRequest() {
        }
        
        public RetrieveUvaReportRequest(SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.RetrieveUvaReportOptions options) {
            this.SessionHeader = SessionHeader;
            this.context = context;
            this.options = options;
        }
    }
}
