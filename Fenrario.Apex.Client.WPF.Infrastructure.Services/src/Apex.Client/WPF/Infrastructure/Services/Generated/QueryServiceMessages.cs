namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    
    // The request and response messages of the IQueryService operations, as the generated QueryServiceClient builds and reads them.
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="IsCustomHierarchyEnabled", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class IsCustomHierarchyEnabledRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public IsCustomHierarchyEnabledRequest() {
        }
        
        public IsCustomHierarchyEnabledRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="IsCustomHierarchyEnabledResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class IsCustomHierarchyEnabledResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public bool IsCustomHierarchyEnabledResult;
        
        public IsCustomHierarchyEnabledResponse() {
        }
        
        public IsCustomHierarchyEnabledResponse(bool IsCustomHierarchyEnabledResult) {
            this.IsCustomHierarchyEnabledResult = IsCustomHierarchyEnabledResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExportKpiResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ExportKpiResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long ExportKpiResult;
        
        public ExportKpiResponse() {
        }
        
        public ExportKpiResponse(long ExportKpiResult) {
            this.ExportKpiResult = ExportKpiResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetUserKpiExports", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class GetUserKpiExportsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public GetUserKpiExportsRequest() {
        }
        
        public GetUserKpiExportsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetUserKpiExportsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class GetUserKpiExportsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.DataWarehouseKpiExportJobInfo[] GetUserKpiExportsResult;
        
        public GetUserKpiExportsResponse() {
        }
        
        public GetUserKpiExportsResponse(Fenrario.Apex.Client.Common.Core.Models.DataWarehouseKpiExportJobInfo[] GetUserKpiExportsResult) {
            this.GetUserKpiExportsResult = GetUserKpiExportsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveKpiDownloadFileResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveKpiDownloadFileResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.KpiExportResultDto RetrieveKpiDownloadFileResult;
        
        public RetrieveKpiDownloadFileResponse() {
        }
        
        public RetrieveKpiDownloadFileResponse(Fenrario.Apex.Client.Common.Core.Models.KpiExportResultDto RetrieveKpiDownloadFileResult) {
            this.RetrieveKpiDownloadFileResult = RetrieveKpiDownloadFileResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveDataWarehouseMaxDownloadDays", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveDataWarehouseMaxDownloadDaysRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public RetrieveDataWarehouseMaxDownloadDaysRequest() {
        }
        
        public RetrieveDataWarehouseMaxDownloadDaysRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveDataWarehouseMaxDownloadDaysResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveDataWarehouseMaxDownloadDaysResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public int RetrieveDataWarehouseMaxDownloadDaysResult;
        
        public RetrieveDataWarehouseMaxDownloadDaysResponse() {
        }
        
        public RetrieveDataWarehouseMaxDownloadDaysResponse(int RetrieveDataWarehouseMaxDownloadDaysResult) {
            this.RetrieveDataWarehouseMaxDownloadDaysResult = RetrieveDataWarehouseMaxDownloadDaysResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveActiveAlertInfoResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveActiveAlertInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ActiveAlertDeliveryInfo RetrieveActiveAlertInfoResult;
        
        public RetrieveActiveAlertInfoResponse() {
        }
        
        public RetrieveActiveAlertInfoResponse(Fenrario.Apex.Client.Common.Core.Models.ActiveAlertDeliveryInfo RetrieveActiveAlertInfoResult) {
            this.RetrieveActiveAlertInfoResult = RetrieveActiveAlertInfoResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveActiveAlertWebAppUrl", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveActiveAlertWebAppUrlRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public RetrieveActiveAlertWebAppUrlRequest() {
        }
        
        public RetrieveActiveAlertWebAppUrlRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveActiveAlertWebAppUrlResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveActiveAlertWebAppUrlResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public string RetrieveActiveAlertWebAppUrlResult;
        
        public RetrieveActiveAlertWebAppUrlResponse() {
        }
        
        public RetrieveActiveAlertWebAppUrlResponse(string RetrieveActiveAlertWebAppUrlResult) {
            this.RetrieveActiveAlertWebAppUrlResult = RetrieveActiveAlertWebAppUrlResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveActiveAlertWebAppSignupUrlResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveActiveAlertWebAppSignupUrlResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public string RetrieveActiveAlertWebAppSignupUrlResult;
        
        public RetrieveActiveAlertWebAppSignupUrlResponse() {
        }
        
        public RetrieveActiveAlertWebAppSignupUrlResponse(string RetrieveActiveAlertWebAppSignupUrlResult) {
            this.RetrieveActiveAlertWebAppSignupUrlResult = RetrieveActiveAlertWebAppSignupUrlResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveOrderInfosResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveOrderInfosResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.OrderInfo[] RetrieveOrderInfosResult;
        
        public RetrieveOrderInfosResponse() {
        }
        
        public RetrieveOrderInfosResponse(Fenrario.Apex.Client.Common.Core.Models.OrderInfo[] RetrieveOrderInfosResult) {
            this.RetrieveOrderInfosResult = RetrieveOrderInfosResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveOrderInfosExResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveOrderInfosExResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.OrderInfo[] RetrieveOrderInfosExResult;
        
        public RetrieveOrderInfosExResponse() {
        }
        
        public RetrieveOrderInfosExResponse(Fenrario.Apex.Client.Common.Core.Models.OrderInfo[] RetrieveOrderInfosExResult) {
            this.RetrieveOrderInfosExResult = RetrieveOrderInfosExResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MultiRetrieveResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MultiRetrieveResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrievalResults[] MultiRetrieveResult;
        
        public MultiRetrieveResponse() {
        }
        
        public MultiRetrieveResponse(Fenrario.Apex.Client.Common.Core.Models.RetrievalResults[] MultiRetrieveResult) {
            this.MultiRetrieveResult = MultiRetrieveResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrievalResults RetrieveResult;
        
        public RetrieveResponse() {
        }
        
        public RetrieveResponse(Fenrario.Apex.Client.Common.Core.Models.RetrievalResults RetrieveResult) {
            this.RetrieveResult = RetrieveResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveLiteResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveLiteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrievalResults RetrieveLiteResult;
        
        public RetrieveLiteResponse() {
        }
        
        public RetrieveLiteResponse(Fenrario.Apex.Client.Common.Core.Models.RetrievalResults RetrieveLiteResult) {
            this.RetrieveLiteResult = RetrieveLiteResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveDiscussionsByEntityResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveDiscussionsByEntityResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.Discussion[] RetrieveDiscussionsByEntityResult;
        
        public RetrieveDiscussionsByEntityResponse() {
        }
        
        public RetrieveDiscussionsByEntityResponse(Fenrario.Apex.Client.Common.Core.Models.Discussion[] RetrieveDiscussionsByEntityResult) {
            this.RetrieveDiscussionsByEntityResult = RetrieveDiscussionsByEntityResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveDiscussionNotificationsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveDiscussionNotificationsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.NotificationResult[] RetrieveDiscussionNotificationsResult;
        
        public RetrieveDiscussionNotificationsResponse() {
        }
        
        public RetrieveDiscussionNotificationsResponse(Fenrario.Apex.Client.Common.Core.Models.NotificationResult[] RetrieveDiscussionNotificationsResult) {
            this.RetrieveDiscussionNotificationsResult = RetrieveDiscussionNotificationsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ResetUserDiscussionActivity", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ResetUserDiscussionActivityRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public ResetUserDiscussionActivityRequest() {
        }
        
        public ResetUserDiscussionActivityRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ResetUserDiscussionActivityResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ResetUserDiscussionActivityResponse {
        
        public ResetUserDiscussionActivityResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveBusinessUnitsGrantingPermissionsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveBusinessUnitsGrantingPermissionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrievalResults RetrieveBusinessUnitsGrantingPermissionsResult;
        
        public RetrieveBusinessUnitsGrantingPermissionsResponse() {
        }
        
        public RetrieveBusinessUnitsGrantingPermissionsResponse(Fenrario.Apex.Client.Common.Core.Models.RetrievalResults RetrieveBusinessUnitsGrantingPermissionsResult) {
            this.RetrieveBusinessUnitsGrantingPermissionsResult = RetrieveBusinessUnitsGrantingPermissionsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveRegionsGrantingPermissionsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveRegionsGrantingPermissionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrievalResults RetrieveRegionsGrantingPermissionsResult;
        
        public RetrieveRegionsGrantingPermissionsResponse() {
        }
        
        public RetrieveRegionsGrantingPermissionsResponse(Fenrario.Apex.Client.Common.Core.Models.RetrievalResults RetrieveRegionsGrantingPermissionsResult) {
            this.RetrieveRegionsGrantingPermissionsResult = RetrieveRegionsGrantingPermissionsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveRegionsGrantingPermissionsWithParentResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveRegionsGrantingPermissionsWithParentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrievalResults RetrieveRegionsGrantingPermissionsWithParentResult;
        
        public RetrieveRegionsGrantingPermissionsWithParentResponse() {
        }
        
        public RetrieveRegionsGrantingPermissionsWithParentResponse(Fenrario.Apex.Client.Common.Core.Models.RetrievalResults RetrieveRegionsGrantingPermissionsWithParentResult) {
            this.RetrieveRegionsGrantingPermissionsWithParentResult = RetrieveRegionsGrantingPermissionsWithParentResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveRegionsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveRegionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrievalResults RetrieveRegionsResult;
        
        public RetrieveRegionsResponse() {
        }
        
        public RetrieveRegionsResponse(Fenrario.Apex.Client.Common.Core.Models.RetrievalResults RetrieveRegionsResult) {
            this.RetrieveRegionsResult = RetrieveRegionsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveOperationalRegionsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveOperationalRegionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.Region[] RetrieveOperationalRegionsResult;
        
        public RetrieveOperationalRegionsResponse() {
        }
        
        public RetrieveOperationalRegionsResponse(Fenrario.Apex.Client.Common.Core.Models.Region[] RetrieveOperationalRegionsResult) {
            this.RetrieveOperationalRegionsResult = RetrieveOperationalRegionsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveUserPermissionsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveUserPermissionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.UserPermissions RetrieveUserPermissionsResult;
        
        public RetrieveUserPermissionsResponse() {
        }
        
        public RetrieveUserPermissionsResponse(Fenrario.Apex.Client.Common.Core.Models.UserPermissions RetrieveUserPermissionsResult) {
            this.RetrieveUserPermissionsResult = RetrieveUserPermissionsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveVendorDataResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveVendorDataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.VendorData RetrieveVendorDataResult;
        
        public RetrieveVendorDataResponse() {
        }
        
        public RetrieveVendorDataResponse(Fenrario.Apex.Client.Common.Core.Models.VendorData RetrieveVendorDataResult) {
            this.RetrieveVendorDataResult = RetrieveVendorDataResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveResourceGroupsByCompanyIdResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveResourceGroupsByCompanyIdResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.PageResourceGroup RetrieveResourceGroupsByCompanyIdResult;
        
        public RetrieveResourceGroupsByCompanyIdResponse() {
        }
        
        public RetrieveResourceGroupsByCompanyIdResponse(Fenrario.Apex.Client.Common.Core.Models.PageResourceGroup RetrieveResourceGroupsByCompanyIdResult) {
            this.RetrieveResourceGroupsByCompanyIdResult = RetrieveResourceGroupsByCompanyIdResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveReportsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveReportsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.Report[] RetrieveReportsResult;
        
        public RetrieveReportsResponse() {
        }
        
        public RetrieveReportsResponse(Fenrario.Apex.Client.Common.Core.Models.Report[] RetrieveReportsResult) {
            this.RetrieveReportsResult = RetrieveReportsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveTransferableEntityNames", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveTransferableEntityNamesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public RetrieveTransferableEntityNamesRequest() {
        }
        
        public RetrieveTransferableEntityNamesRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveTransferableEntityNamesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveTransferableEntityNamesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public string[] RetrieveTransferableEntityNamesResult;
        
        public RetrieveTransferableEntityNamesResponse() {
        }
        
        public RetrieveTransferableEntityNamesResponse(string[] RetrieveTransferableEntityNamesResult) {
            this.RetrieveTransferableEntityNamesResult = RetrieveTransferableEntityNamesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveTransferableEntitiesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveTransferableEntitiesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.TransferableEntityInfo[] RetrieveTransferableEntitiesResult;
        
        public RetrieveTransferableEntitiesResponse() {
        }
        
        public RetrieveTransferableEntitiesResponse(Fenrario.Apex.Client.Common.Core.Models.TransferableEntityInfo[] RetrieveTransferableEntitiesResult) {
            this.RetrieveTransferableEntitiesResult = RetrieveTransferableEntitiesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveScorecardTemplateCriteriaInfoResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveScorecardTemplateCriteriaInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ScorecardTemplateCriteriaInfo RetrieveScorecardTemplateCriteriaInfoResult;
        
        public RetrieveScorecardTemplateCriteriaInfoResponse() {
        }
        
        public RetrieveScorecardTemplateCriteriaInfoResponse(Fenrario.Apex.Client.Common.Core.Models.ScorecardTemplateCriteriaInfo RetrieveScorecardTemplateCriteriaInfoResult) {
            this.RetrieveScorecardTemplateCriteriaInfoResult = RetrieveScorecardTemplateCriteriaInfoResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveTransferableEntityResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveTransferableEntityResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.TransferableEntityInfo RetrieveTransferableEntityResult;
        
        public RetrieveTransferableEntityResponse() {
        }
        
        public RetrieveTransferableEntityResponse(Fenrario.Apex.Client.Common.Core.Models.TransferableEntityInfo RetrieveTransferableEntityResult) {
            this.RetrieveTransferableEntityResult = RetrieveTransferableEntityResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveUrlsForContextResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveUrlsForContextResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.UrlSet RetrieveUrlsForContextResult;
        
        public RetrieveUrlsForContextResponse() {
        }
        
        public RetrieveUrlsForContextResponse(Fenrario.Apex.Client.Common.Core.Models.UrlSet RetrieveUrlsForContextResult) {
            this.RetrieveUrlsForContextResult = RetrieveUrlsForContextResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveSystemInfoResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveSystemInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SystemInfo RetrieveSystemInfoResult;
        
        public RetrieveSystemInfoResponse() {
        }
        
        public RetrieveSystemInfoResponse(Fenrario.Apex.Client.Common.Core.Models.SystemInfo RetrieveSystemInfoResult) {
            this.RetrieveSystemInfoResult = RetrieveSystemInfoResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveSystemInfoExResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveSystemInfoExResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.SystemInfo RetrieveSystemInfoExResult;
        
        public RetrieveSystemInfoExResponse() {
        }
        
        public RetrieveSystemInfoExResponse(Fenrario.Apex.Client.Common.Core.Models.SystemInfo RetrieveSystemInfoExResult) {
            this.RetrieveSystemInfoExResult = RetrieveSystemInfoExResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveCountries", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveCountriesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public RetrieveCountriesRequest() {
        }
        
        public RetrieveCountriesRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveCountriesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveCountriesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.Country[] RetrieveCountriesResult;
        
        public RetrieveCountriesResponse() {
        }
        
        public RetrieveCountriesResponse(Fenrario.Apex.Client.Common.Core.Models.Country[] RetrieveCountriesResult) {
            this.RetrieveCountriesResult = RetrieveCountriesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveServiceLocationSubscriptionWorkersResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveServiceLocationSubscriptionWorkersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.Worker[] RetrieveServiceLocationSubscriptionWorkersResult;
        
        public RetrieveServiceLocationSubscriptionWorkersResponse() {
        }
        
        public RetrieveServiceLocationSubscriptionWorkersResponse(Fenrario.Apex.Client.Common.Core.Models.Worker[] RetrieveServiceLocationSubscriptionWorkersResult) {
            this.RetrieveServiceLocationSubscriptionWorkersResult = RetrieveServiceLocationSubscriptionWorkersResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveWorkersAvailableServiceLocationSubscriptionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveWorkersAvailableServiceLocationSubscriptionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.Worker[] RetrieveWorkersAvailableServiceLocationSubscriptionResult;
        
        public RetrieveWorkersAvailableServiceLocationSubscriptionResponse() {
        }
        
        public RetrieveWorkersAvailableServiceLocationSubscriptionResponse(Fenrario.Apex.Client.Common.Core.Models.Worker[] RetrieveWorkersAvailableServiceLocationSubscriptionResult) {
            this.RetrieveWorkersAvailableServiceLocationSubscriptionResult = RetrieveWorkersAvailableServiceLocationSubscriptionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveLocationCommentsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveLocationCommentsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.LocationCommentResults RetrieveLocationCommentsResult;
        
        public RetrieveLocationCommentsResponse() {
        }
        
        public RetrieveLocationCommentsResponse(Fenrario.Apex.Client.Common.Core.Models.LocationCommentResults RetrieveLocationCommentsResult) {
            this.RetrieveLocationCommentsResult = RetrieveLocationCommentsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveServiceLocationServiceStatisticsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveServiceLocationServiceStatisticsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ServiceLocationServiceStatistics RetrieveServiceLocationServiceStatisticsResult;
        
        public RetrieveServiceLocationServiceStatisticsResponse() {
        }
        
        public RetrieveServiceLocationServiceStatisticsResponse(Fenrario.Apex.Client.Common.Core.Models.ServiceLocationServiceStatistics RetrieveServiceLocationServiceStatisticsResult) {
            this.RetrieveServiceLocationServiceStatisticsResult = RetrieveServiceLocationServiceStatisticsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveServiceLocationServiceHistoryResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveServiceLocationServiceHistoryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ServiceLocationHistoryResults[] RetrieveServiceLocationServiceHistoryResult;
        
        public RetrieveServiceLocationServiceHistoryResponse() {
        }
        
        public RetrieveServiceLocationServiceHistoryResponse(Fenrario.Apex.Client.Common.Core.Models.ServiceLocationHistoryResults[] RetrieveServiceLocationServiceHistoryResult) {
            this.RetrieveServiceLocationServiceHistoryResult = RetrieveServiceLocationServiceHistoryResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveFuelLocationsUsingStoredProceduresResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveFuelLocationsUsingStoredProceduresResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrievalResults RetrieveFuelLocationsUsingStoredProceduresResult;
        
        public RetrieveFuelLocationsUsingStoredProceduresResponse() {
        }
        
        public RetrieveFuelLocationsUsingStoredProceduresResponse(Fenrario.Apex.Client.Common.Core.Models.RetrievalResults RetrieveFuelLocationsUsingStoredProceduresResult) {
            this.RetrieveFuelLocationsUsingStoredProceduresResult = RetrieveFuelLocationsUsingStoredProceduresResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveDispatchRouteSummaryStatisticsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveDispatchRouteSummaryStatisticsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.DispatchRouteSummaryStatistics RetrieveDispatchRouteSummaryStatisticsResult;
        
        public RetrieveDispatchRouteSummaryStatisticsResponse() {
        }
        
        public RetrieveDispatchRouteSummaryStatisticsResponse(Fenrario.Apex.Client.Common.Core.Models.DispatchRouteSummaryStatistics RetrieveDispatchRouteSummaryStatisticsResult) {
            this.RetrieveDispatchRouteSummaryStatisticsResult = RetrieveDispatchRouteSummaryStatisticsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AuthenticateWorkerResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class AuthenticateWorkerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public bool AuthenticateWorkerResult;
        
        public AuthenticateWorkerResponse() {
        }
        
        public AuthenticateWorkerResponse(bool AuthenticateWorkerResult) {
            this.AuthenticateWorkerResult = AuthenticateWorkerResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveRouteSignaturesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveRouteSignaturesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.Route RetrieveRouteSignaturesResult;
        
        public RetrieveRouteSignaturesResponse() {
        }
        
        public RetrieveRouteSignaturesResponse(Fenrario.Apex.Client.Common.Core.Models.Route RetrieveRouteSignaturesResult) {
            this.RetrieveRouteSignaturesResult = RetrieveRouteSignaturesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SearchResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.CompositeSearchResult[] SearchResult;
        
        public SearchResponse() {
        }
        
        public SearchResponse(Fenrario.Apex.Client.Common.Core.Models.CompositeSearchResult[] SearchResult) {
            this.SearchResult = SearchResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchByTypeResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SearchByTypeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrievalResults SearchByTypeResult;
        
        public SearchByTypeResponse() {
        }
        
        public SearchByTypeResponse(Fenrario.Apex.Client.Common.Core.Models.RetrievalResults SearchByTypeResult) {
            this.SearchByTypeResult = SearchByTypeResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecuteReportResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ExecuteReportResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long ExecuteReportResult;
        
        public ExecuteReportResponse() {
        }
        
        public ExecuteReportResponse(long ExecuteReportResult) {
            this.ExecuteReportResult = ExecuteReportResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveDriverLogsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveDriverLogsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.DriverLogResults RetrieveDriverLogsResult;
        
        public RetrieveDriverLogsResponse() {
        }
        
        public RetrieveDriverLogsResponse(Fenrario.Apex.Client.Common.Core.Models.DriverLogResults RetrieveDriverLogsResult) {
            this.RetrieveDriverLogsResult = RetrieveDriverLogsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveDriverLogEventsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveDriverLogEventsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.DriverLogEventResults RetrieveDriverLogEventsResult;
        
        public RetrieveDriverLogEventsResponse() {
        }
        
        public RetrieveDriverLogEventsResponse(Fenrario.Apex.Client.Common.Core.Models.DriverLogEventResults RetrieveDriverLogEventsResult) {
            this.RetrieveDriverLogEventsResult = RetrieveDriverLogEventsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveUvaReportResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveUvaReportResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.UvaReportResults RetrieveUvaReportResult;
        
        public RetrieveUvaReportResponse() {
        }
        
        public RetrieveUvaReportResponse(Fenrario.Apex.Client.Common.Core.Models.UvaReportResults RetrieveUvaReportResult) {
            this.RetrieveUvaReportResult = RetrieveUvaReportResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveDVIRResultsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveDVIRResultsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long RetrieveDVIRResultsResult;
        
        public RetrieveDVIRResultsResponse() {
        }
        
        public RetrieveDVIRResultsResponse(long RetrieveDVIRResultsResult) {
            this.RetrieveDVIRResultsResult = RetrieveDVIRResultsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveAvailableLevelsForRegionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveAvailableLevelsForRegionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long[] RetrieveAvailableLevelsForRegionResult;
        
        public RetrieveAvailableLevelsForRegionResponse() {
        }
        
        public RetrieveAvailableLevelsForRegionResponse(long[] RetrieveAvailableLevelsForRegionResult) {
            this.RetrieveAvailableLevelsForRegionResult = RetrieveAvailableLevelsForRegionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecuteScorecardResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ExecuteScorecardResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long ExecuteScorecardResult;
        
        public ExecuteScorecardResponse() {
        }
        
        public ExecuteScorecardResponse(long ExecuteScorecardResult) {
            this.ExecuteScorecardResult = ExecuteScorecardResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RequestSalesContactResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RequestSalesContactResponse {
        
        public RequestSalesContactResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecuteReportGroupResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ExecuteReportGroupResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long ExecuteReportGroupResult;
        
        public ExecuteReportGroupResponse() {
        }
        
        public ExecuteReportGroupResponse(long ExecuteReportGroupResult) {
            this.ExecuteReportGroupResult = ExecuteReportGroupResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveLocalizedCultures", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveLocalizedCulturesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public RetrieveLocalizedCulturesRequest() {
        }
        
        public RetrieveLocalizedCulturesRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveLocalizedCulturesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveLocalizedCulturesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public string[] RetrieveLocalizedCulturesResult;
        
        public RetrieveLocalizedCulturesResponse() {
        }
        
        public RetrieveLocalizedCulturesResponse(string[] RetrieveLocalizedCulturesResult) {
            this.RetrieveLocalizedCulturesResult = RetrieveLocalizedCulturesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveSharedEntityAccessorsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveSharedEntityAccessorsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ShareableEntityAccessor[] RetrieveSharedEntityAccessorsResult;
        
        public RetrieveSharedEntityAccessorsResponse() {
        }
        
        public RetrieveSharedEntityAccessorsResponse(Fenrario.Apex.Client.Common.Core.Models.ShareableEntityAccessor[] RetrieveSharedEntityAccessorsResult) {
            this.RetrieveSharedEntityAccessorsResult = RetrieveSharedEntityAccessorsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveCustomFormsForRouteResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveCustomFormsForRouteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.CustomFormAssignmentResult RetrieveCustomFormsForRouteResult;
        
        public RetrieveCustomFormsForRouteResponse() {
        }
        
        public RetrieveCustomFormsForRouteResponse(Fenrario.Apex.Client.Common.Core.Models.CustomFormAssignmentResult RetrieveCustomFormsForRouteResult) {
            this.RetrieveCustomFormsForRouteResult = RetrieveCustomFormsForRouteResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveRoutelessCustomFormsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveRoutelessCustomFormsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.CustomFormAssignmentResult RetrieveRoutelessCustomFormsResult;
        
        public RetrieveRoutelessCustomFormsResponse() {
        }
        
        public RetrieveRoutelessCustomFormsResponse(Fenrario.Apex.Client.Common.Core.Models.CustomFormAssignmentResult RetrieveRoutelessCustomFormsResult) {
            this.RetrieveRoutelessCustomFormsResult = RetrieveRoutelessCustomFormsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveWorkerAlertAssignmentsForRouteResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveWorkerAlertAssignmentsForRouteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.WorkerAlertAssignmentResult RetrieveWorkerAlertAssignmentsForRouteResult;
        
        public RetrieveWorkerAlertAssignmentsForRouteResponse() {
        }
        
        public RetrieveWorkerAlertAssignmentsForRouteResponse(Fenrario.Apex.Client.Common.Core.Models.WorkerAlertAssignmentResult RetrieveWorkerAlertAssignmentsForRouteResult) {
            this.RetrieveWorkerAlertAssignmentsForRouteResult = RetrieveWorkerAlertAssignmentsForRouteResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ExecuteServicePatternAnalyzerResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ExecuteServicePatternAnalyzerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long ExecuteServicePatternAnalyzerResult;
        
        public ExecuteServicePatternAnalyzerResponse() {
        }
        
        public ExecuteServicePatternAnalyzerResponse(long ExecuteServicePatternAnalyzerResult) {
            this.ExecuteServicePatternAnalyzerResult = ExecuteServicePatternAnalyzerResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveHosRuleSets", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveHosRuleSetsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public RetrieveHosRuleSetsRequest() {
        }
        
        public RetrieveHosRuleSetsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveHosRuleSetsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveHosRuleSetsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.HosRuleSet[] RetrieveHosRuleSetsResult;
        
        public RetrieveHosRuleSetsResponse() {
        }
        
        public RetrieveHosRuleSetsResponse(Fenrario.Apex.Client.Common.Core.Models.HosRuleSet[] RetrieveHosRuleSetsResult) {
            this.RetrieveHosRuleSetsResult = RetrieveHosRuleSetsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ValidateHosRuleSetsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ValidateHosRuleSetsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.HosRulesValidationResult ValidateHosRuleSetsResult;
        
        public ValidateHosRuleSetsResponse() {
        }
        
        public ValidateHosRuleSetsResponse(Fenrario.Apex.Client.Common.Core.Models.HosRulesValidationResult ValidateHosRuleSetsResult) {
            this.ValidateHosRuleSetsResult = ValidateHosRuleSetsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveEldComplianceDate", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveEldComplianceDateRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public RetrieveEldComplianceDateRequest() {
        }
        
        public RetrieveEldComplianceDateRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveEldComplianceDateResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveEldComplianceDateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public System.Nullable<System.DateTime> RetrieveEldComplianceDateResult;
        
        public RetrieveEldComplianceDateResponse() {
        }
        
        public RetrieveEldComplianceDateResponse(System.Nullable<System.DateTime> RetrieveEldComplianceDateResult) {
            this.RetrieveEldComplianceDateResult = RetrieveEldComplianceDateResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveEquipmentProfileForTelematicsDeviceResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveEquipmentProfileForTelematicsDeviceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.EquipmentProfileResult RetrieveEquipmentProfileForTelematicsDeviceResult;
        
        public RetrieveEquipmentProfileForTelematicsDeviceResponse() {
        }
        
        public RetrieveEquipmentProfileForTelematicsDeviceResponse(Fenrario.Apex.Client.Common.Core.Models.EquipmentProfileResult RetrieveEquipmentProfileForTelematicsDeviceResult) {
            this.RetrieveEquipmentProfileForTelematicsDeviceResult = RetrieveEquipmentProfileForTelematicsDeviceResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveComplianceCountries", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveComplianceCountriesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public RetrieveComplianceCountriesRequest() {
        }
        
        public RetrieveComplianceCountriesRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveComplianceCountriesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveComplianceCountriesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.Country[] RetrieveComplianceCountriesResult;
        
        public RetrieveComplianceCountriesResponse() {
        }
        
        public RetrieveComplianceCountriesResponse(Fenrario.Apex.Client.Common.Core.Models.Country[] RetrieveComplianceCountriesResult) {
            this.RetrieveComplianceCountriesResult = RetrieveComplianceCountriesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveComplianceDriverLicenseCountries", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveComplianceDriverLicenseCountriesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public RetrieveComplianceDriverLicenseCountriesRequest() {
        }
        
        public RetrieveComplianceDriverLicenseCountriesRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveComplianceDriverLicenseCountriesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveComplianceDriverLicenseCountriesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.Country[] RetrieveComplianceDriverLicenseCountriesResult;
        
        public RetrieveComplianceDriverLicenseCountriesResponse() {
        }
        
        public RetrieveComplianceDriverLicenseCountriesResponse(Fenrario.Apex.Client.Common.Core.Models.Country[] RetrieveComplianceDriverLicenseCountriesResult) {
            this.RetrieveComplianceDriverLicenseCountriesResult = RetrieveComplianceDriverLicenseCountriesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveComplianceStateNamesForCountryResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveComplianceStateNamesForCountryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public string[] RetrieveComplianceStateNamesForCountryResult;
        
        public RetrieveComplianceStateNamesForCountryResponse() {
        }
        
        public RetrieveComplianceStateNamesForCountryResponse(string[] RetrieveComplianceStateNamesForCountryResult) {
            this.RetrieveComplianceStateNamesForCountryResult = RetrieveComplianceStateNamesForCountryResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveIftaStateNamesForCountryResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveIftaStateNamesForCountryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public string[] RetrieveIftaStateNamesForCountryResult;
        
        public RetrieveIftaStateNamesForCountryResponse() {
        }
        
        public RetrieveIftaStateNamesForCountryResponse(string[] RetrieveIftaStateNamesForCountryResult) {
            this.RetrieveIftaStateNamesForCountryResult = RetrieveIftaStateNamesForCountryResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveComplianceCompanySettings", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveComplianceCompanySettingsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public RetrieveComplianceCompanySettingsRequest() {
        }
        
        public RetrieveComplianceCompanySettingsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveComplianceCompanySettingsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveComplianceCompanySettingsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ComplianceCompanySettings RetrieveComplianceCompanySettingsResult;
        
        public RetrieveComplianceCompanySettingsResponse() {
        }
        
        public RetrieveComplianceCompanySettingsResponse(Fenrario.Apex.Client.Common.Core.Models.ComplianceCompanySettings RetrieveComplianceCompanySettingsResult) {
            this.RetrieveComplianceCompanySettingsResult = RetrieveComplianceCompanySettingsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveDiagnosticTroubleCodeLibrary", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveDiagnosticTroubleCodeLibraryRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public RetrieveDiagnosticTroubleCodeLibraryRequest() {
        }
        
        public RetrieveDiagnosticTroubleCodeLibraryRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveDiagnosticTroubleCodeLibraryResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveDiagnosticTroubleCodeLibraryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.DiagnosticTroubleCodeLibrary RetrieveDiagnosticTroubleCodeLibraryResult;
        
        public RetrieveDiagnosticTroubleCodeLibraryResponse() {
        }
        
        public RetrieveDiagnosticTroubleCodeLibraryResponse(Fenrario.Apex.Client.Common.Core.Models.DiagnosticTroubleCodeLibrary RetrieveDiagnosticTroubleCodeLibraryResult) {
            this.RetrieveDiagnosticTroubleCodeLibraryResult = RetrieveDiagnosticTroubleCodeLibraryResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveEquipmentMaintenanceInfoResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveEquipmentMaintenanceInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.EquipmentMaintenanceInfo[] RetrieveEquipmentMaintenanceInfoResult;
        
        public RetrieveEquipmentMaintenanceInfoResponse() {
        }
        
        public RetrieveEquipmentMaintenanceInfoResponse(Fenrario.Apex.Client.Common.Core.Models.EquipmentMaintenanceInfo[] RetrieveEquipmentMaintenanceInfoResult) {
            this.RetrieveEquipmentMaintenanceInfoResult = RetrieveEquipmentMaintenanceInfoResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveCurrentEquipmentStatusResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveCurrentEquipmentStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveCurrentEquipmentStatusResults RetrieveCurrentEquipmentStatusResult;
        
        public RetrieveCurrentEquipmentStatusResponse() {
        }
        
        public RetrieveCurrentEquipmentStatusResponse(Fenrario.Apex.Client.Common.Core.Models.RetrieveCurrentEquipmentStatusResults RetrieveCurrentEquipmentStatusResult) {
            this.RetrieveCurrentEquipmentStatusResult = RetrieveCurrentEquipmentStatusResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveEquipmentStatusResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveEquipmentStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.EquipmentStatus[] RetrieveEquipmentStatusResult;
        
        public RetrieveEquipmentStatusResponse() {
        }
        
        public RetrieveEquipmentStatusResponse(Fenrario.Apex.Client.Common.Core.Models.EquipmentStatus[] RetrieveEquipmentStatusResult) {
            this.RetrieveEquipmentStatusResult = RetrieveEquipmentStatusResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveEquipmentPositionUpdatesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveEquipmentPositionUpdatesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.EquipmentPosition[] RetrieveEquipmentPositionUpdatesResult;
        
        public RetrieveEquipmentPositionUpdatesResponse() {
        }
        
        public RetrieveEquipmentPositionUpdatesResponse(Fenrario.Apex.Client.Common.Core.Models.EquipmentPosition[] RetrieveEquipmentPositionUpdatesResult) {
            this.RetrieveEquipmentPositionUpdatesResult = RetrieveEquipmentPositionUpdatesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveEquipmentDataHistoryResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveEquipmentDataHistoryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.EquipmentDataHistoryResult RetrieveEquipmentDataHistoryResult;
        
        public RetrieveEquipmentDataHistoryResponse() {
        }
        
        public RetrieveEquipmentDataHistoryResponse(Fenrario.Apex.Client.Common.Core.Models.EquipmentDataHistoryResult RetrieveEquipmentDataHistoryResult) {
            this.RetrieveEquipmentDataHistoryResult = RetrieveEquipmentDataHistoryResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InternalRetrieveEquipmentDataHistoryEncodedResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class InternalRetrieveEquipmentDataHistoryEncodedResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.EquipmentDataHistoryEncodedResult InternalRetrieveEquipmentDataHistoryEncodedResult;
        
        public InternalRetrieveEquipmentDataHistoryEncodedResponse() {
        }
        
        public InternalRetrieveEquipmentDataHistoryEncodedResponse(Fenrario.Apex.Client.Common.Core.Models.EquipmentDataHistoryEncodedResult InternalRetrieveEquipmentDataHistoryEncodedResult) {
            this.InternalRetrieveEquipmentDataHistoryEncodedResult = InternalRetrieveEquipmentDataHistoryEncodedResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InternalRetrieveEquipmentDataHistoryByProximityEncodedResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class InternalRetrieveEquipmentDataHistoryByProximityEncodedResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.EquipmentDataHistoryEncodedResult[] InternalRetrieveEquipmentDataHistoryByProximityEncodedResult;
        
        public InternalRetrieveEquipmentDataHistoryByProximityEncodedResponse() {
        }
        
        public InternalRetrieveEquipmentDataHistoryByProximityEncodedResponse(Fenrario.Apex.Client.Common.Core.Models.EquipmentDataHistoryEncodedResult[] InternalRetrieveEquipmentDataHistoryByProximityEncodedResult) {
            this.InternalRetrieveEquipmentDataHistoryByProximityEncodedResult = InternalRetrieveEquipmentDataHistoryByProximityEncodedResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrievePositionHistoryReportResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrievePositionHistoryReportResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public byte[] RetrievePositionHistoryReportResult;
        
        public RetrievePositionHistoryReportResponse() {
        }
        
        public RetrievePositionHistoryReportResponse(byte[] RetrievePositionHistoryReportResult) {
            this.RetrievePositionHistoryReportResult = RetrievePositionHistoryReportResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrievePositionHistoryByProximityReportResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrievePositionHistoryByProximityReportResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public byte[] RetrievePositionHistoryByProximityReportResult;
        
        public RetrievePositionHistoryByProximityReportResponse() {
        }
        
        public RetrievePositionHistoryByProximityReportResponse(byte[] RetrievePositionHistoryByProximityReportResult) {
            this.RetrievePositionHistoryByProximityReportResult = RetrievePositionHistoryByProximityReportResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveEquipmentPositionHistoryResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveEquipmentPositionHistoryResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.EquipmentPositionHistoryResult RetrieveEquipmentPositionHistoryResult;
        
        public RetrieveEquipmentPositionHistoryResponse() {
        }
        
        public RetrieveEquipmentPositionHistoryResponse(Fenrario.Apex.Client.Common.Core.Models.EquipmentPositionHistoryResult RetrieveEquipmentPositionHistoryResult) {
            this.RetrieveEquipmentPositionHistoryResult = RetrieveEquipmentPositionHistoryResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveWorkerComplianceStatusesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveWorkerComplianceStatusesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.WorkerComplianceStatus[] RetrieveWorkerComplianceStatusesResult;
        
        public RetrieveWorkerComplianceStatusesResponse() {
        }
        
        public RetrieveWorkerComplianceStatusesResponse(Fenrario.Apex.Client.Common.Core.Models.WorkerComplianceStatus[] RetrieveWorkerComplianceStatusesResult) {
            this.RetrieveWorkerComplianceStatusesResult = RetrieveWorkerComplianceStatusesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveEquipmentStatusDetailsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveEquipmentStatusDetailsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveEquipmentStatusDetailsResults RetrieveEquipmentStatusDetailsResult;
        
        public RetrieveEquipmentStatusDetailsResponse() {
        }
        
        public RetrieveEquipmentStatusDetailsResponse(Fenrario.Apex.Client.Common.Core.Models.RetrieveEquipmentStatusDetailsResults RetrieveEquipmentStatusDetailsResult) {
            this.RetrieveEquipmentStatusDetailsResult = RetrieveEquipmentStatusDetailsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveEquipmentStatusDetailsByKeysResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveEquipmentStatusDetailsByKeysResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.EquipmentStatusDetails[] RetrieveEquipmentStatusDetailsByKeysResult;
        
        public RetrieveEquipmentStatusDetailsByKeysResponse() {
        }
        
        public RetrieveEquipmentStatusDetailsByKeysResponse(Fenrario.Apex.Client.Common.Core.Models.EquipmentStatusDetails[] RetrieveEquipmentStatusDetailsByKeysResult) {
            this.RetrieveEquipmentStatusDetailsByKeysResult = RetrieveEquipmentStatusDetailsByKeysResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveStopTemplatesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveStopTemplatesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveStopTemplateResults RetrieveStopTemplatesResult;
        
        public RetrieveStopTemplatesResponse() {
        }
        
        public RetrieveStopTemplatesResponse(Fenrario.Apex.Client.Common.Core.Models.RetrieveStopTemplateResults RetrieveStopTemplatesResult) {
            this.RetrieveStopTemplatesResult = RetrieveStopTemplatesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPreviousRouteResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class GetPreviousRouteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.Route GetPreviousRouteResult;
        
        public GetPreviousRouteResponse() {
        }
        
        public GetPreviousRouteResponse(Fenrario.Apex.Client.Common.Core.Models.Route GetPreviousRouteResult) {
            this.GetPreviousRouteResult = GetPreviousRouteResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNextRouteResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class GetNextRouteResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.Route GetNextRouteResult;
        
        public GetNextRouteResponse() {
        }
        
        public GetNextRouteResponse(Fenrario.Apex.Client.Common.Core.Models.Route GetNextRouteResult) {
            this.GetNextRouteResult = GetNextRouteResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchEquipmentStatusDetailsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SearchEquipmentStatusDetailsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveEquipmentStatusDetailsResults SearchEquipmentStatusDetailsResult;
        
        public SearchEquipmentStatusDetailsResponse() {
        }
        
        public SearchEquipmentStatusDetailsResponse(Fenrario.Apex.Client.Common.Core.Models.RetrieveEquipmentStatusDetailsResults SearchEquipmentStatusDetailsResult) {
            this.SearchEquipmentStatusDetailsResult = SearchEquipmentStatusDetailsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveAvailableFirmwareVersions", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveAvailableFirmwareVersionsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public RetrieveAvailableFirmwareVersionsRequest() {
        }
        
        public RetrieveAvailableFirmwareVersionsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveAvailableFirmwareVersionsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveAvailableFirmwareVersionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.FenrarioTelematicsFirmwareVersion[] RetrieveAvailableFirmwareVersionsResult;
        
        public RetrieveAvailableFirmwareVersionsResponse() {
        }
        
        public RetrieveAvailableFirmwareVersionsResponse(Fenrario.Apex.Client.Common.Core.Models.FenrarioTelematicsFirmwareVersion[] RetrieveAvailableFirmwareVersionsResult) {
            this.RetrieveAvailableFirmwareVersionsResult = RetrieveAvailableFirmwareVersionsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveAvailableScriptVersions", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveAvailableScriptVersionsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public RetrieveAvailableScriptVersionsRequest() {
        }
        
        public RetrieveAvailableScriptVersionsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveAvailableScriptVersionsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveAvailableScriptVersionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.FenrarioTelematicsScriptVersion[] RetrieveAvailableScriptVersionsResult;
        
        public RetrieveAvailableScriptVersionsResponse() {
        }
        
        public RetrieveAvailableScriptVersionsResponse(Fenrario.Apex.Client.Common.Core.Models.FenrarioTelematicsScriptVersion[] RetrieveAvailableScriptVersionsResult) {
            this.RetrieveAvailableScriptVersionsResult = RetrieveAvailableScriptVersionsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveAvailableVbusFileVersions", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveAvailableVbusFileVersionsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public RetrieveAvailableVbusFileVersionsRequest() {
        }
        
        public RetrieveAvailableVbusFileVersionsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveAvailableVbusFileVersionsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveAvailableVbusFileVersionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.FenrarioTelematicsVbusFileVersion[] RetrieveAvailableVbusFileVersionsResult;
        
        public RetrieveAvailableVbusFileVersionsResponse() {
        }
        
        public RetrieveAvailableVbusFileVersionsResponse(Fenrario.Apex.Client.Common.Core.Models.FenrarioTelematicsVbusFileVersion[] RetrieveAvailableVbusFileVersionsResult) {
            this.RetrieveAvailableVbusFileVersionsResult = RetrieveAvailableVbusFileVersionsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveTelematicsDeviceStatusesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveTelematicsDeviceStatusesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveTelematicsDeviceStatusesResults RetrieveTelematicsDeviceStatusesResult;
        
        public RetrieveTelematicsDeviceStatusesResponse() {
        }
        
        public RetrieveTelematicsDeviceStatusesResponse(Fenrario.Apex.Client.Common.Core.Models.RetrieveTelematicsDeviceStatusesResults RetrieveTelematicsDeviceStatusesResult) {
            this.RetrieveTelematicsDeviceStatusesResult = RetrieveTelematicsDeviceStatusesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveTeleamticsDeviceStatusByKeyResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveTeleamticsDeviceStatusByKeyResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceStatus RetrieveTeleamticsDeviceStatusByKeyResult;
        
        public RetrieveTeleamticsDeviceStatusByKeyResponse() {
        }
        
        public RetrieveTeleamticsDeviceStatusByKeyResponse(Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceStatus RetrieveTeleamticsDeviceStatusByKeyResult) {
            this.RetrieveTeleamticsDeviceStatusByKeyResult = RetrieveTeleamticsDeviceStatusByKeyResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveMobileDeviceStatusesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveMobileDeviceStatusesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.MobileDeviceStatus[] RetrieveMobileDeviceStatusesResult;
        
        public RetrieveMobileDeviceStatusesResponse() {
        }
        
        public RetrieveMobileDeviceStatusesResponse(Fenrario.Apex.Client.Common.Core.Models.MobileDeviceStatus[] RetrieveMobileDeviceStatusesResult) {
            this.RetrieveMobileDeviceStatusesResult = RetrieveMobileDeviceStatusesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveMobileDeviceStatusesPagedResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveMobileDeviceStatusesPagedResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveMobileDeviceStatusesResults RetrieveMobileDeviceStatusesPagedResult;
        
        public RetrieveMobileDeviceStatusesPagedResponse() {
        }
        
        public RetrieveMobileDeviceStatusesPagedResponse(Fenrario.Apex.Client.Common.Core.Models.RetrieveMobileDeviceStatusesResults RetrieveMobileDeviceStatusesPagedResult) {
            this.RetrieveMobileDeviceStatusesPagedResult = RetrieveMobileDeviceStatusesPagedResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveMobileDeviceStatusByKeyResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveMobileDeviceStatusByKeyResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.MobileDeviceStatus RetrieveMobileDeviceStatusByKeyResult;
        
        public RetrieveMobileDeviceStatusByKeyResponse() {
        }
        
        public RetrieveMobileDeviceStatusByKeyResponse(Fenrario.Apex.Client.Common.Core.Models.MobileDeviceStatus RetrieveMobileDeviceStatusByKeyResult) {
            this.RetrieveMobileDeviceStatusByKeyResult = RetrieveMobileDeviceStatusByKeyResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveDataFeedStatusResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveDataFeedStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveDataFeedStatusResult RetrieveDataFeedStatusResult;
        
        public RetrieveDataFeedStatusResponse() {
        }
        
        public RetrieveDataFeedStatusResponse(Fenrario.Apex.Client.Common.Core.Models.RetrieveDataFeedStatusResult RetrieveDataFeedStatusResult) {
            this.RetrieveDataFeedStatusResult = RetrieveDataFeedStatusResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveNavRecalculationDetailsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveNavRecalculationDetailsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveNavRecalculationDetailsResult RetrieveNavRecalculationDetailsResult;
        
        public RetrieveNavRecalculationDetailsResponse() {
        }
        
        public RetrieveNavRecalculationDetailsResponse(Fenrario.Apex.Client.Common.Core.Models.RetrieveNavRecalculationDetailsResult RetrieveNavRecalculationDetailsResult) {
            this.RetrieveNavRecalculationDetailsResult = RetrieveNavRecalculationDetailsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveUserSettings", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveUserSettingsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public RetrieveUserSettingsRequest() {
        }
        
        public RetrieveUserSettingsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveUserSettingsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveUserSettingsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.UserSettings RetrieveUserSettingsResult;
        
        public RetrieveUserSettingsResponse() {
        }
        
        public RetrieveUserSettingsResponse(Fenrario.Apex.Client.Common.Core.Models.UserSettings RetrieveUserSettingsResult) {
            this.RetrieveUserSettingsResult = RetrieveUserSettingsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrievePerformanceMonitoringInfoResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrievePerformanceMonitoringInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrievePerformanceMonitoringInfoResult RetrievePerformanceMonitoringInfoResult;
        
        public RetrievePerformanceMonitoringInfoResponse() {
        }
        
        public RetrievePerformanceMonitoringInfoResponse(Fenrario.Apex.Client.Common.Core.Models.RetrievePerformanceMonitoringInfoResult RetrievePerformanceMonitoringInfoResult) {
            this.RetrievePerformanceMonitoringInfoResult = RetrievePerformanceMonitoringInfoResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrievePerformanceMonitoringAggregateDataResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrievePerformanceMonitoringAggregateDataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrievePerformanceMonitoringAggregateResult RetrievePerformanceMonitoringAggregateDataResult;
        
        public RetrievePerformanceMonitoringAggregateDataResponse() {
        }
        
        public RetrievePerformanceMonitoringAggregateDataResponse(Fenrario.Apex.Client.Common.Core.Models.RetrievePerformanceMonitoringAggregateResult RetrievePerformanceMonitoringAggregateDataResult) {
            this.RetrievePerformanceMonitoringAggregateDataResult = RetrievePerformanceMonitoringAggregateDataResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveEquipmentTelematicsDeviceAssociationResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveEquipmentTelematicsDeviceAssociationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.LookupEquipmentResult RetrieveEquipmentTelematicsDeviceAssociationResult;
        
        public RetrieveEquipmentTelematicsDeviceAssociationResponse() {
        }
        
        public RetrieveEquipmentTelematicsDeviceAssociationResponse(Fenrario.Apex.Client.Common.Core.Models.LookupEquipmentResult RetrieveEquipmentTelematicsDeviceAssociationResult) {
            this.RetrieveEquipmentTelematicsDeviceAssociationResult = RetrieveEquipmentTelematicsDeviceAssociationResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveRoutePositionsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveRoutePositionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RoutePosition[] RetrieveRoutePositionsResult;
        
        public RetrieveRoutePositionsResponse() {
        }
        
        public RetrieveRoutePositionsResponse(Fenrario.Apex.Client.Common.Core.Models.RoutePosition[] RetrieveRoutePositionsResult) {
            this.RetrieveRoutePositionsResult = RetrieveRoutePositionsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveDefaultResourceExceptionRulesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveDefaultResourceExceptionRulesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ResourceExceptionRuleEx[] RetrieveDefaultResourceExceptionRulesResult;
        
        public RetrieveDefaultResourceExceptionRulesResponse() {
        }
        
        public RetrieveDefaultResourceExceptionRulesResponse(Fenrario.Apex.Client.Common.Core.Models.ResourceExceptionRuleEx[] RetrieveDefaultResourceExceptionRulesResult) {
            this.RetrieveDefaultResourceExceptionRulesResult = RetrieveDefaultResourceExceptionRulesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveWorkerOverviewResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveWorkerOverviewResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveWorkerOverviewResult RetrieveWorkerOverviewResult;
        
        public RetrieveWorkerOverviewResponse() {
        }
        
        public RetrieveWorkerOverviewResponse(Fenrario.Apex.Client.Common.Core.Models.RetrieveWorkerOverviewResult RetrieveWorkerOverviewResult) {
            this.RetrieveWorkerOverviewResult = RetrieveWorkerOverviewResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveOperationalMetricsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveOperationalMetricsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.OperationalMetrics RetrieveOperationalMetricsResult;
        
        public RetrieveOperationalMetricsResponse() {
        }
        
        public RetrieveOperationalMetricsResponse(Fenrario.Apex.Client.Common.Core.Models.OperationalMetrics RetrieveOperationalMetricsResult) {
            this.RetrieveOperationalMetricsResult = RetrieveOperationalMetricsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveOperationalSessionsTerritoryCount", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveOperationalSessionsTerritoryCountRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public RetrieveOperationalSessionsTerritoryCountRequest() {
        }
        
        public RetrieveOperationalSessionsTerritoryCountRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveOperationalSessionsTerritoryCountResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveOperationalSessionsTerritoryCountResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long RetrieveOperationalSessionsTerritoryCountResult;
        
        public RetrieveOperationalSessionsTerritoryCountResponse() {
        }
        
        public RetrieveOperationalSessionsTerritoryCountResponse(long RetrieveOperationalSessionsTerritoryCountResult) {
            this.RetrieveOperationalSessionsTerritoryCountResult = RetrieveOperationalSessionsTerritoryCountResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveCustomerPlanningLicenseInfo", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveCustomerPlanningLicenseInfoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public RetrieveCustomerPlanningLicenseInfoRequest() {
        }
        
        public RetrieveCustomerPlanningLicenseInfoRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveCustomerPlanningLicenseInfoResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveCustomerPlanningLicenseInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.CustomerPlanningLicenseInfo RetrieveCustomerPlanningLicenseInfoResult;
        
        public RetrieveCustomerPlanningLicenseInfoResponse() {
        }
        
        public RetrieveCustomerPlanningLicenseInfoResponse(Fenrario.Apex.Client.Common.Core.Models.CustomerPlanningLicenseInfo RetrieveCustomerPlanningLicenseInfoResult) {
            this.RetrieveCustomerPlanningLicenseInfoResult = RetrieveCustomerPlanningLicenseInfoResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveEquipmentOverviewListResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveEquipmentOverviewListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveEquipmentOverviewListResult RetrieveEquipmentOverviewListResult;
        
        public RetrieveEquipmentOverviewListResponse() {
        }
        
        public RetrieveEquipmentOverviewListResponse(Fenrario.Apex.Client.Common.Core.Models.RetrieveEquipmentOverviewListResult RetrieveEquipmentOverviewListResult) {
            this.RetrieveEquipmentOverviewListResult = RetrieveEquipmentOverviewListResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveRelevantDownloadableClientApplicationVersionsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveRelevantDownloadableClientApplicationVersionsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ClientApplicationVersion[] RetrieveRelevantDownloadableClientApplicationVersionsResult;
        
        public RetrieveRelevantDownloadableClientApplicationVersionsResponse() {
        }
        
        public RetrieveRelevantDownloadableClientApplicationVersionsResponse(Fenrario.Apex.Client.Common.Core.Models.ClientApplicationVersion[] RetrieveRelevantDownloadableClientApplicationVersionsResult) {
            this.RetrieveRelevantDownloadableClientApplicationVersionsResult = RetrieveRelevantDownloadableClientApplicationVersionsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveAllClientApplications", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveAllClientApplicationsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public RetrieveAllClientApplicationsRequest() {
        }
        
        public RetrieveAllClientApplicationsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveAllClientApplicationsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveAllClientApplicationsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ClientApplication[] RetrieveAllClientApplicationsResult;
        
        public RetrieveAllClientApplicationsResponse() {
        }
        
        public RetrieveAllClientApplicationsResponse(Fenrario.Apex.Client.Common.Core.Models.ClientApplication[] RetrieveAllClientApplicationsResult) {
            this.RetrieveAllClientApplicationsResult = RetrieveAllClientApplicationsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveAuditRecordsForEntityResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveAuditRecordsForEntityResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.AuditRecord[] RetrieveAuditRecordsForEntityResult;
        
        public RetrieveAuditRecordsForEntityResponse() {
        }
        
        public RetrieveAuditRecordsForEntityResponse(Fenrario.Apex.Client.Common.Core.Models.AuditRecord[] RetrieveAuditRecordsForEntityResult) {
            this.RetrieveAuditRecordsForEntityResult = RetrieveAuditRecordsForEntityResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveAutonomousDispatchStatusResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveAutonomousDispatchStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.AutonomousDispatchStatusResult RetrieveAutonomousDispatchStatusResult;
        
        public RetrieveAutonomousDispatchStatusResponse() {
        }
        
        public RetrieveAutonomousDispatchStatusResponse(Fenrario.Apex.Client.Common.Core.Models.AutonomousDispatchStatusResult RetrieveAutonomousDispatchStatusResult) {
            this.RetrieveAutonomousDispatchStatusResult = RetrieveAutonomousDispatchStatusResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveNearbyLocationsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveNearbyLocationsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrievalResults RetrieveNearbyLocationsResult;
        
        public RetrieveNearbyLocationsResponse() {
        }
        
        public RetrieveNearbyLocationsResponse(Fenrario.Apex.Client.Common.Core.Models.RetrievalResults RetrieveNearbyLocationsResult) {
            this.RetrieveNearbyLocationsResult = RetrieveNearbyLocationsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveActiveRoutesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveActiveRoutesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.Route[] RetrieveActiveRoutesResult;
        
        public RetrieveActiveRoutesResponse() {
        }
        
        public RetrieveActiveRoutesResponse(Fenrario.Apex.Client.Common.Core.Models.Route[] RetrieveActiveRoutesResult) {
            this.RetrieveActiveRoutesResult = RetrieveActiveRoutesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOrdersIdentifierResultsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class GetOrdersIdentifierResultsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.OrderIdentifierResult[] GetOrdersIdentifierResultsResult;
        
        public GetOrdersIdentifierResultsResponse() {
        }
        
        public GetOrdersIdentifierResultsResponse(Fenrario.Apex.Client.Common.Core.Models.OrderIdentifierResult[] GetOrdersIdentifierResultsResult) {
            this.GetOrdersIdentifierResultsResult = GetOrdersIdentifierResultsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveRegionContextInfoResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveRegionContextInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContextInfo RetrieveRegionContextInfoResult;
        
        public RetrieveRegionContextInfoResponse() {
        }
        
        public RetrieveRegionContextInfoResponse(Fenrario.Apex.Client.Common.Core.Models.RegionContextInfo RetrieveRegionContextInfoResult) {
            this.RetrieveRegionContextInfoResult = RetrieveRegionContextInfoResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveRecurringOrdersWithUpdatedGeocodeBySessionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveRecurringOrdersWithUpdatedGeocodeBySessionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long[] RetrieveRecurringOrdersWithUpdatedGeocodeBySessionResult;
        
        public RetrieveRecurringOrdersWithUpdatedGeocodeBySessionResponse() {
        }
        
        public RetrieveRecurringOrdersWithUpdatedGeocodeBySessionResponse(long[] RetrieveRecurringOrdersWithUpdatedGeocodeBySessionResult) {
            this.RetrieveRecurringOrdersWithUpdatedGeocodeBySessionResult = RetrieveRecurringOrdersWithUpdatedGeocodeBySessionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveTrashCorrespondenceResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveTrashCorrespondenceResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.Correspondence[] RetrieveTrashCorrespondenceResult;
        
        public RetrieveTrashCorrespondenceResponse() {
        }
        
        public RetrieveTrashCorrespondenceResponse(Fenrario.Apex.Client.Common.Core.Models.Correspondence[] RetrieveTrashCorrespondenceResult) {
            this.RetrieveTrashCorrespondenceResult = RetrieveTrashCorrespondenceResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveCorrespondenceForWorkerResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveCorrespondenceForWorkerResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveCorrespondenceForWorkerResult RetrieveCorrespondenceForWorkerResult;
        
        public RetrieveCorrespondenceForWorkerResponse() {
        }
        
        public RetrieveCorrespondenceForWorkerResponse(Fenrario.Apex.Client.Common.Core.Models.RetrieveCorrespondenceForWorkerResult RetrieveCorrespondenceForWorkerResult) {
            this.RetrieveCorrespondenceForWorkerResult = RetrieveCorrespondenceForWorkerResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetNumberOfUnacknowledgedRouteNotesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class GetNumberOfUnacknowledgedRouteNotesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public int GetNumberOfUnacknowledgedRouteNotesResult;
        
        public GetNumberOfUnacknowledgedRouteNotesResponse() {
        }
        
        public GetNumberOfUnacknowledgedRouteNotesResponse(int GetNumberOfUnacknowledgedRouteNotesResult) {
            this.GetNumberOfUnacknowledgedRouteNotesResult = GetNumberOfUnacknowledgedRouteNotesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveKpisResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveKpisResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.KpiQueryResult RetrieveKpisResult;
        
        public RetrieveKpisResponse() {
        }
        
        public RetrieveKpisResponse(Fenrario.Apex.Client.Common.Core.Models.KpiQueryResult RetrieveKpisResult) {
            this.RetrieveKpisResult = RetrieveKpisResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveKpiDataResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveKpiDataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.DataWarehouseKpiResult RetrieveKpiDataResult;
        
        public RetrieveKpiDataResponse() {
        }
        
        public RetrieveKpiDataResponse(Fenrario.Apex.Client.Common.Core.Models.DataWarehouseKpiResult RetrieveKpiDataResult) {
            this.RetrieveKpiDataResult = RetrieveKpiDataResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveKpiQueryResultsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveKpiQueryResultsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.KpiQueryResults RetrieveKpiQueryResultsResult;
        
        public RetrieveKpiQueryResultsResponse() {
        }
        
        public RetrieveKpiQueryResultsResponse(Fenrario.Apex.Client.Common.Core.Models.KpiQueryResults RetrieveKpiQueryResultsResult) {
            this.RetrieveKpiQueryResultsResult = RetrieveKpiQueryResultsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveKpiExecutionJobResultResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveKpiExecutionJobResultResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.DataWarehouseKpiExecutionJobInfo RetrieveKpiExecutionJobResultResult;
        
        public RetrieveKpiExecutionJobResultResponse() {
        }
        
        public RetrieveKpiExecutionJobResultResponse(Fenrario.Apex.Client.Common.Core.Models.DataWarehouseKpiExecutionJobInfo RetrieveKpiExecutionJobResultResult) {
            this.RetrieveKpiExecutionJobResultResult = RetrieveKpiExecutionJobResultResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CancelKpiExecutionJobResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CancelKpiExecutionJobResponse {
        
        public CancelKpiExecutionJobResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveDataWarehouseMetadata", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveDataWarehouseMetadataRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public RetrieveDataWarehouseMetadataRequest() {
        }
        
        public RetrieveDataWarehouseMetadataRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveDataWarehouseMetadataResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveDataWarehouseMetadataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.DataWarehouseMetadata RetrieveDataWarehouseMetadataResult;
        
        public RetrieveDataWarehouseMetadataResponse() {
        }
        
        public RetrieveDataWarehouseMetadataResponse(Fenrario.Apex.Client.Common.Core.Models.DataWarehouseMetadata RetrieveDataWarehouseMetadataResult) {
            this.RetrieveDataWarehouseMetadataResult = RetrieveDataWarehouseMetadataResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveAllMeasureMetadata", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveAllMeasureMetadataRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public RetrieveAllMeasureMetadataRequest() {
        }
        
        public RetrieveAllMeasureMetadataRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveAllMeasureMetadataResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveAllMeasureMetadataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.MeasureMetadata[] RetrieveAllMeasureMetadataResult;
        
        public RetrieveAllMeasureMetadataResponse() {
        }
        
        public RetrieveAllMeasureMetadataResponse(Fenrario.Apex.Client.Common.Core.Models.MeasureMetadata[] RetrieveAllMeasureMetadataResult) {
            this.RetrieveAllMeasureMetadataResult = RetrieveAllMeasureMetadataResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ClearDataWarehouse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ClearDataWarehouseRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public ClearDataWarehouseRequest() {
        }
        
        public ClearDataWarehouseRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ClearDataWarehouseResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ClearDataWarehouseResponse {
        
        public ClearDataWarehouseResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AssignDataWarehouseHierarchyToOpUnitsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class AssignDataWarehouseHierarchyToOpUnitsResponse {
        
        public AssignDataWarehouseHierarchyToOpUnitsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RefreshParentsForDepotOpUnits", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RefreshParentsForDepotOpUnitsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public RefreshParentsForDepotOpUnitsRequest() {
        }
        
        public RefreshParentsForDepotOpUnitsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RefreshParentsForDepotOpUnitsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RefreshParentsForDepotOpUnitsResponse {
        
        public RefreshParentsForDepotOpUnitsResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateDataWarehouseSampleDataResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class GenerateDataWarehouseSampleDataResponse {
        
        public GenerateDataWarehouseSampleDataResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateSampleDataForDataWarehouseResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class GenerateSampleDataForDataWarehouseResponse {
        
        public GenerateSampleDataForDataWarehouseResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TriggerDataWarehouseIntegrator", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class TriggerDataWarehouseIntegratorRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public TriggerDataWarehouseIntegratorRequest() {
        }
        
        public TriggerDataWarehouseIntegratorRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="TriggerDataWarehouseIntegratorResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class TriggerDataWarehouseIntegratorResponse {
        
        public TriggerDataWarehouseIntegratorResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SynchronizeOperationsHierarchy", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SynchronizeOperationsHierarchyRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public SynchronizeOperationsHierarchyRequest() {
        }
        
        public SynchronizeOperationsHierarchyRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SynchronizeOperationsHierarchyResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class SynchronizeOperationsHierarchyResponse {
        
        public SynchronizeOperationsHierarchyResponse() {
        }
    }
}
