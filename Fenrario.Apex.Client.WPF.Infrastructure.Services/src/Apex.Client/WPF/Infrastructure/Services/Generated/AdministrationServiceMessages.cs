namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    
    // The request and response messages of the IAdministrationService operations, as the generated AdministrationServiceClient builds and reads them.
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveGeneralReleaseClientApplicationVersionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveGeneralReleaseClientApplicationVersionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ClientApplicationVersion RetrieveGeneralReleaseClientApplicationVersionResult;
        
        public RetrieveGeneralReleaseClientApplicationVersionResponse() {
        }
        
        public RetrieveGeneralReleaseClientApplicationVersionResponse(Fenrario.Apex.Client.Common.Core.Models.ClientApplicationVersion RetrieveGeneralReleaseClientApplicationVersionResult) {
            this.RetrieveGeneralReleaseClientApplicationVersionResult = RetrieveGeneralReleaseClientApplicationVersionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveClientApplicationVersionsForSwitchEnvironment", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveClientApplicationVersionsForSwitchEnvironmentRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public RetrieveClientApplicationVersionsForSwitchEnvironmentRequest() {
        }
        
        public RetrieveClientApplicationVersionsForSwitchEnvironmentRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveClientApplicationVersionsForSwitchEnvironmentResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveClientApplicationVersionsForSwitchEnvironmentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ClientApplicationVersion[] RetrieveClientApplicationVersionsForSwitchEnvironmentResult;
        
        public RetrieveClientApplicationVersionsForSwitchEnvironmentResponse() {
        }
        
        public RetrieveClientApplicationVersionsForSwitchEnvironmentResponse(Fenrario.Apex.Client.Common.Core.Models.ClientApplicationVersion[] RetrieveClientApplicationVersionsForSwitchEnvironmentResult) {
            this.RetrieveClientApplicationVersionsForSwitchEnvironmentResult = RetrieveClientApplicationVersionsForSwitchEnvironmentResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveAdminResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveAdminResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrievalResults RetrieveAdminResult;
        
        public RetrieveAdminResponse() {
        }
        
        public RetrieveAdminResponse(Fenrario.Apex.Client.Common.Core.Models.RetrievalResults RetrieveAdminResult) {
            this.RetrieveAdminResult = RetrieveAdminResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveQueuedMatrixBuildRequestMessages", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveQueuedMatrixBuildRequestMessagesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public RetrieveQueuedMatrixBuildRequestMessagesRequest() {
        }
        
        public RetrieveQueuedMatrixBuildRequestMessagesRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveQueuedMatrixBuildRequestMessagesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveQueuedMatrixBuildRequestMessagesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.MatrixBuildRequestMessages RetrieveQueuedMatrixBuildRequestMessagesResult;
        
        public RetrieveQueuedMatrixBuildRequestMessagesResponse() {
        }
        
        public RetrieveQueuedMatrixBuildRequestMessagesResponse(Fenrario.Apex.Client.Common.Core.Models.MatrixBuildRequestMessages RetrieveQueuedMatrixBuildRequestMessagesResult) {
            this.RetrieveQueuedMatrixBuildRequestMessagesResult = RetrieveQueuedMatrixBuildRequestMessagesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveConcurrentLicenseSummaryResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveConcurrentLicenseSummaryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ConcurrentLicenseResults RetrieveConcurrentLicenseSummaryResult;
        
        public RetrieveConcurrentLicenseSummaryResponse() {
        }
        
        public RetrieveConcurrentLicenseSummaryResponse(Fenrario.Apex.Client.Common.Core.Models.ConcurrentLicenseResults RetrieveConcurrentLicenseSummaryResult) {
            this.RetrieveConcurrentLicenseSummaryResult = RetrieveConcurrentLicenseSummaryResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveConcurrentLicenseViolationDetailResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveConcurrentLicenseViolationDetailResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ConcurrentLicenseResults RetrieveConcurrentLicenseViolationDetailResult;
        
        public RetrieveConcurrentLicenseViolationDetailResponse() {
        }
        
        public RetrieveConcurrentLicenseViolationDetailResponse(Fenrario.Apex.Client.Common.Core.Models.ConcurrentLicenseResults RetrieveConcurrentLicenseViolationDetailResult) {
            this.RetrieveConcurrentLicenseViolationDetailResult = RetrieveConcurrentLicenseViolationDetailResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveConcurrentLicenseViolationDetailV2Response", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveConcurrentLicenseViolationDetailV2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ConcurrentLicenseResults RetrieveConcurrentLicenseViolationDetailV2Result;
        
        public RetrieveConcurrentLicenseViolationDetailV2Response() {
        }
        
        public RetrieveConcurrentLicenseViolationDetailV2Response(Fenrario.Apex.Client.Common.Core.Models.ConcurrentLicenseResults RetrieveConcurrentLicenseViolationDetailV2Result) {
            this.RetrieveConcurrentLicenseViolationDetailV2Result = RetrieveConcurrentLicenseViolationDetailV2Result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveRegionSummaryResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveRegionSummaryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ConcurrentLicenseResults RetrieveRegionSummaryResult;
        
        public RetrieveRegionSummaryResponse() {
        }
        
        public RetrieveRegionSummaryResponse(Fenrario.Apex.Client.Common.Core.Models.ConcurrentLicenseResults RetrieveRegionSummaryResult) {
            this.RetrieveRegionSummaryResult = RetrieveRegionSummaryResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveRegionSummaryV2Response", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveRegionSummaryV2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ConcurrentLicenseResults RetrieveRegionSummaryV2Result;
        
        public RetrieveRegionSummaryV2Response() {
        }
        
        public RetrieveRegionSummaryV2Response(Fenrario.Apex.Client.Common.Core.Models.ConcurrentLicenseResults RetrieveRegionSummaryV2Result) {
            this.RetrieveRegionSummaryV2Result = RetrieveRegionSummaryV2Result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueueJobForRNABrimetoNavLicenseDetailsReport", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class QueueJobForRNABrimetoNavLicenseDetailsReportRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public QueueJobForRNABrimetoNavLicenseDetailsReportRequest() {
        }
        
        public QueueJobForRNABrimetoNavLicenseDetailsReportRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueueJobForRNABrimetoNavLicenseDetailsReportResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class QueueJobForRNABrimetoNavLicenseDetailsReportResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long QueueJobForRNABrimetoNavLicenseDetailsReportResult;
        
        public QueueJobForRNABrimetoNavLicenseDetailsReportResponse() {
        }
        
        public QueueJobForRNABrimetoNavLicenseDetailsReportResponse(long QueueJobForRNABrimetoNavLicenseDetailsReportResult) {
            this.QueueJobForRNABrimetoNavLicenseDetailsReportResult = QueueJobForRNABrimetoNavLicenseDetailsReportResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueueJobForRNAVerizonNavLicenseDetailsReport", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class QueueJobForRNAVerizonNavLicenseDetailsReportRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public QueueJobForRNAVerizonNavLicenseDetailsReportRequest() {
        }
        
        public QueueJobForRNAVerizonNavLicenseDetailsReportRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="QueueJobForRNAVerizonNavLicenseDetailsReportResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class QueueJobForRNAVerizonNavLicenseDetailsReportResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long QueueJobForRNAVerizonNavLicenseDetailsReportResult;
        
        public QueueJobForRNAVerizonNavLicenseDetailsReportResponse() {
        }
        
        public QueueJobForRNAVerizonNavLicenseDetailsReportResponse(long QueueJobForRNAVerizonNavLicenseDetailsReportResult) {
            this.QueueJobForRNAVerizonNavLicenseDetailsReportResult = QueueJobForRNAVerizonNavLicenseDetailsReportResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveQueuedMatrixBuildRequestResults", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveQueuedMatrixBuildRequestResultsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public RetrieveQueuedMatrixBuildRequestResultsRequest() {
        }
        
        public RetrieveQueuedMatrixBuildRequestResultsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveQueuedMatrixBuildRequestResultsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveQueuedMatrixBuildRequestResultsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.MatrixBuildRequestResults RetrieveQueuedMatrixBuildRequestResultsResult;
        
        public RetrieveQueuedMatrixBuildRequestResultsResponse() {
        }
        
        public RetrieveQueuedMatrixBuildRequestResultsResponse(Fenrario.Apex.Client.Common.Core.Models.MatrixBuildRequestResults RetrieveQueuedMatrixBuildRequestResultsResult) {
            this.RetrieveQueuedMatrixBuildRequestResultsResult = RetrieveQueuedMatrixBuildRequestResultsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveCustomerRegionMatrixStatisticsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveCustomerRegionMatrixStatisticsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.CustomerRegionMatrixStatisticsResults RetrieveCustomerRegionMatrixStatisticsResult;
        
        public RetrieveCustomerRegionMatrixStatisticsResponse() {
        }
        
        public RetrieveCustomerRegionMatrixStatisticsResponse(Fenrario.Apex.Client.Common.Core.Models.CustomerRegionMatrixStatisticsResults RetrieveCustomerRegionMatrixStatisticsResult) {
            this.RetrieveCustomerRegionMatrixStatisticsResult = RetrieveCustomerRegionMatrixStatisticsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MultiRetrieveAdminResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MultiRetrieveAdminResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrievalResults[] MultiRetrieveAdminResult;
        
        public MultiRetrieveAdminResponse() {
        }
        
        public MultiRetrieveAdminResponse(Fenrario.Apex.Client.Common.Core.Models.RetrievalResults[] MultiRetrieveAdminResult) {
            this.MultiRetrieveAdminResult = MultiRetrieveAdminResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveMatrixResultsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveMatrixResultsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.MatrixBuildResultExt[] RetrieveMatrixResultsResult;
        
        public RetrieveMatrixResultsResponse() {
        }
        
        public RetrieveMatrixResultsResponse(Fenrario.Apex.Client.Common.Core.Models.MatrixBuildResultExt[] RetrieveMatrixResultsResult) {
            this.RetrieveMatrixResultsResult = RetrieveMatrixResultsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveCurrentlyBuildingMatrixBuildResultsFile", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveCurrentlyBuildingMatrixBuildResultsFileRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public RetrieveCurrentlyBuildingMatrixBuildResultsFileRequest() {
        }
        
        public RetrieveCurrentlyBuildingMatrixBuildResultsFileRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveCurrentlyBuildingMatrixBuildResultsFileResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveCurrentlyBuildingMatrixBuildResultsFileResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.MatrixBuildResults RetrieveCurrentlyBuildingMatrixBuildResultsFileResult;
        
        public RetrieveCurrentlyBuildingMatrixBuildResultsFileResponse() {
        }
        
        public RetrieveCurrentlyBuildingMatrixBuildResultsFileResponse(Fenrario.Apex.Client.Common.Core.Models.MatrixBuildResults RetrieveCurrentlyBuildingMatrixBuildResultsFileResult) {
            this.RetrieveCurrentlyBuildingMatrixBuildResultsFileResult = RetrieveCurrentlyBuildingMatrixBuildResultsFileResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveMatrixBuildResultsFileResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveMatrixBuildResultsFileResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.MatrixBuildResults RetrieveMatrixBuildResultsFileResult;
        
        public RetrieveMatrixBuildResultsFileResponse() {
        }
        
        public RetrieveMatrixBuildResultsFileResponse(Fenrario.Apex.Client.Common.Core.Models.MatrixBuildResults RetrieveMatrixBuildResultsFileResult) {
            this.RetrieveMatrixBuildResultsFileResult = RetrieveMatrixBuildResultsFileResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveAdminReports", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveAdminReportsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public RetrieveAdminReportsRequest() {
        }
        
        public RetrieveAdminReportsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveAdminReportsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveAdminReportsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.AdminReport[] RetrieveAdminReportsResult;
        
        public RetrieveAdminReportsResponse() {
        }
        
        public RetrieveAdminReportsResponse(Fenrario.Apex.Client.Common.Core.Models.AdminReport[] RetrieveAdminReportsResult) {
            this.RetrieveAdminReportsResult = RetrieveAdminReportsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SaveAdminResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SaveAdminResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] SaveAdminResult;
        
        public SaveAdminResponse() {
        }
        
        public SaveAdminResponse(Fenrario.Apex.Client.Common.Core.Models.SaveResult[] SaveAdminResult) {
            this.SaveAdminResult = SaveAdminResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteCustomerResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class DeleteCustomerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long DeleteCustomerResult;
        
        public DeleteCustomerResponse() {
        }
        
        public DeleteCustomerResponse(long DeleteCustomerResult) {
            this.DeleteCustomerResult = DeleteCustomerResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SetupCarriersFromRegionsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SetupCarriersFromRegionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long SetupCarriersFromRegionsResult;
        
        public SetupCarriersFromRegionsResponse() {
        }
        
        public SetupCarriersFromRegionsResponse(long SetupCarriersFromRegionsResult) {
            this.SetupCarriersFromRegionsResult = SetupCarriersFromRegionsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SessionFactoryRefreshResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SessionFactoryRefreshResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long SessionFactoryRefreshResult;
        
        public SessionFactoryRefreshResponse() {
        }
        
        public SessionFactoryRefreshResponse(long SessionFactoryRefreshResult) {
            this.SessionFactoryRefreshResult = SessionFactoryRefreshResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ClearOutPingDirectoryEntriesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ClearOutPingDirectoryEntriesResponse {
        
        public ClearOutPingDirectoryEntriesResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveCustomerByIdentifierFromProdCopyDatabaseResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveCustomerByIdentifierFromProdCopyDatabaseResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.Customer RetrieveCustomerByIdentifierFromProdCopyDatabaseResult;
        
        public RetrieveCustomerByIdentifierFromProdCopyDatabaseResponse() {
        }
        
        public RetrieveCustomerByIdentifierFromProdCopyDatabaseResponse(Fenrario.Apex.Client.Common.Core.Models.Customer RetrieveCustomerByIdentifierFromProdCopyDatabaseResult) {
            this.RetrieveCustomerByIdentifierFromProdCopyDatabaseResult = RetrieveCustomerByIdentifierFromProdCopyDatabaseResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AttachCustomerResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class AttachCustomerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long AttachCustomerResult;
        
        public AttachCustomerResponse() {
        }
        
        public AttachCustomerResponse(long AttachCustomerResult) {
            this.AttachCustomerResult = AttachCustomerResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ShadowCopyObfuscationResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ShadowCopyObfuscationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long ShadowCopyObfuscationResult;
        
        public ShadowCopyObfuscationResponse() {
        }
        
        public ShadowCopyObfuscationResponse(long ShadowCopyObfuscationResult) {
            this.ShadowCopyObfuscationResult = ShadowCopyObfuscationResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateCustomerRegionsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateCustomerRegionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long UpdateCustomerRegionsResult;
        
        public UpdateCustomerRegionsResponse() {
        }
        
        public UpdateCustomerRegionsResponse(long UpdateCustomerRegionsResult) {
            this.UpdateCustomerRegionsResult = UpdateCustomerRegionsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveUpdateCustomerRegionsJobInfoResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveUpdateCustomerRegionsJobInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.UpdateCustomerRegionsJobInfo[] RetrieveUpdateCustomerRegionsJobInfoResult;
        
        public RetrieveUpdateCustomerRegionsJobInfoResponse() {
        }
        
        public RetrieveUpdateCustomerRegionsJobInfoResponse(Fenrario.Apex.Client.Common.Core.Models.UpdateCustomerRegionsJobInfo[] RetrieveUpdateCustomerRegionsJobInfoResult) {
            this.RetrieveUpdateCustomerRegionsJobInfoResult = RetrieveUpdateCustomerRegionsJobInfoResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PrepareTelsavelMigrationDataResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class PrepareTelsavelMigrationDataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long PrepareTelsavelMigrationDataResult;
        
        public PrepareTelsavelMigrationDataResponse() {
        }
        
        public PrepareTelsavelMigrationDataResponse(long PrepareTelsavelMigrationDataResult) {
            this.PrepareTelsavelMigrationDataResult = PrepareTelsavelMigrationDataResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendNewUserEmailResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SendNewUserEmailResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ResetPasswordResult[] SendNewUserEmailResult;
        
        public SendNewUserEmailResponse() {
        }
        
        public SendNewUserEmailResponse(Fenrario.Apex.Client.Common.Core.Models.ResetPasswordResult[] SendNewUserEmailResult) {
            this.SendNewUserEmailResult = SendNewUserEmailResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ToggleMatrixBuildEnabledForCustomerRegionsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ToggleMatrixBuildEnabledForCustomerRegionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] ToggleMatrixBuildEnabledForCustomerRegionsResult;
        
        public ToggleMatrixBuildEnabledForCustomerRegionsResponse() {
        }
        
        public ToggleMatrixBuildEnabledForCustomerRegionsResponse(Fenrario.Apex.Client.Common.Core.Models.SaveResult[] ToggleMatrixBuildEnabledForCustomerRegionsResult) {
            this.ToggleMatrixBuildEnabledForCustomerRegionsResult = ToggleMatrixBuildEnabledForCustomerRegionsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ToggleMatrixPriorityQueueEnabledForCustomerRegionsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ToggleMatrixPriorityQueueEnabledForCustomerRegionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] ToggleMatrixPriorityQueueEnabledForCustomerRegionsResult;
        
        public ToggleMatrixPriorityQueueEnabledForCustomerRegionsResponse() {
        }
        
        public ToggleMatrixPriorityQueueEnabledForCustomerRegionsResponse(Fenrario.Apex.Client.Common.Core.Models.SaveResult[] ToggleMatrixPriorityQueueEnabledForCustomerRegionsResult) {
            this.ToggleMatrixPriorityQueueEnabledForCustomerRegionsResult = ToggleMatrixPriorityQueueEnabledForCustomerRegionsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TogglePathCalcSettingsForBUsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class TogglePathCalcSettingsForBUsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] TogglePathCalcSettingsForBUsResult;
        
        public TogglePathCalcSettingsForBUsResponse() {
        }
        
        public TogglePathCalcSettingsForBUsResponse(Fenrario.Apex.Client.Common.Core.Models.SaveResult[] TogglePathCalcSettingsForBUsResult) {
            this.TogglePathCalcSettingsForBUsResult = TogglePathCalcSettingsForBUsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EnqueueMatrixBuildResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class EnqueueMatrixBuildResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.EnqueueMatrixBuildResultDto[] EnqueueMatrixBuildResult;
        
        public EnqueueMatrixBuildResponse() {
        }
        
        public EnqueueMatrixBuildResponse(Fenrario.Apex.Client.Common.Core.Models.EnqueueMatrixBuildResultDto[] EnqueueMatrixBuildResult) {
            this.EnqueueMatrixBuildResult = EnqueueMatrixBuildResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ShadowProductionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ShadowProductionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long ShadowProductionResult;
        
        public ShadowProductionResponse() {
        }
        
        public ShadowProductionResponse(long ShadowProductionResult) {
            this.ShadowProductionResult = ShadowProductionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateCustomerResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CreateCustomerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long CreateCustomerResult;
        
        public CreateCustomerResponse() {
        }
        
        public CreateCustomerResponse(long CreateCustomerResult) {
            this.CreateCustomerResult = CreateCustomerResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="FindCustomerUsageDataResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class FindCustomerUsageDataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long FindCustomerUsageDataResult;
        
        public FindCustomerUsageDataResponse() {
        }
        
        public FindCustomerUsageDataResponse(long FindCustomerUsageDataResult) {
            this.FindCustomerUsageDataResult = FindCustomerUsageDataResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateDatabaseResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CreateDatabaseResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long CreateDatabaseResult;
        
        public CreateDatabaseResponse() {
        }
        
        public CreateDatabaseResponse(long CreateDatabaseResult) {
            this.CreateDatabaseResult = CreateDatabaseResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InitializeDataWarehouseResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class InitializeDataWarehouseResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long InitializeDataWarehouseResult;
        
        public InitializeDataWarehouseResponse() {
        }
        
        public InitializeDataWarehouseResponse(long InitializeDataWarehouseResult) {
            this.InitializeDataWarehouseResult = InitializeDataWarehouseResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveDataWarehouseIntegrationStatusResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveDataWarehouseIntegrationStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.DataWarehouseIntegrationStatus RetrieveDataWarehouseIntegrationStatusResult;
        
        public RetrieveDataWarehouseIntegrationStatusResponse() {
        }
        
        public RetrieveDataWarehouseIntegrationStatusResponse(Fenrario.Apex.Client.Common.Core.Models.DataWarehouseIntegrationStatus RetrieveDataWarehouseIntegrationStatusResult) {
            this.RetrieveDataWarehouseIntegrationStatusResult = RetrieveDataWarehouseIntegrationStatusResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ResetDataWarehouseIntegrationStatusResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ResetDataWarehouseIntegrationStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.DataWarehouseIntegrationStatus ResetDataWarehouseIntegrationStatusResult;
        
        public ResetDataWarehouseIntegrationStatusResponse() {
        }
        
        public ResetDataWarehouseIntegrationStatusResponse(Fenrario.Apex.Client.Common.Core.Models.DataWarehouseIntegrationStatus ResetDataWarehouseIntegrationStatusResult) {
            this.ResetDataWarehouseIntegrationStatusResult = ResetDataWarehouseIntegrationStatusResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateConvertedCustomerResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateConvertedCustomerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long UpdateConvertedCustomerResult;
        
        public UpdateConvertedCustomerResponse() {
        }
        
        public UpdateConvertedCustomerResponse(long UpdateConvertedCustomerResult) {
            this.UpdateConvertedCustomerResult = UpdateConvertedCustomerResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SwitchDataWarehouseMappingModeResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SwitchDataWarehouseMappingModeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public bool SwitchDataWarehouseMappingModeResult;
        
        public SwitchDataWarehouseMappingModeResponse() {
        }
        
        public SwitchDataWarehouseMappingModeResponse(bool SwitchDataWarehouseMappingModeResult) {
            this.SwitchDataWarehouseMappingModeResult = SwitchDataWarehouseMappingModeResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TestCustomerQuavitecSettingsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class TestCustomerQuavitecSettingsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.TestCustomerQuavitecSettingsResults TestCustomerQuavitecSettingsResult;
        
        public TestCustomerQuavitecSettingsResponse() {
        }
        
        public TestCustomerQuavitecSettingsResponse(Fenrario.Apex.Client.Common.Core.Models.TestCustomerQuavitecSettingsResults TestCustomerQuavitecSettingsResult) {
            this.TestCustomerQuavitecSettingsResult = TestCustomerQuavitecSettingsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveCustomerBrimetoAssetLicensesSettingsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveCustomerBrimetoAssetLicensesSettingsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveCustomerBrimetoAssetLicensesSettingsResults RetrieveCustomerBrimetoAssetLicensesSettingsResult;
        
        public RetrieveCustomerBrimetoAssetLicensesSettingsResponse() {
        }
        
        public RetrieveCustomerBrimetoAssetLicensesSettingsResponse(Fenrario.Apex.Client.Common.Core.Models.RetrieveCustomerBrimetoAssetLicensesSettingsResults RetrieveCustomerBrimetoAssetLicensesSettingsResult) {
            this.RetrieveCustomerBrimetoAssetLicensesSettingsResult = RetrieveCustomerBrimetoAssetLicensesSettingsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadCustomReportResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UploadCustomReportResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.UploadCustomReportResults UploadCustomReportResult;
        
        public UploadCustomReportResponse() {
        }
        
        public UploadCustomReportResponse(Fenrario.Apex.Client.Common.Core.Models.UploadCustomReportResults UploadCustomReportResult) {
            this.UploadCustomReportResult = UploadCustomReportResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveCustomReportsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveCustomReportsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.Report[] RetrieveCustomReportsResult;
        
        public RetrieveCustomReportsResponse() {
        }
        
        public RetrieveCustomReportsResponse(Fenrario.Apex.Client.Common.Core.Models.Report[] RetrieveCustomReportsResult) {
            this.RetrieveCustomReportsResult = RetrieveCustomReportsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveCustomReportResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveCustomReportResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.Report RetrieveCustomReportResult;
        
        public RetrieveCustomReportResponse() {
        }
        
        public RetrieveCustomReportResponse(Fenrario.Apex.Client.Common.Core.Models.Report RetrieveCustomReportResult) {
            this.RetrieveCustomReportResult = RetrieveCustomReportResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ImportOBD2DiagnosticsTroubleCodesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ImportOBD2DiagnosticsTroubleCodesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long ImportOBD2DiagnosticsTroubleCodesResult;
        
        public ImportOBD2DiagnosticsTroubleCodesResponse() {
        }
        
        public ImportOBD2DiagnosticsTroubleCodesResponse(long ImportOBD2DiagnosticsTroubleCodesResult) {
            this.ImportOBD2DiagnosticsTroubleCodesResult = ImportOBD2DiagnosticsTroubleCodesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateRdcMigrationExcelWorkbookResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class GenerateRdcMigrationExcelWorkbookResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long GenerateRdcMigrationExcelWorkbookResult;
        
        public GenerateRdcMigrationExcelWorkbookResponse() {
        }
        
        public GenerateRdcMigrationExcelWorkbookResponse(long GenerateRdcMigrationExcelWorkbookResult) {
            this.GenerateRdcMigrationExcelWorkbookResult = GenerateRdcMigrationExcelWorkbookResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StartRdcMigrationResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class StartRdcMigrationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long StartRdcMigrationResult;
        
        public StartRdcMigrationResponse() {
        }
        
        public StartRdcMigrationResponse(long StartRdcMigrationResult) {
            this.StartRdcMigrationResult = StartRdcMigrationResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateQuavitecMigrationWorkbookResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CreateQuavitecMigrationWorkbookResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long CreateQuavitecMigrationWorkbookResult;
        
        public CreateQuavitecMigrationWorkbookResponse() {
        }
        
        public CreateQuavitecMigrationWorkbookResponse(long CreateQuavitecMigrationWorkbookResult) {
            this.CreateQuavitecMigrationWorkbookResult = CreateQuavitecMigrationWorkbookResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ProcessQuavitecMigrationWorkbookResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ProcessQuavitecMigrationWorkbookResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long ProcessQuavitecMigrationWorkbookResult;
        
        public ProcessQuavitecMigrationWorkbookResponse() {
        }
        
        public ProcessQuavitecMigrationWorkbookResponse(long ProcessQuavitecMigrationWorkbookResult) {
            this.ProcessQuavitecMigrationWorkbookResult = ProcessQuavitecMigrationWorkbookResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TransferRegionsToBusinessUnitResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class TransferRegionsToBusinessUnitResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long TransferRegionsToBusinessUnitResult;
        
        public TransferRegionsToBusinessUnitResponse() {
        }
        
        public TransferRegionsToBusinessUnitResponse(long TransferRegionsToBusinessUnitResult) {
            this.TransferRegionsToBusinessUnitResult = TransferRegionsToBusinessUnitResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LookupMobileDevicesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class LookupMobileDevicesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.DeviceLookupResults LookupMobileDevicesResult;
        
        public LookupMobileDevicesResponse() {
        }
        
        public LookupMobileDevicesResponse(Fenrario.Apex.Client.Common.Core.Models.DeviceLookupResults LookupMobileDevicesResult) {
            this.LookupMobileDevicesResult = LookupMobileDevicesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateTopLevelComplianceRegionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CreateTopLevelComplianceRegionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult CreateTopLevelComplianceRegionResult;
        
        public CreateTopLevelComplianceRegionResponse() {
        }
        
        public CreateTopLevelComplianceRegionResponse(Fenrario.Apex.Client.Common.Core.Models.SaveResult CreateTopLevelComplianceRegionResult) {
            this.CreateTopLevelComplianceRegionResult = CreateTopLevelComplianceRegionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateTopLevelComplianceRegion2Response", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CreateTopLevelComplianceRegion2Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult CreateTopLevelComplianceRegion2Result;
        
        public CreateTopLevelComplianceRegion2Response() {
        }
        
        public CreateTopLevelComplianceRegion2Response(Fenrario.Apex.Client.Common.Core.Models.SaveResult CreateTopLevelComplianceRegion2Result) {
            this.CreateTopLevelComplianceRegion2Result = CreateTopLevelComplianceRegion2Result;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveCustomersWithQuavitecServiceUrlResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveCustomersWithQuavitecServiceUrlResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.Customer[] RetrieveCustomersWithQuavitecServiceUrlResult;
        
        public RetrieveCustomersWithQuavitecServiceUrlResponse() {
        }
        
        public RetrieveCustomersWithQuavitecServiceUrlResponse(Fenrario.Apex.Client.Common.Core.Models.Customer[] RetrieveCustomersWithQuavitecServiceUrlResult) {
            this.RetrieveCustomersWithQuavitecServiceUrlResult = RetrieveCustomersWithQuavitecServiceUrlResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveComplianceCustomersResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveComplianceCustomersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.Customer[] RetrieveComplianceCustomersResult;
        
        public RetrieveComplianceCustomersResponse() {
        }
        
        public RetrieveComplianceCustomersResponse(Fenrario.Apex.Client.Common.Core.Models.Customer[] RetrieveComplianceCustomersResult) {
            this.RetrieveComplianceCustomersResult = RetrieveComplianceCustomersResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveCustomerLoggingSettingsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveCustomerLoggingSettingsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.LoggingSettings RetrieveCustomerLoggingSettingsResult;
        
        public RetrieveCustomerLoggingSettingsResponse() {
        }
        
        public RetrieveCustomerLoggingSettingsResponse(Fenrario.Apex.Client.Common.Core.Models.LoggingSettings RetrieveCustomerLoggingSettingsResult) {
            this.RetrieveCustomerLoggingSettingsResult = RetrieveCustomerLoggingSettingsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MapDatasetValidationResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MapDatasetValidationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.MapDatasetValidationResults MapDatasetValidationResult;
        
        public MapDatasetValidationResponse() {
        }
        
        public MapDatasetValidationResponse(Fenrario.Apex.Client.Common.Core.Models.MapDatasetValidationResults MapDatasetValidationResult) {
            this.MapDatasetValidationResult = MapDatasetValidationResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveSystemSettings", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveSystemSettingsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public RetrieveSystemSettingsRequest() {
        }
        
        public RetrieveSystemSettingsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveSystemSettingsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveSystemSettingsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SystemSettings RetrieveSystemSettingsResult;
        
        public RetrieveSystemSettingsResponse() {
        }
        
        public RetrieveSystemSettingsResponse(Fenrario.Apex.Client.Common.Core.Models.SystemSettings RetrieveSystemSettingsResult) {
            this.RetrieveSystemSettingsResult = RetrieveSystemSettingsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateSystemSettingsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateSystemSettingsResponse {
        
        public UpdateSystemSettingsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EnableMessageSendingResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class EnableMessageSendingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public bool EnableMessageSendingResult;
        
        public EnableMessageSendingResponse() {
        }
        
        public EnableMessageSendingResponse(bool EnableMessageSendingResult) {
            this.EnableMessageSendingResult = EnableMessageSendingResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PublishClientApplicationVersionToAppCenterResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class PublishClientApplicationVersionToAppCenterResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public bool PublishClientApplicationVersionToAppCenterResult;
        
        public PublishClientApplicationVersionToAppCenterResponse() {
        }
        
        public PublishClientApplicationVersionToAppCenterResponse(bool PublishClientApplicationVersionToAppCenterResult) {
            this.PublishClientApplicationVersionToAppCenterResult = PublishClientApplicationVersionToAppCenterResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeployBuildsFromAppCenterResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class DeployBuildsFromAppCenterResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public bool DeployBuildsFromAppCenterResult;
        
        public DeployBuildsFromAppCenterResponse() {
        }
        
        public DeployBuildsFromAppCenterResponse(bool DeployBuildsFromAppCenterResult) {
            this.DeployBuildsFromAppCenterResult = DeployBuildsFromAppCenterResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeployClientApplicationBuildsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class DeployClientApplicationBuildsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public bool DeployClientApplicationBuildsResult;
        
        public DeployClientApplicationBuildsResponse() {
        }
        
        public DeployClientApplicationBuildsResponse(bool DeployClientApplicationBuildsResult) {
            this.DeployClientApplicationBuildsResult = DeployClientApplicationBuildsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeployNewClientApplicationVersionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class DeployNewClientApplicationVersionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public bool DeployNewClientApplicationVersionResult;
        
        public DeployNewClientApplicationVersionResponse() {
        }
        
        public DeployNewClientApplicationVersionResponse(bool DeployNewClientApplicationVersionResult) {
            this.DeployNewClientApplicationVersionResult = DeployNewClientApplicationVersionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ReleaseApplicationVersionToCustomersResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ReleaseApplicationVersionToCustomersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public bool ReleaseApplicationVersionToCustomersResult;
        
        public ReleaseApplicationVersionToCustomersResponse() {
        }
        
        public ReleaseApplicationVersionToCustomersResponse(bool ReleaseApplicationVersionToCustomersResult) {
            this.ReleaseApplicationVersionToCustomersResult = ReleaseApplicationVersionToCustomersResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SyncBelbemexOneV3EntitiesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SyncBelbemexOneV3EntitiesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long SyncBelbemexOneV3EntitiesResult;
        
        public SyncBelbemexOneV3EntitiesResponse() {
        }
        
        public SyncBelbemexOneV3EntitiesResponse(long SyncBelbemexOneV3EntitiesResult) {
            this.SyncBelbemexOneV3EntitiesResult = SyncBelbemexOneV3EntitiesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MigrateBelbemexOneV3CredentialsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MigrateBelbemexOneV3CredentialsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long MigrateBelbemexOneV3CredentialsResult;
        
        public MigrateBelbemexOneV3CredentialsResponse() {
        }
        
        public MigrateBelbemexOneV3CredentialsResponse(long MigrateBelbemexOneV3CredentialsResult) {
            this.MigrateBelbemexOneV3CredentialsResult = MigrateBelbemexOneV3CredentialsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UnassignDeviceFromCustomerResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UnassignDeviceFromCustomerResponse {
        
        public UnassignDeviceFromCustomerResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MigrateEnhancedMessagingEntitiesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MigrateEnhancedMessagingEntitiesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long MigrateEnhancedMessagingEntitiesResult;
        
        public MigrateEnhancedMessagingEntitiesResponse() {
        }
        
        public MigrateEnhancedMessagingEntitiesResponse(long MigrateEnhancedMessagingEntitiesResult) {
            this.MigrateEnhancedMessagingEntitiesResult = MigrateEnhancedMessagingEntitiesResult;
        }
    }
}
