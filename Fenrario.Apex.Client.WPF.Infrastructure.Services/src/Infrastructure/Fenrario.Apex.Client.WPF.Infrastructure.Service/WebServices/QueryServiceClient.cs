namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class QueryServiceClient : System.ServiceModel.ClientBase<IQueryService>, IQueryService {
        
        public QueryServiceClient() {
        }
        
        public QueryServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public QueryServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public QueryServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public QueryServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.IsCustomHierarchyEnabledResponse Infrastructure.Services.IQueryService.IsCustomHierarchyEnabled(Infrastructure.Services.IsCustomHierarchyEnabledRequest request) {
            return base.Channel.IsCustomHierarchyEnabled(request);
        }
        
        public bool IsCustomHierarchyEnabled(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            Infrastructure.Services.IsCustomHierarchyEnabledRequest inValue = new Infrastructure.Services.IsCustomHierarchyEnabledRequest();
            inValue.SessionHeader = SessionHeader;
            Infrastructure.Services.IsCustomHierarchyEnabledResponse retVal = ((Infrastructure.Services.IQueryService)(this)).IsCustomHierarchyEnabled(inValue);
            return retVal.IsCustomHierarchyEnabledResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.ExportKpiResponse Infrastructure.Services.IQueryService.ExportKpi(Infrastructure.Services.ExportKpiRequest request) {
            return base.Channel.ExportKpi(request);
        }
        
        public long ExportKpi(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.KpiExportParameters parameters) {
            Infrastructure.Services.ExportKpiRequest inValue = new Infrastructure.Services.ExportKpiRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.parameters = parameters;
            Infrastructure.Services.ExportKpiResponse retVal = ((Infrastructure.Services.IQueryService)(this)).ExportKpi(inValue);
            return retVal.ExportKpiResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.GetUserKpiExportsResponse Infrastructure.Services.IQueryService.GetUserKpiExports(Infrastructure.Services.GetUserKpiExportsRequest request) {
            return base.Channel.GetUserKpiExports(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.DataWarehouseKpiExportJobInfo[] GetUserKpiExports(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            Infrastructure.Services.GetUserKpiExportsRequest inValue = new Infrastructure.Services.GetUserKpiExportsRequest();
            inValue.SessionHeader = SessionHeader;
            Infrastructure.Services.GetUserKpiExportsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).GetUserKpiExports(inValue);
            return retVal.GetUserKpiExportsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveKpiDownloadFileResponse Infrastructure.Services.IQueryService.RetrieveKpiDownloadFile(Infrastructure.Services.RetrieveKpiDownloadFileRequest request) {
            return base.Channel.RetrieveKpiDownloadFile(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.KpiExportResultDto RetrieveKpiDownloadFile(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long kpiExportJobInfoPKey) {
            Infrastructure.Services.RetrieveKpiDownloadFileRequest inValue = new Infrastructure.Services.RetrieveKpiDownloadFileRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.kpiExportJobInfoPKey = kpiExportJobInfoPKey;
            Infrastructure.Services.RetrieveKpiDownloadFileResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveKpiDownloadFile(inValue);
            return retVal.RetrieveKpiDownloadFileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveDataWarehouseMaxDownloadDaysResponse Infrastructure.Services.IQueryService.RetrieveDataWarehouseMaxDownloadDays(Infrastructure.Services.RetrieveDataWarehouseMaxDownloadDaysRequest request) {
            return base.Channel.RetrieveDataWarehouseMaxDownloadDays(request);
        }
        
        public int RetrieveDataWarehouseMaxDownloadDays(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            Infrastructure.Services.RetrieveDataWarehouseMaxDownloadDaysRequest inValue = new Infrastructure.Services.RetrieveDataWarehouseMaxDownloadDaysRequest();
            inValue.SessionHeader = SessionHeader;
            Infrastructure.Services.RetrieveDataWarehouseMaxDownloadDaysResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveDataWarehouseMaxDownloadDays(inValue);
            return retVal.RetrieveDataWarehouseMaxDownloadDaysResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveActiveAlertInfoResponse Infrastructure.Services.IQueryService.RetrieveActiveAlertInfo(Infrastructure.Services.RetrieveActiveAlertInfoRequest request) {
            return base.Channel.RetrieveActiveAlertInfo(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.ActiveAlertDeliveryInfo RetrieveActiveAlertInfo(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long activeAlertLinkEntityKey) {
            Infrastructure.Services.RetrieveActiveAlertInfoRequest inValue = new Infrastructure.Services.RetrieveActiveAlertInfoRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.activeAlertLinkEntityKey = activeAlertLinkEntityKey;
            Infrastructure.Services.RetrieveActiveAlertInfoResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveActiveAlertInfo(inValue);
            return retVal.RetrieveActiveAlertInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveActiveAlertWebAppUrlResponse Infrastructure.Services.IQueryService.RetrieveActiveAlertWebAppUrl(Infrastructure.Services.RetrieveActiveAlertWebAppUrlRequest request) {
            return base.Channel.RetrieveActiveAlertWebAppUrl(request);
        }
        
        public string RetrieveActiveAlertWebAppUrl(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            Infrastructure.Services.RetrieveActiveAlertWebAppUrlRequest inValue = new Infrastructure.Services.RetrieveActiveAlertWebAppUrlRequest();
            inValue.SessionHeader = SessionHeader;
            Infrastructure.Services.RetrieveActiveAlertWebAppUrlResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveActiveAlertWebAppUrl(inValue);
            return retVal.RetrieveActiveAlertWebAppUrlResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveActiveAlertWebAppSignupUrlResponse Infrastructure.Services.IQueryService.RetrieveActiveAlertWebAppSignupUrl(Infrastructure.Services.RetrieveActiveAlertWebAppSignupUrlRequest request) {
            return base.Channel.RetrieveActiveAlertWebAppSignupUrl(request);
        }
        
        public string RetrieveActiveAlertWebAppSignupUrl(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long regionPkey) {
            Infrastructure.Services.RetrieveActiveAlertWebAppSignupUrlRequest inValue = new Infrastructure.Services.RetrieveActiveAlertWebAppSignupUrlRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionPkey = regionPkey;
            Infrastructure.Services.RetrieveActiveAlertWebAppSignupUrlResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveActiveAlertWebAppSignupUrl(inValue);
            return retVal.RetrieveActiveAlertWebAppSignupUrlResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveOrderInfosResponse Infrastructure.Services.IQueryService.RetrieveOrderInfos(Infrastructure.Services.RetrieveOrderInfosRequest request) {
            return base.Channel.RetrieveOrderInfos(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.OrderInfo[] RetrieveOrderInfos(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long[] serviceLocationEntityKeys, string startServiceDate, string endServiceDate, System.Nullable<bool> showPosition, string distanceUnit) {
            Infrastructure.Services.RetrieveOrderInfosRequest inValue = new Infrastructure.Services.RetrieveOrderInfosRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.serviceLocationEntityKeys = serviceLocationEntityKeys;
            inValue.startServiceDate = startServiceDate;
            inValue.endServiceDate = endServiceDate;
            inValue.showPosition = showPosition;
            inValue.distanceUnit = distanceUnit;
            Infrastructure.Services.RetrieveOrderInfosResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveOrderInfos(inValue);
            return retVal.RetrieveOrderInfosResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveOrderInfosExResponse Infrastructure.Services.IQueryService.RetrieveOrderInfosEx(Infrastructure.Services.RetrieveOrderInfosExRequest request) {
            return base.Channel.RetrieveOrderInfosEx(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.OrderInfo[] RetrieveOrderInfosEx(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long[] serviceLocationEntityKeys, string startServiceDate, string endServiceDate, System.Nullable<bool> showPosition, string distanceUnit, bool includeLineItems, Fenrario.Apex.Client.Common.Core.Models.OrderState[] orderStates) {
            Infrastructure.Services.RetrieveOrderInfosExRequest inValue = new Infrastructure.Services.RetrieveOrderInfosExRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.serviceLocationEntityKeys = serviceLocationEntityKeys;
            inValue.startServiceDate = startServiceDate;
            inValue.endServiceDate = endServiceDate;
            inValue.showPosition = showPosition;
            inValue.distanceUnit = distanceUnit;
            inValue.includeLineItems = includeLineItems;
            inValue.orderStates = orderStates;
            Infrastructure.Services.RetrieveOrderInfosExResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveOrderInfosEx(inValue);
            return retVal.RetrieveOrderInfosExResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.MultiRetrieveResponse Infrastructure.Services.IQueryService.MultiRetrieve(Infrastructure.Services.MultiRetrieveRequest request) {
            return base.Channel.MultiRetrieve(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrievalResults[] MultiRetrieve(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrievalOptions[] options) {
            Infrastructure.Services.MultiRetrieveRequest inValue = new Infrastructure.Services.MultiRetrieveRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            Infrastructure.Services.MultiRetrieveResponse retVal = ((Infrastructure.Services.IQueryService)(this)).MultiRetrieve(inValue);
            return retVal.MultiRetrieveResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveResponse Infrastructure.Services.IQueryService.Retrieve(Infrastructure.Services.RetrieveRequest request) {
            return base.Channel.Retrieve(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrievalResults Retrieve(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrievalOptions options) {
            Infrastructure.Services.RetrieveRequest inValue = new Infrastructure.Services.RetrieveRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            Infrastructure.Services.RetrieveResponse retVal = ((Infrastructure.Services.IQueryService)(this)).Retrieve(inValue);
            return retVal.RetrieveResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveLiteResponse Infrastructure.Services.IQueryService.RetrieveLite(Infrastructure.Services.RetrieveLiteRequest request) {
            return base.Channel.RetrieveLite(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrievalResults RetrieveLite(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrievalOptions options) {
            Infrastructure.Services.RetrieveLiteRequest inValue = new Infrastructure.Services.RetrieveLiteRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            Infrastructure.Services.RetrieveLiteResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveLite(inValue);
            return retVal.RetrieveLiteResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveDiscussionsByEntityResponse Infrastructure.Services.IQueryService.RetrieveDiscussionsByEntity(Infrastructure.Services.RetrieveDiscussionsByEntityRequest request) {
            return base.Channel.RetrieveDiscussionsByEntity(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.Discussion[] RetrieveDiscussionsByEntity(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.EntityType type, long entityPkey) {
            Infrastructure.Services.RetrieveDiscussionsByEntityRequest inValue = new Infrastructure.Services.RetrieveDiscussionsByEntityRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.type = type;
            inValue.entityPkey = entityPkey;
            Infrastructure.Services.RetrieveDiscussionsByEntityResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveDiscussionsByEntity(inValue);
            return retVal.RetrieveDiscussionsByEntityResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveDiscussionNotificationsResponse Infrastructure.Services.IQueryService.RetrieveDiscussionNotifications(Infrastructure.Services.RetrieveDiscussionNotificationsRequest request) {
            return base.Channel.RetrieveDiscussionNotifications(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.NotificationResult[] RetrieveDiscussionNotifications(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.EntityType[] typesToRetrieve) {
            Infrastructure.Services.RetrieveDiscussionNotificationsRequest inValue = new Infrastructure.Services.RetrieveDiscussionNotificationsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.typesToRetrieve = typesToRetrieve;
            Infrastructure.Services.RetrieveDiscussionNotificationsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveDiscussionNotifications(inValue);
            return retVal.RetrieveDiscussionNotificationsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.ResetUserDiscussionActivityResponse Infrastructure.Services.IQueryService.ResetUserDiscussionActivity(Infrastructure.Services.ResetUserDiscussionActivityRequest request) {
            return base.Channel.ResetUserDiscussionActivity(request);
        }
        
        public void ResetUserDiscussionActivity(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            Infrastructure.Services.ResetUserDiscussionActivityRequest inValue = new Infrastructure.Services.ResetUserDiscussionActivityRequest();
            inValue.SessionHeader = SessionHeader;
            Infrastructure.Services.ResetUserDiscussionActivityResponse retVal = ((Infrastructure.Services.IQueryService)(this)).ResetUserDiscussionActivity(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveBusinessUnitsGrantingPermissionsResponse Infrastructure.Services.IQueryService.RetrieveBusinessUnitsGrantingPermissions(Infrastructure.Services.RetrieveBusinessUnitsGrantingPermissionsRequest request) {
            return base.Channel.RetrieveBusinessUnitsGrantingPermissions(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrievalResults RetrieveBusinessUnitsGrantingPermissions(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RolePermission[] permissions, bool mustGrantAllSpecifiedPermissions) {
            Infrastructure.Services.RetrieveBusinessUnitsGrantingPermissionsRequest inValue = new Infrastructure.Services.RetrieveBusinessUnitsGrantingPermissionsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.permissions = permissions;
            inValue.mustGrantAllSpecifiedPermissions = mustGrantAllSpecifiedPermissions;
            Infrastructure.Services.RetrieveBusinessUnitsGrantingPermissionsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveBusinessUnitsGrantingPermissions(inValue);
            return retVal.RetrieveBusinessUnitsGrantingPermissionsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveRegionsGrantingPermissionsResponse Infrastructure.Services.IQueryService.RetrieveRegionsGrantingPermissions(Infrastructure.Services.RetrieveRegionsGrantingPermissionsRequest request) {
            return base.Channel.RetrieveRegionsGrantingPermissions(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrievalResults RetrieveRegionsGrantingPermissions(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RolePermission[] permissions, bool mustGrantAllSpecifiedPermissions) {
            Infrastructure.Services.RetrieveRegionsGrantingPermissionsRequest inValue = new Infrastructure.Services.RetrieveRegionsGrantingPermissionsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.permissions = permissions;
            inValue.mustGrantAllSpecifiedPermissions = mustGrantAllSpecifiedPermissions;
            Infrastructure.Services.RetrieveRegionsGrantingPermissionsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveRegionsGrantingPermissions(inValue);
            return retVal.RetrieveRegionsGrantingPermissionsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveRegionsGrantingPermissionsWithParentResponse Infrastructure.Services.IQueryService.RetrieveRegionsGrantingPermissionsWithParent(Infrastructure.Services.RetrieveRegionsGrantingPermissionsWithParentRequest request) {
            return base.Channel.RetrieveRegionsGrantingPermissionsWithParent(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrievalResults RetrieveRegionsGrantingPermissionsWithParent(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RolePermission[] permissions, bool mustGrantAllSpecifiedPermissions) {
            Infrastructure.Services.RetrieveRegionsGrantingPermissionsWithParentRequest inValue = new Infrastructure.Services.RetrieveRegionsGrantingPermissionsWithParentRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.permissions = permissions;
            inValue.mustGrantAllSpecifiedPermissions = mustGrantAllSpecifiedPermissions;
            Infrastructure.Services.RetrieveRegionsGrantingPermissionsWithParentResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveRegionsGrantingPermissionsWithParent(inValue);
            return retVal.RetrieveRegionsGrantingPermissionsWithParentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveRegionsResponse Infrastructure.Services.IQueryService.RetrieveRegions(Infrastructure.Services.RetrieveRegionsRequest request) {
            return base.Channel.RetrieveRegions(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrievalResults RetrieveRegions(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionRetrievalOptions options) {
            Infrastructure.Services.RetrieveRegionsRequest inValue = new Infrastructure.Services.RetrieveRegionsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.options = options;
            Infrastructure.Services.RetrieveRegionsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveRegions(inValue);
            return retVal.RetrieveRegionsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveOperationalRegionsResponse Infrastructure.Services.IQueryService.RetrieveOperationalRegions(Infrastructure.Services.RetrieveOperationalRegionsRequest request) {
            return base.Channel.RetrieveOperationalRegions(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.Region[] RetrieveOperationalRegions(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RetrieveOperationalRegionsOptions options) {
            Infrastructure.Services.RetrieveOperationalRegionsRequest inValue = new Infrastructure.Services.RetrieveOperationalRegionsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.options = options;
            Infrastructure.Services.RetrieveOperationalRegionsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveOperationalRegions(inValue);
            return retVal.RetrieveOperationalRegionsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveUserPermissionsResponse Infrastructure.Services.IQueryService.RetrieveUserPermissions(Infrastructure.Services.RetrieveUserPermissionsRequest request) {
            return base.Channel.RetrieveUserPermissions(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.UserPermissions RetrieveUserPermissions(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext) {
            Infrastructure.Services.RetrieveUserPermissionsRequest inValue = new Infrastructure.Services.RetrieveUserPermissionsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            Infrastructure.Services.RetrieveUserPermissionsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveUserPermissions(inValue);
            return retVal.RetrieveUserPermissionsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveVendorDataResponse Infrastructure.Services.IQueryService.RetrieveVendorData(Infrastructure.Services.RetrieveVendorDataRequest request) {
            return base.Channel.RetrieveVendorData(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.VendorData RetrieveVendorData(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, string identifier, string usage) {
            Infrastructure.Services.RetrieveVendorDataRequest inValue = new Infrastructure.Services.RetrieveVendorDataRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.identifier = identifier;
            inValue.usage = usage;
            Infrastructure.Services.RetrieveVendorDataResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveVendorData(inValue);
            return retVal.RetrieveVendorDataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveResourceGroupsByCompanyIdResponse Infrastructure.Services.IQueryService.RetrieveResourceGroupsByCompanyId(Infrastructure.Services.RetrieveResourceGroupsByCompanyIdRequest request) {
            return base.Channel.RetrieveResourceGroupsByCompanyId(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.PageResourceGroup RetrieveResourceGroupsByCompanyId(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, int page, int size, string sortBy, string order) {
            Infrastructure.Services.RetrieveResourceGroupsByCompanyIdRequest inValue = new Infrastructure.Services.RetrieveResourceGroupsByCompanyIdRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.page = page;
            inValue.size = size;
            inValue.sortBy = sortBy;
            inValue.order = order;
            Infrastructure.Services.RetrieveResourceGroupsByCompanyIdResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveResourceGroupsByCompanyId(inValue);
            return retVal.RetrieveResourceGroupsByCompanyIdResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveReportsResponse Infrastructure.Services.IQueryService.RetrieveReports(Infrastructure.Services.RetrieveReportsRequest request) {
            return base.Channel.RetrieveReports(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.Report[] RetrieveReports(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext) {
            Infrastructure.Services.RetrieveReportsRequest inValue = new Infrastructure.Services.RetrieveReportsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            Infrastructure.Services.RetrieveReportsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveReports(inValue);
            return retVal.RetrieveReportsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveTransferableEntityNamesResponse Infrastructure.Services.IQueryService.RetrieveTransferableEntityNames(Infrastructure.Services.RetrieveTransferableEntityNamesRequest request) {
            return base.Channel.RetrieveTransferableEntityNames(request);
        }
        
        public string[] RetrieveTransferableEntityNames(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            Infrastructure.Services.RetrieveTransferableEntityNamesRequest inValue = new Infrastructure.Services.RetrieveTransferableEntityNamesRequest();
            inValue.SessionHeader = SessionHeader;
            Infrastructure.Services.RetrieveTransferableEntityNamesResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveTransferableEntityNames(inValue);
            return retVal.RetrieveTransferableEntityNamesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveTransferableEntitiesResponse Infrastructure.Services.IQueryService.RetrieveTransferableEntities(Infrastructure.Services.RetrieveTransferableEntitiesRequest request) {
            return base.Channel.RetrieveTransferableEntities(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.TransferableEntityInfo[] RetrieveTransferableEntities(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context) {
            Infrastructure.Services.RetrieveTransferableEntitiesRequest inValue = new Infrastructure.Services.RetrieveTransferableEntitiesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            Infrastructure.Services.RetrieveTransferableEntitiesResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveTransferableEntities(inValue);
            return retVal.RetrieveTransferableEntitiesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveScorecardTemplateCriteriaInfoResponse Infrastructure.Services.IQueryService.RetrieveScorecardTemplateCriteriaInfo(Infrastructure.Services.RetrieveScorecardTemplateCriteriaInfoRequest request) {
            return base.Channel.RetrieveScorecardTemplateCriteriaInfo(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.ScorecardTemplateCriteriaInfo RetrieveScorecardTemplateCriteriaInfo(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context) {
            Infrastructure.Services.RetrieveScorecardTemplateCriteriaInfoRequest inValue = new Infrastructure.Services.RetrieveScorecardTemplateCriteriaInfoRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            Infrastructure.Services.RetrieveScorecardTemplateCriteriaInfoResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveScorecardTemplateCriteriaInfo(inValue);
            return retVal.RetrieveScorecardTemplateCriteriaInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveTransferableEntityResponse Infrastructure.Services.IQueryService.RetrieveTransferableEntity(Infrastructure.Services.RetrieveTransferableEntityRequest request) {
            return base.Channel.RetrieveTransferableEntity(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.TransferableEntityInfo RetrieveTransferableEntity(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, string entityName) {
            Infrastructure.Services.RetrieveTransferableEntityRequest inValue = new Infrastructure.Services.RetrieveTransferableEntityRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.entityName = entityName;
            Infrastructure.Services.RetrieveTransferableEntityResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveTransferableEntity(inValue);
            return retVal.RetrieveTransferableEntityResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveUrlsForContextResponse Infrastructure.Services.IQueryService.RetrieveUrlsForContext(Infrastructure.Services.RetrieveUrlsForContextRequest request) {
            return base.Channel.RetrieveUrlsForContext(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.UrlSet RetrieveUrlsForContext(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context) {
            Infrastructure.Services.RetrieveUrlsForContextRequest inValue = new Infrastructure.Services.RetrieveUrlsForContextRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            Infrastructure.Services.RetrieveUrlsForContextResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveUrlsForContext(inValue);
            return retVal.RetrieveUrlsForContextResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveSystemInfoResponse Infrastructure.Services.IQueryService.RetrieveSystemInfo(Infrastructure.Services.RetrieveSystemInfoRequest request) {
            return base.Channel.RetrieveSystemInfo(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.SystemInfo RetrieveSystemInfo(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context) {
            Infrastructure.Services.RetrieveSystemInfoRequest inValue = new Infrastructure.Services.RetrieveSystemInfoRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            Infrastructure.Services.RetrieveSystemInfoResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveSystemInfo(inValue);
            return retVal.RetrieveSystemInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveSystemInfoExResponse Infrastructure.Services.IQueryService.RetrieveSystemInfoEx(Infrastructure.Services.RetrieveSystemInfoExRequest request) {
            return base.Channel.RetrieveSystemInfoEx(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.SystemInfo RetrieveSystemInfoEx(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long businessUnitPkey) {
            Infrastructure.Services.RetrieveSystemInfoExRequest inValue = new Infrastructure.Services.RetrieveSystemInfoExRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.businessUnitPkey = businessUnitPkey;
            Infrastructure.Services.RetrieveSystemInfoExResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveSystemInfoEx(inValue);
            return retVal.RetrieveSystemInfoExResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveCountriesResponse Infrastructure.Services.IQueryService.RetrieveCountries(Infrastructure.Services.RetrieveCountriesRequest request) {
            return base.Channel.RetrieveCountries(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.Country[] RetrieveCountries(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            Infrastructure.Services.RetrieveCountriesRequest inValue = new Infrastructure.Services.RetrieveCountriesRequest();
            inValue.SessionHeader = SessionHeader;
            Infrastructure.Services.RetrieveCountriesResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveCountries(inValue);
            return retVal.RetrieveCountriesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveServiceLocationSubscriptionWorkersResponse Infrastructure.Services.IQueryService.RetrieveServiceLocationSubscriptionWorkers(Infrastructure.Services.RetrieveServiceLocationSubscriptionWorkersRequest request) {
            return base.Channel.RetrieveServiceLocationSubscriptionWorkers(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.Worker[] RetrieveServiceLocationSubscriptionWorkers(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.ServiceLocation serviceLocationDto) {
            Infrastructure.Services.RetrieveServiceLocationSubscriptionWorkersRequest inValue = new Infrastructure.Services.RetrieveServiceLocationSubscriptionWorkersRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.serviceLocationDto = serviceLocationDto;
            Infrastructure.Services.RetrieveServiceLocationSubscriptionWorkersResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveServiceLocationSubscriptionWorkers(inValue);
            return retVal.RetrieveServiceLocationSubscriptionWorkersResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveWorkersAvailableServiceLocationSubscriptionResponse Infrastructure.Services.IQueryService.RetrieveWorkersAvailableServiceLocationSubscription(Infrastructure.Services.RetrieveWorkersAvailableServiceLocationSubscriptionRequest request) {
            return base.Channel.RetrieveWorkersAvailableServiceLocationSubscription(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.Worker[] RetrieveWorkersAvailableServiceLocationSubscription(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext) {
            Infrastructure.Services.RetrieveWorkersAvailableServiceLocationSubscriptionRequest inValue = new Infrastructure.Services.RetrieveWorkersAvailableServiceLocationSubscriptionRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            Infrastructure.Services.RetrieveWorkersAvailableServiceLocationSubscriptionResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveWorkersAvailableServiceLocationSubscription(inValue);
            return retVal.RetrieveWorkersAvailableServiceLocationSubscriptionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveLocationCommentsResponse Infrastructure.Services.IQueryService.RetrieveLocationComments(Infrastructure.Services.RetrieveLocationCommentsRequest request) {
            return base.Channel.RetrieveLocationComments(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.LocationCommentResults RetrieveLocationComments(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.RetrievalOptions options) {
            Infrastructure.Services.RetrieveLocationCommentsRequest inValue = new Infrastructure.Services.RetrieveLocationCommentsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.options = options;
            Infrastructure.Services.RetrieveLocationCommentsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveLocationComments(inValue);
            return retVal.RetrieveLocationCommentsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveServiceLocationServiceStatisticsResponse Infrastructure.Services.IQueryService.RetrieveServiceLocationServiceStatistics(Infrastructure.Services.RetrieveServiceLocationServiceStatisticsRequest request) {
            return base.Channel.RetrieveServiceLocationServiceStatistics(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.ServiceLocationServiceStatistics RetrieveServiceLocationServiceStatistics(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.RetrieveServiceLocationServiceStatisticsArgs args) {
            Infrastructure.Services.RetrieveServiceLocationServiceStatisticsRequest inValue = new Infrastructure.Services.RetrieveServiceLocationServiceStatisticsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.args = args;
            Infrastructure.Services.RetrieveServiceLocationServiceStatisticsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveServiceLocationServiceStatistics(inValue);
            return retVal.RetrieveServiceLocationServiceStatisticsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveServiceLocationServiceHistoryResponse Infrastructure.Services.IQueryService.RetrieveServiceLocationServiceHistory(Infrastructure.Services.RetrieveServiceLocationServiceHistoryRequest request) {
            return base.Channel.RetrieveServiceLocationServiceHistory(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.ServiceLocationHistoryResults[] RetrieveServiceLocationServiceHistory(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.RetrieveServiceLocationServiceHistoryArgs args) {
            Infrastructure.Services.RetrieveServiceLocationServiceHistoryRequest inValue = new Infrastructure.Services.RetrieveServiceLocationServiceHistoryRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.args = args;
            Infrastructure.Services.RetrieveServiceLocationServiceHistoryResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveServiceLocationServiceHistory(inValue);
            return retVal.RetrieveServiceLocationServiceHistoryResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveFuelLocationsUsingStoredProceduresResponse Infrastructure.Services.IQueryService.RetrieveFuelLocationsUsingStoredProcedures(Infrastructure.Services.RetrieveFuelLocationsUsingStoredProceduresRequest request) {
            return base.Channel.RetrieveFuelLocationsUsingStoredProcedures(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrievalResults RetrieveFuelLocationsUsingStoredProcedures(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrieveFuelLocationOptions options) {
            Infrastructure.Services.RetrieveFuelLocationsUsingStoredProceduresRequest inValue = new Infrastructure.Services.RetrieveFuelLocationsUsingStoredProceduresRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            Infrastructure.Services.RetrieveFuelLocationsUsingStoredProceduresResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveFuelLocationsUsingStoredProcedures(inValue);
            return retVal.RetrieveFuelLocationsUsingStoredProceduresResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveDispatchRouteSummaryStatisticsResponse Infrastructure.Services.IQueryService.RetrieveDispatchRouteSummaryStatistics(Infrastructure.Services.RetrieveDispatchRouteSummaryStatisticsRequest request) {
            return base.Channel.RetrieveDispatchRouteSummaryStatistics(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.DispatchRouteSummaryStatistics RetrieveDispatchRouteSummaryStatistics(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.RetrieveDispatchRouteSummaryStatisticsArgs args) {
            Infrastructure.Services.RetrieveDispatchRouteSummaryStatisticsRequest inValue = new Infrastructure.Services.RetrieveDispatchRouteSummaryStatisticsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.args = args;
            Infrastructure.Services.RetrieveDispatchRouteSummaryStatisticsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveDispatchRouteSummaryStatistics(inValue);
            return retVal.RetrieveDispatchRouteSummaryStatisticsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.AuthenticateWorkerResponse Infrastructure.Services.IQueryService.AuthenticateWorker(Infrastructure.Services.AuthenticateWorkerRequest request) {
            return base.Channel.AuthenticateWorker(request);
        }
        
        public bool AuthenticateWorker(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, string login, string password) {
            Infrastructure.Services.AuthenticateWorkerRequest inValue = new Infrastructure.Services.AuthenticateWorkerRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.login = login;
            inValue.password = password;
            Infrastructure.Services.AuthenticateWorkerResponse retVal = ((Infrastructure.Services.IQueryService)(this)).AuthenticateWorker(inValue);
            return retVal.AuthenticateWorkerResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveRouteSignaturesResponse Infrastructure.Services.IQueryService.RetrieveRouteSignatures(Infrastructure.Services.RetrieveRouteSignaturesRequest request) {
            return base.Channel.RetrieveRouteSignatures(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.Route RetrieveRouteSignatures(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, long routeEntityKey) {
            Infrastructure.Services.RetrieveRouteSignaturesRequest inValue = new Infrastructure.Services.RetrieveRouteSignaturesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.routeEntityKey = routeEntityKey;
            Infrastructure.Services.RetrieveRouteSignaturesResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveRouteSignatures(inValue);
            return retVal.RetrieveRouteSignaturesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.SearchResponse Infrastructure.Services.IQueryService.Search(Infrastructure.Services.SearchRequest request) {
            return base.Channel.Search(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.CompositeSearchResult[] Search(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, string searchString, Fenrario.Apex.Client.Common.Core.Models.SearchOptions options) {
            Infrastructure.Services.SearchRequest inValue = new Infrastructure.Services.SearchRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.searchString = searchString;
            inValue.options = options;
            Infrastructure.Services.SearchResponse retVal = ((Infrastructure.Services.IQueryService)(this)).Search(inValue);
            return retVal.SearchResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.SearchByTypeResponse Infrastructure.Services.IQueryService.SearchByType(Infrastructure.Services.SearchByTypeRequest request) {
            return base.Channel.SearchByType(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrievalResults SearchByType(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, string searchString, Fenrario.Apex.Client.Common.Core.Models.SearchTypeOptions options) {
            Infrastructure.Services.SearchByTypeRequest inValue = new Infrastructure.Services.SearchByTypeRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.searchString = searchString;
            inValue.options = options;
            Infrastructure.Services.SearchByTypeResponse retVal = ((Infrastructure.Services.IQueryService)(this)).SearchByType(inValue);
            return retVal.SearchByTypeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.ExecuteReportResponse Infrastructure.Services.IQueryService.ExecuteReport(Infrastructure.Services.ExecuteReportRequest request) {
            return base.Channel.ExecuteReport(request);
        }
        
        public long ExecuteReport(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.ExecuteReportParameters parameter) {
            Infrastructure.Services.ExecuteReportRequest inValue = new Infrastructure.Services.ExecuteReportRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.parameter = parameter;
            Infrastructure.Services.ExecuteReportResponse retVal = ((Infrastructure.Services.IQueryService)(this)).ExecuteReport(inValue);
            return retVal.ExecuteReportResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveDriverLogsResponse Infrastructure.Services.IQueryService.RetrieveDriverLogs(Infrastructure.Services.RetrieveDriverLogsRequest request) {
            return base.Channel.RetrieveDriverLogs(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.DriverLogResults RetrieveDriverLogs(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.RetrieveDriverLogOptions options) {
            Infrastructure.Services.RetrieveDriverLogsRequest inValue = new Infrastructure.Services.RetrieveDriverLogsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.options = options;
            Infrastructure.Services.RetrieveDriverLogsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveDriverLogs(inValue);
            return retVal.RetrieveDriverLogsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveDriverLogEventsResponse Infrastructure.Services.IQueryService.RetrieveDriverLogEvents(Infrastructure.Services.RetrieveDriverLogEventsRequest request) {
            return base.Channel.RetrieveDriverLogEvents(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.DriverLogEventResults RetrieveDriverLogEvents(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.RetrieveDriverLogEventOptions options) {
            Infrastructure.Services.RetrieveDriverLogEventsRequest inValue = new Infrastructure.Services.RetrieveDriverLogEventsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.options = options;
            Infrastructure.Services.RetrieveDriverLogEventsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveDriverLogEvents(inValue);
            return retVal.RetrieveDriverLogEventsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveUvaReportResponse Infrastructure.Services.IQueryService.RetrieveUvaReport(Infrastructure.Services.RetrieveUvaReportRequest request) {
            return base.Channel.RetrieveUvaReport(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.UvaReportResults RetrieveUvaReport(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.RetrieveUvaReportOptions options) {
            Infrastructure.Services.RetrieveUvaReportRequest inValue = new Infrastructure.Services.RetrieveUvaReportRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.options = options;
            Infrastructure.Services.RetrieveUvaReportResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveUvaReport(inValue);
            return retVal.RetrieveUvaReportResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveDVIRResultsResponse Infrastructure.Services.IQueryService.RetrieveDVIRResults(Infrastructure.Services.RetrieveDVIRResultsRequest request) {
            return base.Channel.RetrieveDVIRResults(request);
        }
        
        public long RetrieveDVIRResults(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.DVIRRetrievalJobParameters parameters) {
            Infrastructure.Services.RetrieveDVIRResultsRequest inValue = new Infrastructure.Services.RetrieveDVIRResultsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.parameters = parameters;
            Infrastructure.Services.RetrieveDVIRResultsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveDVIRResults(inValue);
            return retVal.RetrieveDVIRResultsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveAvailableLevelsForRegionResponse Infrastructure.Services.IQueryService.RetrieveAvailableLevelsForRegion(Infrastructure.Services.RetrieveAvailableLevelsForRegionRequest request) {
            return base.Channel.RetrieveAvailableLevelsForRegion(request);
        }
        
        public long[] RetrieveAvailableLevelsForRegion(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long regionEntityKey) {
            Infrastructure.Services.RetrieveAvailableLevelsForRegionRequest inValue = new Infrastructure.Services.RetrieveAvailableLevelsForRegionRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionEntityKey = regionEntityKey;
            Infrastructure.Services.RetrieveAvailableLevelsForRegionResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveAvailableLevelsForRegion(inValue);
            return retVal.RetrieveAvailableLevelsForRegionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.ExecuteScorecardResponse Infrastructure.Services.IQueryService.ExecuteScorecard(Infrastructure.Services.ExecuteScorecardRequest request) {
            return base.Channel.ExecuteScorecard(request);
        }
        
        public long ExecuteScorecard(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.ExecuteScorecardParameters parameters) {
            Infrastructure.Services.ExecuteScorecardRequest inValue = new Infrastructure.Services.ExecuteScorecardRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.parameters = parameters;
            Infrastructure.Services.ExecuteScorecardResponse retVal = ((Infrastructure.Services.IQueryService)(this)).ExecuteScorecard(inValue);
            return retVal.ExecuteScorecardResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RequestSalesContactResponse Infrastructure.Services.IQueryService.RequestSalesContact(Infrastructure.Services.RequestSalesContactRequest request) {
            return base.Channel.RequestSalesContact(request);
        }
        
        public void RequestSalesContact(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RequestSalesContactInfo info) {
            Infrastructure.Services.RequestSalesContactRequest inValue = new Infrastructure.Services.RequestSalesContactRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.info = info;
            Infrastructure.Services.RequestSalesContactResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RequestSalesContact(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.ExecuteReportGroupResponse Infrastructure.Services.IQueryService.ExecuteReportGroup(Infrastructure.Services.ExecuteReportGroupRequest request) {
            return base.Channel.ExecuteReportGroup(request);
        }
        
        public long ExecuteReportGroup(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.ExecuteReportGroupParameters parameter) {
            Infrastructure.Services.ExecuteReportGroupRequest inValue = new Infrastructure.Services.ExecuteReportGroupRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.parameter = parameter;
            Infrastructure.Services.ExecuteReportGroupResponse retVal = ((Infrastructure.Services.IQueryService)(this)).ExecuteReportGroup(inValue);
            return retVal.ExecuteReportGroupResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveLocalizedCulturesResponse Infrastructure.Services.IQueryService.RetrieveLocalizedCultures(Infrastructure.Services.RetrieveLocalizedCulturesRequest request) {
            return base.Channel.RetrieveLocalizedCultures(request);
        }
        
        public string[] RetrieveLocalizedCultures(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            Infrastructure.Services.RetrieveLocalizedCulturesRequest inValue = new Infrastructure.Services.RetrieveLocalizedCulturesRequest();
            inValue.SessionHeader = SessionHeader;
            Infrastructure.Services.RetrieveLocalizedCulturesResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveLocalizedCultures(inValue);
            return retVal.RetrieveLocalizedCulturesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveSharedEntityAccessorsResponse Infrastructure.Services.IQueryService.RetrieveSharedEntityAccessors(Infrastructure.Services.RetrieveSharedEntityAccessorsRequest request) {
            return base.Channel.RetrieveSharedEntityAccessors(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.ShareableEntityAccessor[] RetrieveSharedEntityAccessors(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long entityKey, Fenrario.Apex.Client.Common.Core.Models.EntityType shareableType) {
            Infrastructure.Services.RetrieveSharedEntityAccessorsRequest inValue = new Infrastructure.Services.RetrieveSharedEntityAccessorsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.entityKey = entityKey;
            inValue.shareableType = shareableType;
            Infrastructure.Services.RetrieveSharedEntityAccessorsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveSharedEntityAccessors(inValue);
            return retVal.RetrieveSharedEntityAccessorsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveCustomFormsForRouteResponse Infrastructure.Services.IQueryService.RetrieveCustomFormsForRoute(Infrastructure.Services.RetrieveCustomFormsForRouteRequest request) {
            return base.Channel.RetrieveCustomFormsForRoute(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.CustomFormAssignmentResult RetrieveCustomFormsForRoute(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long routeEntityKey) {
            Infrastructure.Services.RetrieveCustomFormsForRouteRequest inValue = new Infrastructure.Services.RetrieveCustomFormsForRouteRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.routeEntityKey = routeEntityKey;
            Infrastructure.Services.RetrieveCustomFormsForRouteResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveCustomFormsForRoute(inValue);
            return retVal.RetrieveCustomFormsForRouteResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveRoutelessCustomFormsResponse Infrastructure.Services.IQueryService.RetrieveRoutelessCustomForms(Infrastructure.Services.RetrieveRoutelessCustomFormsRequest request) {
            return base.Channel.RetrieveRoutelessCustomForms(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.CustomFormAssignmentResult RetrieveRoutelessCustomForms(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext) {
            Infrastructure.Services.RetrieveRoutelessCustomFormsRequest inValue = new Infrastructure.Services.RetrieveRoutelessCustomFormsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            Infrastructure.Services.RetrieveRoutelessCustomFormsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveRoutelessCustomForms(inValue);
            return retVal.RetrieveRoutelessCustomFormsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveWorkerAlertAssignmentsForRouteResponse Infrastructure.Services.IQueryService.RetrieveWorkerAlertAssignmentsForRoute(Infrastructure.Services.RetrieveWorkerAlertAssignmentsForRouteRequest request) {
            return base.Channel.RetrieveWorkerAlertAssignmentsForRoute(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.WorkerAlertAssignmentResult RetrieveWorkerAlertAssignmentsForRoute(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long routeEntityKey) {
            Infrastructure.Services.RetrieveWorkerAlertAssignmentsForRouteRequest inValue = new Infrastructure.Services.RetrieveWorkerAlertAssignmentsForRouteRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.routeEntityKey = routeEntityKey;
            Infrastructure.Services.RetrieveWorkerAlertAssignmentsForRouteResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveWorkerAlertAssignmentsForRoute(inValue);
            return retVal.RetrieveWorkerAlertAssignmentsForRouteResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.ExecuteServicePatternAnalyzerResponse Infrastructure.Services.IQueryService.ExecuteServicePatternAnalyzer(Infrastructure.Services.ExecuteServicePatternAnalyzerRequest request) {
            return base.Channel.ExecuteServicePatternAnalyzer(request);
        }
        
        public long ExecuteServicePatternAnalyzer(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, Fenrario.Apex.Client.Common.Core.Models.ExecuteServicePatternAnalyzerParameters parameters) {
            Infrastructure.Services.ExecuteServicePatternAnalyzerRequest inValue = new Infrastructure.Services.ExecuteServicePatternAnalyzerRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.parameters = parameters;
            Infrastructure.Services.ExecuteServicePatternAnalyzerResponse retVal = ((Infrastructure.Services.IQueryService)(this)).ExecuteServicePatternAnalyzer(inValue);
            return retVal.ExecuteServicePatternAnalyzerResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveHosRuleSetsResponse Infrastructure.Services.IQueryService.RetrieveHosRuleSets(Infrastructure.Services.RetrieveHosRuleSetsRequest request) {
            return base.Channel.RetrieveHosRuleSets(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.HosRuleSet[] RetrieveHosRuleSets(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            Infrastructure.Services.RetrieveHosRuleSetsRequest inValue = new Infrastructure.Services.RetrieveHosRuleSetsRequest();
            inValue.SessionHeader = SessionHeader;
            Infrastructure.Services.RetrieveHosRuleSetsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveHosRuleSets(inValue);
            return retVal.RetrieveHosRuleSetsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.ValidateHosRuleSetsResponse Infrastructure.Services.IQueryService.ValidateHosRuleSets(Infrastructure.Services.ValidateHosRuleSetsRequest request) {
            return base.Channel.ValidateHosRuleSets(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.HosRulesValidationResult ValidateHosRuleSets(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.ValidateHosRulesParameters parameters) {
            Infrastructure.Services.ValidateHosRuleSetsRequest inValue = new Infrastructure.Services.ValidateHosRuleSetsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            Infrastructure.Services.ValidateHosRuleSetsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).ValidateHosRuleSets(inValue);
            return retVal.ValidateHosRuleSetsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveEldComplianceDateResponse Infrastructure.Services.IQueryService.RetrieveEldComplianceDate(Infrastructure.Services.RetrieveEldComplianceDateRequest request) {
            return base.Channel.RetrieveEldComplianceDate(request);
        }
        
        public System.Nullable<System.DateTime> RetrieveEldComplianceDate(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            Infrastructure.Services.RetrieveEldComplianceDateRequest inValue = new Infrastructure.Services.RetrieveEldComplianceDateRequest();
            inValue.SessionHeader = SessionHeader;
            Infrastructure.Services.RetrieveEldComplianceDateResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveEldComplianceDate(inValue);
            return retVal.RetrieveEldComplianceDateResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveEquipmentProfileForTelematicsDeviceResponse Infrastructure.Services.IQueryService.RetrieveEquipmentProfileForTelematicsDevice(Infrastructure.Services.RetrieveEquipmentProfileForTelematicsDeviceRequest request) {
            return base.Channel.RetrieveEquipmentProfileForTelematicsDevice(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.EquipmentProfileResult RetrieveEquipmentProfileForTelematicsDevice(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long telematicsDeviceEntityKey) {
            Infrastructure.Services.RetrieveEquipmentProfileForTelematicsDeviceRequest inValue = new Infrastructure.Services.RetrieveEquipmentProfileForTelematicsDeviceRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.telematicsDeviceEntityKey = telematicsDeviceEntityKey;
            Infrastructure.Services.RetrieveEquipmentProfileForTelematicsDeviceResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveEquipmentProfileForTelematicsDevice(inValue);
            return retVal.RetrieveEquipmentProfileForTelematicsDeviceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveComplianceCountriesResponse Infrastructure.Services.IQueryService.RetrieveComplianceCountries(Infrastructure.Services.RetrieveComplianceCountriesRequest request) {
            return base.Channel.RetrieveComplianceCountries(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.Country[] RetrieveComplianceCountries(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            Infrastructure.Services.RetrieveComplianceCountriesRequest inValue = new Infrastructure.Services.RetrieveComplianceCountriesRequest();
            inValue.SessionHeader = SessionHeader;
            Infrastructure.Services.RetrieveComplianceCountriesResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveComplianceCountries(inValue);
            return retVal.RetrieveComplianceCountriesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveComplianceDriverLicenseCountriesResponse Infrastructure.Services.IQueryService.RetrieveComplianceDriverLicenseCountries(Infrastructure.Services.RetrieveComplianceDriverLicenseCountriesRequest request) {
            return base.Channel.RetrieveComplianceDriverLicenseCountries(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.Country[] RetrieveComplianceDriverLicenseCountries(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            Infrastructure.Services.RetrieveComplianceDriverLicenseCountriesRequest inValue = new Infrastructure.Services.RetrieveComplianceDriverLicenseCountriesRequest();
            inValue.SessionHeader = SessionHeader;
            Infrastructure.Services.RetrieveComplianceDriverLicenseCountriesResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveComplianceDriverLicenseCountries(inValue);
            return retVal.RetrieveComplianceDriverLicenseCountriesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveComplianceStateNamesForCountryResponse Infrastructure.Services.IQueryService.RetrieveComplianceStateNamesForCountry(Infrastructure.Services.RetrieveComplianceStateNamesForCountryRequest request) {
            return base.Channel.RetrieveComplianceStateNamesForCountry(request);
        }
        
        public string[] RetrieveComplianceStateNamesForCountry(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.Country countryDto) {
            Infrastructure.Services.RetrieveComplianceStateNamesForCountryRequest inValue = new Infrastructure.Services.RetrieveComplianceStateNamesForCountryRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.countryDto = countryDto;
            Infrastructure.Services.RetrieveComplianceStateNamesForCountryResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveComplianceStateNamesForCountry(inValue);
            return retVal.RetrieveComplianceStateNamesForCountryResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveIftaStateNamesForCountryResponse Infrastructure.Services.IQueryService.RetrieveIftaStateNamesForCountry(Infrastructure.Services.RetrieveIftaStateNamesForCountryRequest request) {
            return base.Channel.RetrieveIftaStateNamesForCountry(request);
        }
        
        public string[] RetrieveIftaStateNamesForCountry(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.Country countryDto) {
            Infrastructure.Services.RetrieveIftaStateNamesForCountryRequest inValue = new Infrastructure.Services.RetrieveIftaStateNamesForCountryRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.countryDto = countryDto;
            Infrastructure.Services.RetrieveIftaStateNamesForCountryResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveIftaStateNamesForCountry(inValue);
            return retVal.RetrieveIftaStateNamesForCountryResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveComplianceCompanySettingsResponse Infrastructure.Services.IQueryService.RetrieveComplianceCompanySettings(Infrastructure.Services.RetrieveComplianceCompanySettingsRequest request) {
            return base.Channel.RetrieveComplianceCompanySettings(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.ComplianceCompanySettings RetrieveComplianceCompanySettings(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            Infrastructure.Services.RetrieveComplianceCompanySettingsRequest inValue = new Infrastructure.Services.RetrieveComplianceCompanySettingsRequest();
            inValue.SessionHeader = SessionHeader;
            Infrastructure.Services.RetrieveComplianceCompanySettingsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveComplianceCompanySettings(inValue);
            return retVal.RetrieveComplianceCompanySettingsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveDiagnosticTroubleCodeLibraryResponse Infrastructure.Services.IQueryService.RetrieveDiagnosticTroubleCodeLibrary(Infrastructure.Services.RetrieveDiagnosticTroubleCodeLibraryRequest request) {
            return base.Channel.RetrieveDiagnosticTroubleCodeLibrary(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.DiagnosticTroubleCodeLibrary RetrieveDiagnosticTroubleCodeLibrary(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            Infrastructure.Services.RetrieveDiagnosticTroubleCodeLibraryRequest inValue = new Infrastructure.Services.RetrieveDiagnosticTroubleCodeLibraryRequest();
            inValue.SessionHeader = SessionHeader;
            Infrastructure.Services.RetrieveDiagnosticTroubleCodeLibraryResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveDiagnosticTroubleCodeLibrary(inValue);
            return retVal.RetrieveDiagnosticTroubleCodeLibraryResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveEquipmentMaintenanceInfoResponse Infrastructure.Services.IQueryService.RetrieveEquipmentMaintenanceInfo(Infrastructure.Services.RetrieveEquipmentMaintenanceInfoRequest request) {
            return base.Channel.RetrieveEquipmentMaintenanceInfo(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.EquipmentMaintenanceInfo[] RetrieveEquipmentMaintenanceInfo(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.EquipmentMaintenanceInfoRetrievalOptions options) {
            Infrastructure.Services.RetrieveEquipmentMaintenanceInfoRequest inValue = new Infrastructure.Services.RetrieveEquipmentMaintenanceInfoRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            Infrastructure.Services.RetrieveEquipmentMaintenanceInfoResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveEquipmentMaintenanceInfo(inValue);
            return retVal.RetrieveEquipmentMaintenanceInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveCurrentEquipmentStatusResponse Infrastructure.Services.IQueryService.RetrieveCurrentEquipmentStatus(Infrastructure.Services.RetrieveCurrentEquipmentStatusRequest request) {
            return base.Channel.RetrieveCurrentEquipmentStatus(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveCurrentEquipmentStatusResults RetrieveCurrentEquipmentStatus(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrieveCurrentEquipmentStatusOptions options) {
            Infrastructure.Services.RetrieveCurrentEquipmentStatusRequest inValue = new Infrastructure.Services.RetrieveCurrentEquipmentStatusRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            Infrastructure.Services.RetrieveCurrentEquipmentStatusResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveCurrentEquipmentStatus(inValue);
            return retVal.RetrieveCurrentEquipmentStatusResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveEquipmentStatusResponse Infrastructure.Services.IQueryService.RetrieveEquipmentStatus(Infrastructure.Services.RetrieveEquipmentStatusRequest request) {
            return base.Channel.RetrieveEquipmentStatus(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.EquipmentStatus[] RetrieveEquipmentStatus(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrieveEquipmentStatusOptions options) {
            Infrastructure.Services.RetrieveEquipmentStatusRequest inValue = new Infrastructure.Services.RetrieveEquipmentStatusRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            Infrastructure.Services.RetrieveEquipmentStatusResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveEquipmentStatus(inValue);
            return retVal.RetrieveEquipmentStatusResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveEquipmentPositionUpdatesResponse Infrastructure.Services.IQueryService.RetrieveEquipmentPositionUpdates(Infrastructure.Services.RetrieveEquipmentPositionUpdatesRequest request) {
            return base.Channel.RetrieveEquipmentPositionUpdates(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.EquipmentPosition[] RetrieveEquipmentPositionUpdates(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RetrieveEquipmentPositionUpdatesOptions options) {
            Infrastructure.Services.RetrieveEquipmentPositionUpdatesRequest inValue = new Infrastructure.Services.RetrieveEquipmentPositionUpdatesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.options = options;
            Infrastructure.Services.RetrieveEquipmentPositionUpdatesResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveEquipmentPositionUpdates(inValue);
            return retVal.RetrieveEquipmentPositionUpdatesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveEquipmentDataHistoryResponse Infrastructure.Services.IQueryService.RetrieveEquipmentDataHistory(Infrastructure.Services.RetrieveEquipmentDataHistoryRequest request) {
            return base.Channel.RetrieveEquipmentDataHistory(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.EquipmentDataHistoryResult RetrieveEquipmentDataHistory(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RetrieveEquipmentDataHistoryOptions options) {
            Infrastructure.Services.RetrieveEquipmentDataHistoryRequest inValue = new Infrastructure.Services.RetrieveEquipmentDataHistoryRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.options = options;
            Infrastructure.Services.RetrieveEquipmentDataHistoryResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveEquipmentDataHistory(inValue);
            return retVal.RetrieveEquipmentDataHistoryResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.InternalRetrieveEquipmentDataHistoryEncodedResponse Infrastructure.Services.IQueryService.InternalRetrieveEquipmentDataHistoryEncoded(Infrastructure.Services.InternalRetrieveEquipmentDataHistoryEncodedRequest request) {
            return base.Channel.InternalRetrieveEquipmentDataHistoryEncoded(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.EquipmentDataHistoryEncodedResult InternalRetrieveEquipmentDataHistoryEncoded(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.InternalRetrieveEquipmentDataHistoryEncodedOptions options) {
            Infrastructure.Services.InternalRetrieveEquipmentDataHistoryEncodedRequest inValue = new Infrastructure.Services.InternalRetrieveEquipmentDataHistoryEncodedRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.options = options;
            Infrastructure.Services.InternalRetrieveEquipmentDataHistoryEncodedResponse retVal = ((Infrastructure.Services.IQueryService)(this)).InternalRetrieveEquipmentDataHistoryEncoded(inValue);
            return retVal.InternalRetrieveEquipmentDataHistoryEncodedResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.InternalRetrieveEquipmentDataHistoryByProximityEncodedResponse Infrastructure.Services.IQueryService.InternalRetrieveEquipmentDataHistoryByProximityEncoded(Infrastructure.Services.InternalRetrieveEquipmentDataHistoryByProximityEncodedRequest request) {
            return base.Channel.InternalRetrieveEquipmentDataHistoryByProximityEncoded(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.EquipmentDataHistoryEncodedResult[] InternalRetrieveEquipmentDataHistoryByProximityEncoded(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.InternalRetrieveEquipmentDataHistoryByProximityEncodedOptions options) {
            Infrastructure.Services.InternalRetrieveEquipmentDataHistoryByProximityEncodedRequest inValue = new Infrastructure.Services.InternalRetrieveEquipmentDataHistoryByProximityEncodedRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.options = options;
            Infrastructure.Services.InternalRetrieveEquipmentDataHistoryByProximityEncodedResponse retVal = ((Infrastructure.Services.IQueryService)(this)).InternalRetrieveEquipmentDataHistoryByProximityEncoded(inValue);
            return retVal.InternalRetrieveEquipmentDataHistoryByProximityEncodedResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrievePositionHistoryReportResponse Infrastructure.Services.IQueryService.RetrievePositionHistoryReport(Infrastructure.Services.RetrievePositionHistoryReportRequest request) {
            return base.Channel.RetrievePositionHistoryReport(request);
        }
        
        public byte[] RetrievePositionHistoryReport(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RetrievePositionHistoryReportOptions options) {
            Infrastructure.Services.RetrievePositionHistoryReportRequest inValue = new Infrastructure.Services.RetrievePositionHistoryReportRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.options = options;
            Infrastructure.Services.RetrievePositionHistoryReportResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrievePositionHistoryReport(inValue);
            return retVal.RetrievePositionHistoryReportResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrievePositionHistoryByProximityReportResponse Infrastructure.Services.IQueryService.RetrievePositionHistoryByProximityReport(Infrastructure.Services.RetrievePositionHistoryByProximityReportRequest request) {
            return base.Channel.RetrievePositionHistoryByProximityReport(request);
        }
        
        public byte[] RetrievePositionHistoryByProximityReport(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RetrievePositionHistoryByProximityReportOptions options) {
            Infrastructure.Services.RetrievePositionHistoryByProximityReportRequest inValue = new Infrastructure.Services.RetrievePositionHistoryByProximityReportRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.options = options;
            Infrastructure.Services.RetrievePositionHistoryByProximityReportResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrievePositionHistoryByProximityReport(inValue);
            return retVal.RetrievePositionHistoryByProximityReportResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveEquipmentPositionHistoryResponse Infrastructure.Services.IQueryService.RetrieveEquipmentPositionHistory(Infrastructure.Services.RetrieveEquipmentPositionHistoryRequest request) {
            return base.Channel.RetrieveEquipmentPositionHistory(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.EquipmentPositionHistoryResult RetrieveEquipmentPositionHistory(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RetrieveEquipmentPositionHistoryOptions options) {
            Infrastructure.Services.RetrieveEquipmentPositionHistoryRequest inValue = new Infrastructure.Services.RetrieveEquipmentPositionHistoryRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.options = options;
            Infrastructure.Services.RetrieveEquipmentPositionHistoryResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveEquipmentPositionHistory(inValue);
            return retVal.RetrieveEquipmentPositionHistoryResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveWorkerComplianceStatusesResponse Infrastructure.Services.IQueryService.RetrieveWorkerComplianceStatuses(Infrastructure.Services.RetrieveWorkerComplianceStatusesRequest request) {
            return base.Channel.RetrieveWorkerComplianceStatuses(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.WorkerComplianceStatus[] RetrieveWorkerComplianceStatuses(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RetrieveWorkerComplianceStatusOptions options) {
            Infrastructure.Services.RetrieveWorkerComplianceStatusesRequest inValue = new Infrastructure.Services.RetrieveWorkerComplianceStatusesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.options = options;
            Infrastructure.Services.RetrieveWorkerComplianceStatusesResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveWorkerComplianceStatuses(inValue);
            return retVal.RetrieveWorkerComplianceStatusesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveEquipmentStatusDetailsResponse Infrastructure.Services.IQueryService.RetrieveEquipmentStatusDetails(Infrastructure.Services.RetrieveEquipmentStatusDetailsRequest request) {
            return base.Channel.RetrieveEquipmentStatusDetails(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveEquipmentStatusDetailsResults RetrieveEquipmentStatusDetails(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrieveEquipmentStatusDetailsOptions options) {
            Infrastructure.Services.RetrieveEquipmentStatusDetailsRequest inValue = new Infrastructure.Services.RetrieveEquipmentStatusDetailsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            Infrastructure.Services.RetrieveEquipmentStatusDetailsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveEquipmentStatusDetails(inValue);
            return retVal.RetrieveEquipmentStatusDetailsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveEquipmentStatusDetailsByKeysResponse Infrastructure.Services.IQueryService.RetrieveEquipmentStatusDetailsByKeys(Infrastructure.Services.RetrieveEquipmentStatusDetailsByKeysRequest request) {
            return base.Channel.RetrieveEquipmentStatusDetailsByKeys(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.EquipmentStatusDetails[] RetrieveEquipmentStatusDetailsByKeys(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long[] equipmentEntityKeys) {
            Infrastructure.Services.RetrieveEquipmentStatusDetailsByKeysRequest inValue = new Infrastructure.Services.RetrieveEquipmentStatusDetailsByKeysRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.equipmentEntityKeys = equipmentEntityKeys;
            Infrastructure.Services.RetrieveEquipmentStatusDetailsByKeysResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveEquipmentStatusDetailsByKeys(inValue);
            return retVal.RetrieveEquipmentStatusDetailsByKeysResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveStopTemplatesResponse Infrastructure.Services.IQueryService.RetrieveStopTemplates(Infrastructure.Services.RetrieveStopTemplatesRequest request) {
            return base.Channel.RetrieveStopTemplates(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveStopTemplateResults RetrieveStopTemplates(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.ServiceableStopTemplateRetrievalOptions retrievalOptions) {
            Infrastructure.Services.RetrieveStopTemplatesRequest inValue = new Infrastructure.Services.RetrieveStopTemplatesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.retrievalOptions = retrievalOptions;
            Infrastructure.Services.RetrieveStopTemplatesResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveStopTemplates(inValue);
            return retVal.RetrieveStopTemplatesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.GetPreviousRouteResponse Infrastructure.Services.IQueryService.GetPreviousRoute(Infrastructure.Services.GetPreviousRouteRequest request) {
            return base.Channel.GetPreviousRoute(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.Route GetPreviousRoute(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.GetNextOrPreviousRouteOptions options) {
            Infrastructure.Services.GetPreviousRouteRequest inValue = new Infrastructure.Services.GetPreviousRouteRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            Infrastructure.Services.GetPreviousRouteResponse retVal = ((Infrastructure.Services.IQueryService)(this)).GetPreviousRoute(inValue);
            return retVal.GetPreviousRouteResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.GetNextRouteResponse Infrastructure.Services.IQueryService.GetNextRoute(Infrastructure.Services.GetNextRouteRequest request) {
            return base.Channel.GetNextRoute(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.Route GetNextRoute(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.GetNextOrPreviousRouteOptions options) {
            Infrastructure.Services.GetNextRouteRequest inValue = new Infrastructure.Services.GetNextRouteRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            Infrastructure.Services.GetNextRouteResponse retVal = ((Infrastructure.Services.IQueryService)(this)).GetNextRoute(inValue);
            return retVal.GetNextRouteResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.SearchEquipmentStatusDetailsResponse Infrastructure.Services.IQueryService.SearchEquipmentStatusDetails(Infrastructure.Services.SearchEquipmentStatusDetailsRequest request) {
            return base.Channel.SearchEquipmentStatusDetails(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveEquipmentStatusDetailsResults SearchEquipmentStatusDetails(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.SearchEquipmentStatusDetailsOptions options) {
            Infrastructure.Services.SearchEquipmentStatusDetailsRequest inValue = new Infrastructure.Services.SearchEquipmentStatusDetailsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            Infrastructure.Services.SearchEquipmentStatusDetailsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).SearchEquipmentStatusDetails(inValue);
            return retVal.SearchEquipmentStatusDetailsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveAvailableFirmwareVersionsResponse Infrastructure.Services.IQueryService.RetrieveAvailableFirmwareVersions(Infrastructure.Services.RetrieveAvailableFirmwareVersionsRequest request) {
            return base.Channel.RetrieveAvailableFirmwareVersions(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.FenrarioTelematicsFirmwareVersion[] RetrieveAvailableFirmwareVersions(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            Infrastructure.Services.RetrieveAvailableFirmwareVersionsRequest inValue = new Infrastructure.Services.RetrieveAvailableFirmwareVersionsRequest();
            inValue.SessionHeader = SessionHeader;
            Infrastructure.Services.RetrieveAvailableFirmwareVersionsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveAvailableFirmwareVersions(inValue);
            return retVal.RetrieveAvailableFirmwareVersionsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveAvailableScriptVersionsResponse Infrastructure.Services.IQueryService.RetrieveAvailableScriptVersions(Infrastructure.Services.RetrieveAvailableScriptVersionsRequest request) {
            return base.Channel.RetrieveAvailableScriptVersions(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.FenrarioTelematicsScriptVersion[] RetrieveAvailableScriptVersions(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            Infrastructure.Services.RetrieveAvailableScriptVersionsRequest inValue = new Infrastructure.Services.RetrieveAvailableScriptVersionsRequest();
            inValue.SessionHeader = SessionHeader;
            Infrastructure.Services.RetrieveAvailableScriptVersionsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveAvailableScriptVersions(inValue);
            return retVal.RetrieveAvailableScriptVersionsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveAvailableVbusFileVersionsResponse Infrastructure.Services.IQueryService.RetrieveAvailableVbusFileVersions(Infrastructure.Services.RetrieveAvailableVbusFileVersionsRequest request) {
            return base.Channel.RetrieveAvailableVbusFileVersions(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.FenrarioTelematicsVbusFileVersion[] RetrieveAvailableVbusFileVersions(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            Infrastructure.Services.RetrieveAvailableVbusFileVersionsRequest inValue = new Infrastructure.Services.RetrieveAvailableVbusFileVersionsRequest();
            inValue.SessionHeader = SessionHeader;
            Infrastructure.Services.RetrieveAvailableVbusFileVersionsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveAvailableVbusFileVersions(inValue);
            return retVal.RetrieveAvailableVbusFileVersionsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveTelematicsDeviceStatusesResponse Infrastructure.Services.IQueryService.RetrieveTelematicsDeviceStatuses(Infrastructure.Services.RetrieveTelematicsDeviceStatusesRequest request) {
            return base.Channel.RetrieveTelematicsDeviceStatuses(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveTelematicsDeviceStatusesResults RetrieveTelematicsDeviceStatuses(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrieveTelematicsDeviceStatusesOptions options) {
            Infrastructure.Services.RetrieveTelematicsDeviceStatusesRequest inValue = new Infrastructure.Services.RetrieveTelematicsDeviceStatusesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            Infrastructure.Services.RetrieveTelematicsDeviceStatusesResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveTelematicsDeviceStatuses(inValue);
            return retVal.RetrieveTelematicsDeviceStatusesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveTeleamticsDeviceStatusByKeyResponse Infrastructure.Services.IQueryService.RetrieveTeleamticsDeviceStatusByKey(Infrastructure.Services.RetrieveTeleamticsDeviceStatusByKeyRequest request) {
            return base.Channel.RetrieveTeleamticsDeviceStatusByKey(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceStatus RetrieveTeleamticsDeviceStatusByKey(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long telematicsDeviceEntityKey) {
            Infrastructure.Services.RetrieveTeleamticsDeviceStatusByKeyRequest inValue = new Infrastructure.Services.RetrieveTeleamticsDeviceStatusByKeyRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.telematicsDeviceEntityKey = telematicsDeviceEntityKey;
            Infrastructure.Services.RetrieveTeleamticsDeviceStatusByKeyResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveTeleamticsDeviceStatusByKey(inValue);
            return retVal.RetrieveTeleamticsDeviceStatusByKeyResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveMobileDeviceStatusesResponse Infrastructure.Services.IQueryService.RetrieveMobileDeviceStatuses(Infrastructure.Services.RetrieveMobileDeviceStatusesRequest request) {
            return base.Channel.RetrieveMobileDeviceStatuses(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.MobileDeviceStatus[] RetrieveMobileDeviceStatuses(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrieveMobileDeviceStatusesOptions options) {
            Infrastructure.Services.RetrieveMobileDeviceStatusesRequest inValue = new Infrastructure.Services.RetrieveMobileDeviceStatusesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            Infrastructure.Services.RetrieveMobileDeviceStatusesResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveMobileDeviceStatuses(inValue);
            return retVal.RetrieveMobileDeviceStatusesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveMobileDeviceStatusesPagedResponse Infrastructure.Services.IQueryService.RetrieveMobileDeviceStatusesPaged(Infrastructure.Services.RetrieveMobileDeviceStatusesPagedRequest request) {
            return base.Channel.RetrieveMobileDeviceStatusesPaged(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveMobileDeviceStatusesResults RetrieveMobileDeviceStatusesPaged(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrieveMobileDeviceStatusesOptions options) {
            Infrastructure.Services.RetrieveMobileDeviceStatusesPagedRequest inValue = new Infrastructure.Services.RetrieveMobileDeviceStatusesPagedRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            Infrastructure.Services.RetrieveMobileDeviceStatusesPagedResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveMobileDeviceStatusesPaged(inValue);
            return retVal.RetrieveMobileDeviceStatusesPagedResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveMobileDeviceStatusByKeyResponse Infrastructure.Services.IQueryService.RetrieveMobileDeviceStatusByKey(Infrastructure.Services.RetrieveMobileDeviceStatusByKeyRequest request) {
            return base.Channel.RetrieveMobileDeviceStatusByKey(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.MobileDeviceStatus RetrieveMobileDeviceStatusByKey(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long mobileDeviceEntityKey) {
            Infrastructure.Services.RetrieveMobileDeviceStatusByKeyRequest inValue = new Infrastructure.Services.RetrieveMobileDeviceStatusByKeyRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.mobileDeviceEntityKey = mobileDeviceEntityKey;
            Infrastructure.Services.RetrieveMobileDeviceStatusByKeyResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveMobileDeviceStatusByKey(inValue);
            return retVal.RetrieveMobileDeviceStatusByKeyResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveDataFeedStatusResponse Infrastructure.Services.IQueryService.RetrieveDataFeedStatus(Infrastructure.Services.RetrieveDataFeedStatusRequest request) {
            return base.Channel.RetrieveDataFeedStatus(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveDataFeedStatusResult RetrieveDataFeedStatus(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RetrieveDataFeedStatusOptions options) {
            Infrastructure.Services.RetrieveDataFeedStatusRequest inValue = new Infrastructure.Services.RetrieveDataFeedStatusRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.options = options;
            Infrastructure.Services.RetrieveDataFeedStatusResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveDataFeedStatus(inValue);
            return retVal.RetrieveDataFeedStatusResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveNavRecalculationDetailsResponse Infrastructure.Services.IQueryService.RetrieveNavRecalculationDetails(Infrastructure.Services.RetrieveNavRecalculationDetailsRequest request) {
            return base.Channel.RetrieveNavRecalculationDetails(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveNavRecalculationDetailsResult RetrieveNavRecalculationDetails(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrieveNavRecalculationDetailsOptions options) {
            Infrastructure.Services.RetrieveNavRecalculationDetailsRequest inValue = new Infrastructure.Services.RetrieveNavRecalculationDetailsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            Infrastructure.Services.RetrieveNavRecalculationDetailsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveNavRecalculationDetails(inValue);
            return retVal.RetrieveNavRecalculationDetailsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveUserSettingsResponse Infrastructure.Services.IQueryService.RetrieveUserSettings(Infrastructure.Services.RetrieveUserSettingsRequest request) {
            return base.Channel.RetrieveUserSettings(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.UserSettings RetrieveUserSettings(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            Infrastructure.Services.RetrieveUserSettingsRequest inValue = new Infrastructure.Services.RetrieveUserSettingsRequest();
            inValue.SessionHeader = SessionHeader;
            Infrastructure.Services.RetrieveUserSettingsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveUserSettings(inValue);
            return retVal.RetrieveUserSettingsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrievePerformanceMonitoringInfoResponse Infrastructure.Services.IQueryService.RetrievePerformanceMonitoringInfo(Infrastructure.Services.RetrievePerformanceMonitoringInfoRequest request) {
            return base.Channel.RetrievePerformanceMonitoringInfo(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrievePerformanceMonitoringInfoResult RetrievePerformanceMonitoringInfo(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrievePerformanceMonitoringInfoOptions options) {
            Infrastructure.Services.RetrievePerformanceMonitoringInfoRequest inValue = new Infrastructure.Services.RetrievePerformanceMonitoringInfoRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            Infrastructure.Services.RetrievePerformanceMonitoringInfoResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrievePerformanceMonitoringInfo(inValue);
            return retVal.RetrievePerformanceMonitoringInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrievePerformanceMonitoringAggregateDataResponse Infrastructure.Services.IQueryService.RetrievePerformanceMonitoringAggregateData(Infrastructure.Services.RetrievePerformanceMonitoringAggregateDataRequest request) {
            return base.Channel.RetrievePerformanceMonitoringAggregateData(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrievePerformanceMonitoringAggregateResult RetrievePerformanceMonitoringAggregateData(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrievePerformanceMonitoringAggregateOptions options) {
            Infrastructure.Services.RetrievePerformanceMonitoringAggregateDataRequest inValue = new Infrastructure.Services.RetrievePerformanceMonitoringAggregateDataRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            Infrastructure.Services.RetrievePerformanceMonitoringAggregateDataResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrievePerformanceMonitoringAggregateData(inValue);
            return retVal.RetrievePerformanceMonitoringAggregateDataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveEquipmentTelematicsDeviceAssociationResponse Infrastructure.Services.IQueryService.RetrieveEquipmentTelematicsDeviceAssociation(Infrastructure.Services.RetrieveEquipmentTelematicsDeviceAssociationRequest request) {
            return base.Channel.RetrieveEquipmentTelematicsDeviceAssociation(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.LookupEquipmentResult RetrieveEquipmentTelematicsDeviceAssociation(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.LookupEquipmentOptions options) {
            Infrastructure.Services.RetrieveEquipmentTelematicsDeviceAssociationRequest inValue = new Infrastructure.Services.RetrieveEquipmentTelematicsDeviceAssociationRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            Infrastructure.Services.RetrieveEquipmentTelematicsDeviceAssociationResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveEquipmentTelematicsDeviceAssociation(inValue);
            return retVal.RetrieveEquipmentTelematicsDeviceAssociationResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveRoutePositionsResponse Infrastructure.Services.IQueryService.RetrieveRoutePositions(Infrastructure.Services.RetrieveRoutePositionsRequest request) {
            return base.Channel.RetrieveRoutePositions(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RoutePosition[] RetrieveRoutePositions(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrievalOptions options) {
            Infrastructure.Services.RetrieveRoutePositionsRequest inValue = new Infrastructure.Services.RetrieveRoutePositionsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            Infrastructure.Services.RetrieveRoutePositionsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveRoutePositions(inValue);
            return retVal.RetrieveRoutePositionsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveDefaultResourceExceptionRulesResponse Infrastructure.Services.IQueryService.RetrieveDefaultResourceExceptionRules(Infrastructure.Services.RetrieveDefaultResourceExceptionRulesRequest request) {
            return base.Channel.RetrieveDefaultResourceExceptionRules(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.ResourceExceptionRuleEx[] RetrieveDefaultResourceExceptionRules(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext) {
            Infrastructure.Services.RetrieveDefaultResourceExceptionRulesRequest inValue = new Infrastructure.Services.RetrieveDefaultResourceExceptionRulesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            Infrastructure.Services.RetrieveDefaultResourceExceptionRulesResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveDefaultResourceExceptionRules(inValue);
            return retVal.RetrieveDefaultResourceExceptionRulesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveWorkerOverviewResponse Infrastructure.Services.IQueryService.RetrieveWorkerOverview(Infrastructure.Services.RetrieveWorkerOverviewRequest request) {
            return base.Channel.RetrieveWorkerOverview(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveWorkerOverviewResult RetrieveWorkerOverview(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrieveWorkerOverviewOptions options) {
            Infrastructure.Services.RetrieveWorkerOverviewRequest inValue = new Infrastructure.Services.RetrieveWorkerOverviewRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            Infrastructure.Services.RetrieveWorkerOverviewResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveWorkerOverview(inValue);
            return retVal.RetrieveWorkerOverviewResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveOperationalMetricsResponse Infrastructure.Services.IQueryService.RetrieveOperationalMetrics(Infrastructure.Services.RetrieveOperationalMetricsRequest request) {
            return base.Channel.RetrieveOperationalMetrics(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.OperationalMetrics RetrieveOperationalMetrics(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrieveOperationalMetricsOptions options) {
            Infrastructure.Services.RetrieveOperationalMetricsRequest inValue = new Infrastructure.Services.RetrieveOperationalMetricsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            Infrastructure.Services.RetrieveOperationalMetricsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveOperationalMetrics(inValue);
            return retVal.RetrieveOperationalMetricsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveOperationalSessionsTerritoryCountResponse Infrastructure.Services.IQueryService.RetrieveOperationalSessionsTerritoryCount(Infrastructure.Services.RetrieveOperationalSessionsTerritoryCountRequest request) {
            return base.Channel.RetrieveOperationalSessionsTerritoryCount(request);
        }
        
        public long RetrieveOperationalSessionsTerritoryCount(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            Infrastructure.Services.RetrieveOperationalSessionsTerritoryCountRequest inValue = new Infrastructure.Services.RetrieveOperationalSessionsTerritoryCountRequest();
            inValue.SessionHeader = SessionHeader;
            Infrastructure.Services.RetrieveOperationalSessionsTerritoryCountResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveOperationalSessionsTerritoryCount(inValue);
            return retVal.RetrieveOperationalSessionsTerritoryCountResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveCustomerPlanningLicenseInfoResponse Infrastructure.Services.IQueryService.RetrieveCustomerPlanningLicenseInfo(Infrastructure.Services.RetrieveCustomerPlanningLicenseInfoRequest request) {
            return base.Channel.RetrieveCustomerPlanningLicenseInfo(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.CustomerPlanningLicenseInfo RetrieveCustomerPlanningLicenseInfo(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            Infrastructure.Services.RetrieveCustomerPlanningLicenseInfoRequest inValue = new Infrastructure.Services.RetrieveCustomerPlanningLicenseInfoRequest();
            inValue.SessionHeader = SessionHeader;
            Infrastructure.Services.RetrieveCustomerPlanningLicenseInfoResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveCustomerPlanningLicenseInfo(inValue);
            return retVal.RetrieveCustomerPlanningLicenseInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveEquipmentOverviewListResponse Infrastructure.Services.IQueryService.RetrieveEquipmentOverviewList(Infrastructure.Services.RetrieveEquipmentOverviewListRequest request) {
            return base.Channel.RetrieveEquipmentOverviewList(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveEquipmentOverviewListResult RetrieveEquipmentOverviewList(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrieveEquipmentOverviewListOptions options) {
            Infrastructure.Services.RetrieveEquipmentOverviewListRequest inValue = new Infrastructure.Services.RetrieveEquipmentOverviewListRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            Infrastructure.Services.RetrieveEquipmentOverviewListResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveEquipmentOverviewList(inValue);
            return retVal.RetrieveEquipmentOverviewListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveRelevantDownloadableClientApplicationVersionsResponse Infrastructure.Services.IQueryService.RetrieveRelevantDownloadableClientApplicationVersions(Infrastructure.Services.RetrieveRelevantDownloadableClientApplicationVersionsRequest request) {
            return base.Channel.RetrieveRelevantDownloadableClientApplicationVersions(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.ClientApplicationVersion[] RetrieveRelevantDownloadableClientApplicationVersions(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, string mobileDeviceIdentifier) {
            Infrastructure.Services.RetrieveRelevantDownloadableClientApplicationVersionsRequest inValue = new Infrastructure.Services.RetrieveRelevantDownloadableClientApplicationVersionsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.mobileDeviceIdentifier = mobileDeviceIdentifier;
            Infrastructure.Services.RetrieveRelevantDownloadableClientApplicationVersionsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveRelevantDownloadableClientApplicationVersions(inValue);
            return retVal.RetrieveRelevantDownloadableClientApplicationVersionsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveAllClientApplicationsResponse Infrastructure.Services.IQueryService.RetrieveAllClientApplications(Infrastructure.Services.RetrieveAllClientApplicationsRequest request) {
            return base.Channel.RetrieveAllClientApplications(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.ClientApplication[] RetrieveAllClientApplications(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            Infrastructure.Services.RetrieveAllClientApplicationsRequest inValue = new Infrastructure.Services.RetrieveAllClientApplicationsRequest();
            inValue.SessionHeader = SessionHeader;
            Infrastructure.Services.RetrieveAllClientApplicationsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveAllClientApplications(inValue);
            return retVal.RetrieveAllClientApplicationsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveAuditRecordsForEntityResponse Infrastructure.Services.IQueryService.RetrieveAuditRecordsForEntity(Infrastructure.Services.RetrieveAuditRecordsForEntityRequest request) {
            return base.Channel.RetrieveAuditRecordsForEntity(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.AuditRecord[] RetrieveAuditRecordsForEntity(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, string entityName, long entityKey) {
            Infrastructure.Services.RetrieveAuditRecordsForEntityRequest inValue = new Infrastructure.Services.RetrieveAuditRecordsForEntityRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.entityName = entityName;
            inValue.entityKey = entityKey;
            Infrastructure.Services.RetrieveAuditRecordsForEntityResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveAuditRecordsForEntity(inValue);
            return retVal.RetrieveAuditRecordsForEntityResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveAutonomousDispatchStatusResponse Infrastructure.Services.IQueryService.RetrieveAutonomousDispatchStatus(Infrastructure.Services.RetrieveAutonomousDispatchStatusRequest request) {
            return base.Channel.RetrieveAutonomousDispatchStatus(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.AutonomousDispatchStatusResult RetrieveAutonomousDispatchStatus(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regonContext) {
            Infrastructure.Services.RetrieveAutonomousDispatchStatusRequest inValue = new Infrastructure.Services.RetrieveAutonomousDispatchStatusRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regonContext = regonContext;
            Infrastructure.Services.RetrieveAutonomousDispatchStatusResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveAutonomousDispatchStatus(inValue);
            return retVal.RetrieveAutonomousDispatchStatusResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveNearbyLocationsResponse Infrastructure.Services.IQueryService.RetrieveNearbyLocations(Infrastructure.Services.RetrieveNearbyLocationsRequest request) {
            return base.Channel.RetrieveNearbyLocations(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrievalResults RetrieveNearbyLocations(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.FindNearbyLocationsOptions options) {
            Infrastructure.Services.RetrieveNearbyLocationsRequest inValue = new Infrastructure.Services.RetrieveNearbyLocationsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            Infrastructure.Services.RetrieveNearbyLocationsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveNearbyLocations(inValue);
            return retVal.RetrieveNearbyLocationsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveActiveRoutesResponse Infrastructure.Services.IQueryService.RetrieveActiveRoutes(Infrastructure.Services.RetrieveActiveRoutesRequest request) {
            return base.Channel.RetrieveActiveRoutes(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.Route[] RetrieveActiveRoutes(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RetrieveActiveRouteOptions options) {
            Infrastructure.Services.RetrieveActiveRoutesRequest inValue = new Infrastructure.Services.RetrieveActiveRoutesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.options = options;
            Infrastructure.Services.RetrieveActiveRoutesResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveActiveRoutes(inValue);
            return retVal.RetrieveActiveRoutesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.GetOrdersIdentifierResultsResponse Infrastructure.Services.IQueryService.GetOrdersIdentifierResults(Infrastructure.Services.GetOrdersIdentifierResultsRequest request) {
            return base.Channel.GetOrdersIdentifierResults(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.OrderIdentifierResult[] GetOrdersIdentifierResults(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long routingSessionPkey, int pageSize, int pageIndex) {
            Infrastructure.Services.GetOrdersIdentifierResultsRequest inValue = new Infrastructure.Services.GetOrdersIdentifierResultsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.routingSessionPkey = routingSessionPkey;
            inValue.pageSize = pageSize;
            inValue.pageIndex = pageIndex;
            Infrastructure.Services.GetOrdersIdentifierResultsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).GetOrdersIdentifierResults(inValue);
            return retVal.GetOrdersIdentifierResultsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveRegionContextInfoResponse Infrastructure.Services.IQueryService.RetrieveRegionContextInfo(Infrastructure.Services.RetrieveRegionContextInfoRequest request) {
            return base.Channel.RetrieveRegionContextInfo(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RegionContextInfo RetrieveRegionContextInfo(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long regionPkey) {
            Infrastructure.Services.RetrieveRegionContextInfoRequest inValue = new Infrastructure.Services.RetrieveRegionContextInfoRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionPkey = regionPkey;
            Infrastructure.Services.RetrieveRegionContextInfoResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveRegionContextInfo(inValue);
            return retVal.RetrieveRegionContextInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveRecurringOrdersWithUpdatedGeocodeBySessionResponse Infrastructure.Services.IQueryService.RetrieveRecurringOrdersWithUpdatedGeocodeBySession(Infrastructure.Services.RetrieveRecurringOrdersWithUpdatedGeocodeBySessionRequest request) {
            return base.Channel.RetrieveRecurringOrdersWithUpdatedGeocodeBySession(request);
        }
        
        public long[] RetrieveRecurringOrdersWithUpdatedGeocodeBySession(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long sessionPkey) {
            Infrastructure.Services.RetrieveRecurringOrdersWithUpdatedGeocodeBySessionRequest inValue = new Infrastructure.Services.RetrieveRecurringOrdersWithUpdatedGeocodeBySessionRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.sessionPkey = sessionPkey;
            Infrastructure.Services.RetrieveRecurringOrdersWithUpdatedGeocodeBySessionResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveRecurringOrdersWithUpdatedGeocodeBySession(inValue);
            return retVal.RetrieveRecurringOrdersWithUpdatedGeocodeBySessionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveTrashCorrespondenceResponse Infrastructure.Services.IQueryService.RetrieveTrashCorrespondence(Infrastructure.Services.RetrieveTrashCorrespondenceRequest request) {
            return base.Channel.RetrieveTrashCorrespondence(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.Correspondence[] RetrieveTrashCorrespondence(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.CorrespondencePropertyOptions propertyOptions, Fenrario.Apex.Client.Common.Core.Models.RetrieveCorrespondenceArgs args) {
            Infrastructure.Services.RetrieveTrashCorrespondenceRequest inValue = new Infrastructure.Services.RetrieveTrashCorrespondenceRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.propertyOptions = propertyOptions;
            inValue.args = args;
            Infrastructure.Services.RetrieveTrashCorrespondenceResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveTrashCorrespondence(inValue);
            return retVal.RetrieveTrashCorrespondenceResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveCorrespondenceForWorkerResponse Infrastructure.Services.IQueryService.RetrieveCorrespondenceForWorker(Infrastructure.Services.RetrieveCorrespondenceForWorkerRequest request) {
            return base.Channel.RetrieveCorrespondenceForWorker(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveCorrespondenceForWorkerResult RetrieveCorrespondenceForWorker(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RetrieveCorrespondenceForWorkerOptions options) {
            Infrastructure.Services.RetrieveCorrespondenceForWorkerRequest inValue = new Infrastructure.Services.RetrieveCorrespondenceForWorkerRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.options = options;
            Infrastructure.Services.RetrieveCorrespondenceForWorkerResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveCorrespondenceForWorker(inValue);
            return retVal.RetrieveCorrespondenceForWorkerResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.GetNumberOfUnacknowledgedRouteNotesResponse Infrastructure.Services.IQueryService.GetNumberOfUnacknowledgedRouteNotes(Infrastructure.Services.GetNumberOfUnacknowledgedRouteNotesRequest request) {
            return base.Channel.GetNumberOfUnacknowledgedRouteNotes(request);
        }
        
        public int GetNumberOfUnacknowledgedRouteNotes(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext context, System.DateTime startTime) {
            Infrastructure.Services.GetNumberOfUnacknowledgedRouteNotesRequest inValue = new Infrastructure.Services.GetNumberOfUnacknowledgedRouteNotesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.context = context;
            inValue.startTime = startTime;
            Infrastructure.Services.GetNumberOfUnacknowledgedRouteNotesResponse retVal = ((Infrastructure.Services.IQueryService)(this)).GetNumberOfUnacknowledgedRouteNotes(inValue);
            return retVal.GetNumberOfUnacknowledgedRouteNotesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveKpisResponse Infrastructure.Services.IQueryService.RetrieveKpis(Infrastructure.Services.RetrieveKpisRequest request) {
            return base.Channel.RetrieveKpis(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.KpiQueryResult RetrieveKpis(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.KpiQuery[] queries) {
            Infrastructure.Services.RetrieveKpisRequest inValue = new Infrastructure.Services.RetrieveKpisRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.queries = queries;
            Infrastructure.Services.RetrieveKpisResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveKpis(inValue);
            return retVal.RetrieveKpisResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveKpiDataResponse Infrastructure.Services.IQueryService.RetrieveKpiData(Infrastructure.Services.RetrieveKpiDataRequest request) {
            return base.Channel.RetrieveKpiData(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.DataWarehouseKpiResult RetrieveKpiData(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.DataWarehouseKpiBase kpiBaseDto, Fenrario.Apex.Client.Common.Core.Models.MeasureUnitOptions measureUnitOptionsDto) {
            Infrastructure.Services.RetrieveKpiDataRequest inValue = new Infrastructure.Services.RetrieveKpiDataRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.kpiBaseDto = kpiBaseDto;
            inValue.measureUnitOptionsDto = measureUnitOptionsDto;
            Infrastructure.Services.RetrieveKpiDataResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveKpiData(inValue);
            return retVal.RetrieveKpiDataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveKpiQueryResultsResponse Infrastructure.Services.IQueryService.RetrieveKpiQueryResults(Infrastructure.Services.RetrieveKpiQueryResultsRequest request) {
            return base.Channel.RetrieveKpiQueryResults(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.KpiQueryResults RetrieveKpiQueryResults(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.KpiQuery[] queries) {
            Infrastructure.Services.RetrieveKpiQueryResultsRequest inValue = new Infrastructure.Services.RetrieveKpiQueryResultsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.queries = queries;
            Infrastructure.Services.RetrieveKpiQueryResultsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveKpiQueryResults(inValue);
            return retVal.RetrieveKpiQueryResultsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveKpiExecutionJobResultResponse Infrastructure.Services.IQueryService.RetrieveKpiExecutionJobResult(Infrastructure.Services.RetrieveKpiExecutionJobResultRequest request) {
            return base.Channel.RetrieveKpiExecutionJobResult(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.DataWarehouseKpiExecutionJobInfo RetrieveKpiExecutionJobResult(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long kpiExecutionJobEntityKey) {
            Infrastructure.Services.RetrieveKpiExecutionJobResultRequest inValue = new Infrastructure.Services.RetrieveKpiExecutionJobResultRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.kpiExecutionJobEntityKey = kpiExecutionJobEntityKey;
            Infrastructure.Services.RetrieveKpiExecutionJobResultResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveKpiExecutionJobResult(inValue);
            return retVal.RetrieveKpiExecutionJobResultResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.CancelKpiExecutionJobResponse Infrastructure.Services.IQueryService.CancelKpiExecutionJob(Infrastructure.Services.CancelKpiExecutionJobRequest request) {
            return base.Channel.CancelKpiExecutionJob(request);
        }
        
        public void CancelKpiExecutionJob(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long kpiExecutionJobEntityKey) {
            Infrastructure.Services.CancelKpiExecutionJobRequest inValue = new Infrastructure.Services.CancelKpiExecutionJobRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.kpiExecutionJobEntityKey = kpiExecutionJobEntityKey;
            Infrastructure.Services.CancelKpiExecutionJobResponse retVal = ((Infrastructure.Services.IQueryService)(this)).CancelKpiExecutionJob(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveDataWarehouseMetadataResponse Infrastructure.Services.IQueryService.RetrieveDataWarehouseMetadata(Infrastructure.Services.RetrieveDataWarehouseMetadataRequest request) {
            return base.Channel.RetrieveDataWarehouseMetadata(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.DataWarehouseMetadata RetrieveDataWarehouseMetadata(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            Infrastructure.Services.RetrieveDataWarehouseMetadataRequest inValue = new Infrastructure.Services.RetrieveDataWarehouseMetadataRequest();
            inValue.SessionHeader = SessionHeader;
            Infrastructure.Services.RetrieveDataWarehouseMetadataResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveDataWarehouseMetadata(inValue);
            return retVal.RetrieveDataWarehouseMetadataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RetrieveAllMeasureMetadataResponse Infrastructure.Services.IQueryService.RetrieveAllMeasureMetadata(Infrastructure.Services.RetrieveAllMeasureMetadataRequest request) {
            return base.Channel.RetrieveAllMeasureMetadata(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.MeasureMetadata[] RetrieveAllMeasureMetadata(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            Infrastructure.Services.RetrieveAllMeasureMetadataRequest inValue = new Infrastructure.Services.RetrieveAllMeasureMetadataRequest();
            inValue.SessionHeader = SessionHeader;
            Infrastructure.Services.RetrieveAllMeasureMetadataResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RetrieveAllMeasureMetadata(inValue);
            return retVal.RetrieveAllMeasureMetadataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.ClearDataWarehouseResponse Infrastructure.Services.IQueryService.ClearDataWarehouse(Infrastructure.Services.ClearDataWarehouseRequest request) {
            return base.Channel.ClearDataWarehouse(request);
        }
        
        public void ClearDataWarehouse(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            Infrastructure.Services.ClearDataWarehouseRequest inValue = new Infrastructure.Services.ClearDataWarehouseRequest();
            inValue.SessionHeader = SessionHeader;
            Infrastructure.Services.ClearDataWarehouseResponse retVal = ((Infrastructure.Services.IQueryService)(this)).ClearDataWarehouse(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.AssignDataWarehouseHierarchyToOpUnitsResponse Infrastructure.Services.IQueryService.AssignDataWarehouseHierarchyToOpUnits(Infrastructure.Services.AssignDataWarehouseHierarchyToOpUnitsRequest request) {
            return base.Channel.AssignDataWarehouseHierarchyToOpUnits(request);
        }
        
        public void AssignDataWarehouseHierarchyToOpUnits(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.AssignDataWarehouseHierarchyToOpUnitsOptions options) {
            Infrastructure.Services.AssignDataWarehouseHierarchyToOpUnitsRequest inValue = new Infrastructure.Services.AssignDataWarehouseHierarchyToOpUnitsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.options = options;
            Infrastructure.Services.AssignDataWarehouseHierarchyToOpUnitsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).AssignDataWarehouseHierarchyToOpUnits(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.RefreshParentsForDepotOpUnitsResponse Infrastructure.Services.IQueryService.RefreshParentsForDepotOpUnits(Infrastructure.Services.RefreshParentsForDepotOpUnitsRequest request) {
            return base.Channel.RefreshParentsForDepotOpUnits(request);
        }
        
        public void RefreshParentsForDepotOpUnits(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            Infrastructure.Services.RefreshParentsForDepotOpUnitsRequest inValue = new Infrastructure.Services.RefreshParentsForDepotOpUnitsRequest();
            inValue.SessionHeader = SessionHeader;
            Infrastructure.Services.RefreshParentsForDepotOpUnitsResponse retVal = ((Infrastructure.Services.IQueryService)(this)).RefreshParentsForDepotOpUnits(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.GenerateDataWarehouseSampleDataResponse Infrastructure.Services.IQueryService.GenerateDataWarehouseSampleData(Infrastructure.Services.GenerateDataWarehouseSampleDataRequest request) {
            return base.Channel.GenerateDataWarehouseSampleData(request);
        }
        
        public void GenerateDataWarehouseSampleData(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, int numDaysData, string startDate, int routesPerDay, int stopsPerRoute, bool useOperationalHierarchy) {
            Infrastructure.Services.GenerateDataWarehouseSampleDataRequest inValue = new Infrastructure.Services.GenerateDataWarehouseSampleDataRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.numDaysData = numDaysData;
            inValue.startDate = startDate;
            inValue.routesPerDay = routesPerDay;
            inValue.stopsPerRoute = stopsPerRoute;
            inValue.useOperationalHierarchy = useOperationalHierarchy;
            Infrastructure.Services.GenerateDataWarehouseSampleDataResponse retVal = ((Infrastructure.Services.IQueryService)(this)).GenerateDataWarehouseSampleData(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.GenerateSampleDataForDataWarehouseResponse Infrastructure.Services.IQueryService.GenerateSampleDataForDataWarehouse(Infrastructure.Services.GenerateSampleDataForDataWarehouseRequest request) {
            return base.Channel.GenerateSampleDataForDataWarehouse(request);
        }
        
        public void GenerateSampleDataForDataWarehouse(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.SampleDataGeneratorParameters parameters) {
            Infrastructure.Services.GenerateSampleDataForDataWarehouseRequest inValue = new Infrastructure.Services.GenerateSampleDataForDataWarehouseRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            Infrastructure.Services.GenerateSampleDataForDataWarehouseResponse retVal = ((Infrastructure.Services.IQueryService)(this)).GenerateSampleDataForDataWarehouse(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.TriggerDataWarehouseIntegratorResponse Infrastructure.Services.IQueryService.TriggerDataWarehouseIntegrator(Infrastructure.Services.TriggerDataWarehouseIntegratorRequest request) {
            return base.Channel.TriggerDataWarehouseIntegrator(request);
        }
        
        public void TriggerDataWarehouseIntegrator(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            Infrastructure.Services.TriggerDataWarehouseIntegratorRequest inValue = new Infrastructure.Services.TriggerDataWarehouseIntegratorRequest();
            inValue.SessionHeader = SessionHeader;
            Infrastructure.Services.TriggerDataWarehouseIntegratorResponse retVal = ((Infrastructure.Services.IQueryService)(this)).TriggerDataWarehouseIntegrator(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Infrastructure.Services.SynchronizeOperationsHierarchyResponse Infrastructure.Services.IQueryService.SynchronizeOperationsHierarchy(Infrastructure.Services.SynchronizeOperationsHierarchyRequest request) {
            return base.Channel.SynchronizeOperationsHierarchy(request);
        }
        
        public void SynchronizeOperationsHierarchy(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            Infrastructure.Services.SynchronizeOperationsHierarchyRequest inValue = new Infrastructure.Services.SynchronizeOperationsHierarchyRequest();
            inValue.SessionHeader = SessionHeader;
            Infrastructure.Services.SynchronizeOperationsHierarchyResponse retVal = ((Infrastructure.Services.IQueryService)(this)).SynchronizeOperationsHierarchy(inValue);
        }
    }
}
