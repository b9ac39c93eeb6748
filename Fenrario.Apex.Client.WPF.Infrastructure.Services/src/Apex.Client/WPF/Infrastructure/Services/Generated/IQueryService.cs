namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    
    
    // The contract of the Apex server's QueryService, as the generated QueryServiceClient and its callers use it.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://fenrario.com/apex/", ConfigurationName="Fenrario.Apex.Client.WPF.Infrastructure.Services.IQueryService")]
    public interface IQueryService {
        
        // CODEGEN: Generating message contract since message IsCustomHierarchyEnabledRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/IsCustomHierarchyEnabled", ReplyAction="http://fenrario.com/apex/IQueryService/IsCustomHierarchyEnabledResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/IsCustomHierarchyEnabledTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/IsCustomHierarchyEnabledListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        IsCustomHierarchyEnabledResponse IsCustomHierarchyEnabled(IsCustomHierarchyEnabledRequest request);
        
        // CODEGEN: Generating message contract since message ExportKpiRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/ExportKpi", ReplyAction="http://fenrario.com/apex/IQueryService/ExportKpiResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/ExportKpiTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/ExportKpiListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ExportKpiResponse ExportKpi(ExportKpiRequest request);
        
        // CODEGEN: Generating message contract since message GetUserKpiExportsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/GetUserKpiExports", ReplyAction="http://fenrario.com/apex/IQueryService/GetUserKpiExportsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/GetUserKpiExportsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/GetUserKpiExportsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        GetUserKpiExportsResponse GetUserKpiExports(GetUserKpiExportsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveKpiDownloadFileRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveKpiDownloadFile", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveKpiDownloadFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveKpiDownloadFileTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveKpiDownloadFileListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveKpiDownloadFileResponse RetrieveKpiDownloadFile(RetrieveKpiDownloadFileRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveDataWarehouseMaxDownloadDaysRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveDataWarehouseMaxDownloadDays", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveDataWarehouseMaxDownloadDaysResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveDataWarehouseMaxDownloadDaysTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveDataWarehouseMaxDownloadDaysListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveDataWarehouseMaxDownloadDaysResponse RetrieveDataWarehouseMaxDownloadDays(RetrieveDataWarehouseMaxDownloadDaysRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveActiveAlertInfoRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveActiveAlertInfo", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveActiveAlertInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveActiveAlertInfoTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveActiveAlertInfoListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveActiveAlertInfoResponse RetrieveActiveAlertInfo(RetrieveActiveAlertInfoRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveActiveAlertWebAppUrlRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveActiveAlertWebAppUrl", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveActiveAlertWebAppUrlResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveActiveAlertWebAppUrlTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveActiveAlertWebAppUrlListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveActiveAlertWebAppUrlResponse RetrieveActiveAlertWebAppUrl(RetrieveActiveAlertWebAppUrlRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveActiveAlertWebAppSignupUrlRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveActiveAlertWebAppSignupUrl", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveActiveAlertWebAppSignupUrlResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveActiveAlertWebAppSignupUrlTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveActiveAlertWebAppSignupUrlListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveActiveAlertWebAppSignupUrlResponse RetrieveActiveAlertWebAppSignupUrl(RetrieveActiveAlertWebAppSignupUrlRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveOrderInfosRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveOrderInfos", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveOrderInfosResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveOrderInfosTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveOrderInfosListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveOrderInfosResponse RetrieveOrderInfos(RetrieveOrderInfosRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveOrderInfosExRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveOrderInfosEx", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveOrderInfosExResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveOrderInfosExTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveOrderInfosExListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveOrderInfosExResponse RetrieveOrderInfosEx(RetrieveOrderInfosExRequest request);
        
        // CODEGEN: Generating message contract since message MultiRetrieveRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/MultiRetrieve", ReplyAction="http://fenrario.com/apex/IQueryService/MultiRetrieveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/MultiRetrieveTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/MultiRetrieveListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MultiRetrieveResponse MultiRetrieve(MultiRetrieveRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/Retrieve", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveResponse Retrieve(RetrieveRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveLiteRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveLite", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveLiteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveLiteTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveLiteListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveLiteResponse RetrieveLite(RetrieveLiteRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveDiscussionsByEntityRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveDiscussionsByEntity", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveDiscussionsByEntityResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveDiscussionsByEntityTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveDiscussionsByEntityListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveDiscussionsByEntityResponse RetrieveDiscussionsByEntity(RetrieveDiscussionsByEntityRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveDiscussionNotificationsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveDiscussionNotifications", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveDiscussionNotificationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveDiscussionNotificationsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveDiscussionNotificationsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveDiscussionNotificationsResponse RetrieveDiscussionNotifications(RetrieveDiscussionNotificationsRequest request);
        
        // CODEGEN: Generating message contract since message ResetUserDiscussionActivityRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/ResetUserDiscussionActivity", ReplyAction="http://fenrario.com/apex/IQueryService/ResetUserDiscussionActivityResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/ResetUserDiscussionActivityTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/ResetUserDiscussionActivityListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ResetUserDiscussionActivityResponse ResetUserDiscussionActivity(ResetUserDiscussionActivityRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveBusinessUnitsGrantingPermissionsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveBusinessUnitsGrantingPermissions", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveBusinessUnitsGrantingPermissionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveBusinessUnitsGrantingPermissionsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveBusinessUnitsGrantingPermissionsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveBusinessUnitsGrantingPermissionsResponse RetrieveBusinessUnitsGrantingPermissions(RetrieveBusinessUnitsGrantingPermissionsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveRegionsGrantingPermissionsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveRegionsGrantingPermissions", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveRegionsGrantingPermissionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveRegionsGrantingPermissionsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveRegionsGrantingPermissionsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveRegionsGrantingPermissionsResponse RetrieveRegionsGrantingPermissions(RetrieveRegionsGrantingPermissionsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveRegionsGrantingPermissionsWithParentRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveRegionsGrantingPermissionsWithParent", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveRegionsGrantingPermissionsWithParentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveRegionsGrantingPermissionsWithParentTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveRegionsGrantingPermissionsWithParentListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveRegionsGrantingPermissionsWithParentResponse RetrieveRegionsGrantingPermissionsWithParent(RetrieveRegionsGrantingPermissionsWithParentRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveRegionsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveRegions", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveRegionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveRegionsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveRegionsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveRegionsResponse RetrieveRegions(RetrieveRegionsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveOperationalRegionsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveOperationalRegions", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveOperationalRegionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveOperationalRegionsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveOperationalRegionsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveOperationalRegionsResponse RetrieveOperationalRegions(RetrieveOperationalRegionsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveUserPermissionsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveUserPermissions", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveUserPermissionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveUserPermissionsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveUserPermissionsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveUserPermissionsResponse RetrieveUserPermissions(RetrieveUserPermissionsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveVendorDataRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveVendorData", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveVendorDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveVendorDataTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveVendorDataListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveVendorDataResponse RetrieveVendorData(RetrieveVendorDataRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveResourceGroupsByCompanyIdRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveResourceGroupsByCompanyId", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveResourceGroupsByCompanyIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveResourceGroupsByCompanyIdTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveResourceGroupsByCompanyIdListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveResourceGroupsByCompanyIdResponse RetrieveResourceGroupsByCompanyId(RetrieveResourceGroupsByCompanyIdRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveReportsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveReports", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveReportsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveReportsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveReportsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveReportsResponse RetrieveReports(RetrieveReportsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveTransferableEntityNamesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveTransferableEntityNames", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveTransferableEntityNamesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveTransferableEntityNamesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveTransferableEntityNamesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveTransferableEntityNamesResponse RetrieveTransferableEntityNames(RetrieveTransferableEntityNamesRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveTransferableEntitiesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveTransferableEntities", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveTransferableEntitiesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveTransferableEntitiesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveTransferableEntitiesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveTransferableEntitiesResponse RetrieveTransferableEntities(RetrieveTransferableEntitiesRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveScorecardTemplateCriteriaInfoRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveScorecardTemplateCriteriaInfo", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveScorecardTemplateCriteriaInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveScorecardTemplateCriteriaInfoTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveScorecardTemplateCriteriaInfoListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveScorecardTemplateCriteriaInfoResponse RetrieveScorecardTemplateCriteriaInfo(RetrieveScorecardTemplateCriteriaInfoRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveTransferableEntityRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveTransferableEntity", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveTransferableEntityResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveTransferableEntityTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveTransferableEntityListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveTransferableEntityResponse RetrieveTransferableEntity(RetrieveTransferableEntityRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveUrlsForContextRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveUrlsForContext", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveUrlsForContextResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveUrlsForContextTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveUrlsForContextListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveUrlsForContextResponse RetrieveUrlsForContext(RetrieveUrlsForContextRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveSystemInfoRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveSystemInfo", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveSystemInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveSystemInfoTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveSystemInfoListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveSystemInfoResponse RetrieveSystemInfo(RetrieveSystemInfoRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveSystemInfoExRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveSystemInfoEx", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveSystemInfoExResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveSystemInfoExTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveSystemInfoExListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveSystemInfoExResponse RetrieveSystemInfoEx(RetrieveSystemInfoExRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveCountriesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveCountries", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveCountriesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveCountriesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveCountriesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveCountriesResponse RetrieveCountries(RetrieveCountriesRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveServiceLocationSubscriptionWorkersRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveServiceLocationSubscriptionWorkers", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveServiceLocationSubscriptionWorkersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveServiceLocationSubscriptionWorkersTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveServiceLocationSubscriptionWorkersListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveServiceLocationSubscriptionWorkersResponse RetrieveServiceLocationSubscriptionWorkers(RetrieveServiceLocationSubscriptionWorkersRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveWorkersAvailableServiceLocationSubscriptionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveWorkersAvailableServiceLocationSubscription", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveWorkersAvailableServiceLocationSubscriptionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveWorkersAvailableServiceLocationSubscriptionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveWorkersAvailableServiceLocationSubscriptionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveWorkersAvailableServiceLocationSubscriptionResponse RetrieveWorkersAvailableServiceLocationSubscription(RetrieveWorkersAvailableServiceLocationSubscriptionRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveLocationCommentsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveLocationComments", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveLocationCommentsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveLocationCommentsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveLocationCommentsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveLocationCommentsResponse RetrieveLocationComments(RetrieveLocationCommentsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveServiceLocationServiceStatisticsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveServiceLocationServiceStatistics", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveServiceLocationServiceStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveServiceLocationServiceStatisticsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveServiceLocationServiceStatisticsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveServiceLocationServiceStatisticsResponse RetrieveServiceLocationServiceStatistics(RetrieveServiceLocationServiceStatisticsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveServiceLocationServiceHistoryRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveServiceLocationServiceHistory", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveServiceLocationServiceHistoryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveServiceLocationServiceHistoryTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveServiceLocationServiceHistoryListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveServiceLocationServiceHistoryResponse RetrieveServiceLocationServiceHistory(RetrieveServiceLocationServiceHistoryRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveFuelLocationsUsingStoredProceduresRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveFuelLocationsUsingStoredProcedures", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveFuelLocationsUsingStoredProceduresResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveFuelLocationsUsingStoredProceduresTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveFuelLocationsUsingStoredProceduresListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveFuelLocationsUsingStoredProceduresResponse RetrieveFuelLocationsUsingStoredProcedures(RetrieveFuelLocationsUsingStoredProceduresRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveDispatchRouteSummaryStatisticsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveDispatchRouteSummaryStatistics", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveDispatchRouteSummaryStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveDispatchRouteSummaryStatisticsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveDispatchRouteSummaryStatisticsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveDispatchRouteSummaryStatisticsResponse RetrieveDispatchRouteSummaryStatistics(RetrieveDispatchRouteSummaryStatisticsRequest request);
        
        // CODEGEN: Generating message contract since message AuthenticateWorkerRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/AuthenticateWorker", ReplyAction="http://fenrario.com/apex/IQueryService/AuthenticateWorkerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/AuthenticateWorkerTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/AuthenticateWorkerListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        AuthenticateWorkerResponse AuthenticateWorker(AuthenticateWorkerRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveRouteSignaturesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveRouteSignatures", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveRouteSignaturesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveRouteSignaturesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveRouteSignaturesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveRouteSignaturesResponse RetrieveRouteSignatures(RetrieveRouteSignaturesRequest request);
        
        // CODEGEN: Generating message contract since message SearchRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/Search", ReplyAction="http://fenrario.com/apex/IQueryService/SearchResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/SearchTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/SearchListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SearchResponse Search(SearchRequest request);
        
        // CODEGEN: Generating message contract since message SearchByTypeRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/SearchByType", ReplyAction="http://fenrario.com/apex/IQueryService/SearchByTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/SearchByTypeTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/SearchByTypeListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SearchByTypeResponse SearchByType(SearchByTypeRequest request);
        
        // CODEGEN: Generating message contract since message ExecuteReportRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/ExecuteReport", ReplyAction="http://fenrario.com/apex/IQueryService/ExecuteReportResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/ExecuteReportTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/ExecuteReportListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ExecuteReportResponse ExecuteReport(ExecuteReportRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveDriverLogsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveDriverLogs", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveDriverLogsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveDriverLogsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveDriverLogsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveDriverLogsResponse RetrieveDriverLogs(RetrieveDriverLogsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveDriverLogEventsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveDriverLogEvents", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveDriverLogEventsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveDriverLogEventsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveDriverLogEventsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveDriverLogEventsResponse RetrieveDriverLogEvents(RetrieveDriverLogEventsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveUvaReportRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveUvaReport", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveUvaReportResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveUvaReportTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveUvaReportListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveUvaReportResponse RetrieveUvaReport(RetrieveUvaReportRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveDVIRResultsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveDVIRResults", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveDVIRResultsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveDVIRResultsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveDVIRResultsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveDVIRResultsResponse RetrieveDVIRResults(RetrieveDVIRResultsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveAvailableLevelsForRegionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveAvailableLevelsForRegion", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveAvailableLevelsForRegionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveAvailableLevelsForRegionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveAvailableLevelsForRegionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveAvailableLevelsForRegionResponse RetrieveAvailableLevelsForRegion(RetrieveAvailableLevelsForRegionRequest request);
        
        // CODEGEN: Generating message contract since message ExecuteScorecardRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/ExecuteScorecard", ReplyAction="http://fenrario.com/apex/IQueryService/ExecuteScorecardResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/ExecuteScorecardTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/ExecuteScorecardListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ExecuteScorecardResponse ExecuteScorecard(ExecuteScorecardRequest request);
        
        // CODEGEN: Generating message contract since message RequestSalesContactRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RequestSalesContact", ReplyAction="http://fenrario.com/apex/IQueryService/RequestSalesContactResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RequestSalesContactTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RequestSalesContactListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RequestSalesContactResponse RequestSalesContact(RequestSalesContactRequest request);
        
        // CODEGEN: Generating message contract since message ExecuteReportGroupRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/ExecuteReportGroup", ReplyAction="http://fenrario.com/apex/IQueryService/ExecuteReportGroupResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/ExecuteReportGroupTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/ExecuteReportGroupListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ExecuteReportGroupResponse ExecuteReportGroup(ExecuteReportGroupRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveLocalizedCulturesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveLocalizedCultures", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveLocalizedCulturesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveLocalizedCulturesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveLocalizedCulturesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveLocalizedCulturesResponse RetrieveLocalizedCultures(RetrieveLocalizedCulturesRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveSharedEntityAccessorsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveSharedEntityAccessors", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveSharedEntityAccessorsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveSharedEntityAccessorsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveSharedEntityAccessorsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveSharedEntityAccessorsResponse RetrieveSharedEntityAccessors(RetrieveSharedEntityAccessorsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveCustomFormsForRouteRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveCustomFormsForRoute", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveCustomFormsForRouteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveCustomFormsForRouteTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveCustomFormsForRouteListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveCustomFormsForRouteResponse RetrieveCustomFormsForRoute(RetrieveCustomFormsForRouteRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveRoutelessCustomFormsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveRoutelessCustomForms", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveRoutelessCustomFormsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveRoutelessCustomFormsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveRoutelessCustomFormsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveRoutelessCustomFormsResponse RetrieveRoutelessCustomForms(RetrieveRoutelessCustomFormsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveWorkerAlertAssignmentsForRouteRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveWorkerAlertAssignmentsForRoute", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveWorkerAlertAssignmentsForRouteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveWorkerAlertAssignmentsForRouteTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveWorkerAlertAssignmentsForRouteListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveWorkerAlertAssignmentsForRouteResponse RetrieveWorkerAlertAssignmentsForRoute(RetrieveWorkerAlertAssignmentsForRouteRequest request);
        
        // CODEGEN: Generating message contract since message ExecuteServicePatternAnalyzerRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/ExecuteServicePatternAnalyzer", ReplyAction="http://fenrario.com/apex/IQueryService/ExecuteServicePatternAnalyzerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/ExecuteServicePatternAnalyzerTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/ExecuteServicePatternAnalyzerListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ExecuteServicePatternAnalyzerResponse ExecuteServicePatternAnalyzer(ExecuteServicePatternAnalyzerRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveHosRuleSetsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveHosRuleSets", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveHosRuleSetsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveHosRuleSetsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveHosRuleSetsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveHosRuleSetsResponse RetrieveHosRuleSets(RetrieveHosRuleSetsRequest request);
        
        // CODEGEN: Generating message contract since message ValidateHosRuleSetsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/ValidateHosRuleSets", ReplyAction="http://fenrario.com/apex/IQueryService/ValidateHosRuleSetsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/ValidateHosRuleSetsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/ValidateHosRuleSetsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ValidateHosRuleSetsResponse ValidateHosRuleSets(ValidateHosRuleSetsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveEldComplianceDateRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveEldComplianceDate", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveEldComplianceDateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveEldComplianceDateTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveEldComplianceDateListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveEldComplianceDateResponse RetrieveEldComplianceDate(RetrieveEldComplianceDateRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveEquipmentProfileForTelematicsDeviceRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentProfileForTelematicsDevice", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveEquipmentProfileForTelematicsDeviceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentProfileForTelematicsDeviceTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentProfileForTelematicsDeviceListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveEquipmentProfileForTelematicsDeviceResponse RetrieveEquipmentProfileForTelematicsDevice(RetrieveEquipmentProfileForTelematicsDeviceRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveComplianceCountriesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveComplianceCountries", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveComplianceCountriesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveComplianceCountriesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveComplianceCountriesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveComplianceCountriesResponse RetrieveComplianceCountries(RetrieveComplianceCountriesRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveComplianceDriverLicenseCountriesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveComplianceDriverLicenseCountries", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveComplianceDriverLicenseCountriesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveComplianceDriverLicenseCountriesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveComplianceDriverLicenseCountriesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveComplianceDriverLicenseCountriesResponse RetrieveComplianceDriverLicenseCountries(RetrieveComplianceDriverLicenseCountriesRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveComplianceStateNamesForCountryRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveComplianceStateNamesForCountry", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveComplianceStateNamesForCountryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveComplianceStateNamesForCountryTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveComplianceStateNamesForCountryListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveComplianceStateNamesForCountryResponse RetrieveComplianceStateNamesForCountry(RetrieveComplianceStateNamesForCountryRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveIftaStateNamesForCountryRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveIftaStateNamesForCountry", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveIftaStateNamesForCountryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveIftaStateNamesForCountryTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveIftaStateNamesForCountryListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveIftaStateNamesForCountryResponse RetrieveIftaStateNamesForCountry(RetrieveIftaStateNamesForCountryRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveComplianceCompanySettingsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveComplianceCompanySettings", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveComplianceCompanySettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveComplianceCompanySettingsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveComplianceCompanySettingsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveComplianceCompanySettingsResponse RetrieveComplianceCompanySettings(RetrieveComplianceCompanySettingsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveDiagnosticTroubleCodeLibraryRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveDiagnosticTroubleCodeLibrary", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveDiagnosticTroubleCodeLibraryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveDiagnosticTroubleCodeLibraryTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveDiagnosticTroubleCodeLibraryListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveDiagnosticTroubleCodeLibraryResponse RetrieveDiagnosticTroubleCodeLibrary(RetrieveDiagnosticTroubleCodeLibraryRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveEquipmentMaintenanceInfoRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentMaintenanceInfo", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveEquipmentMaintenanceInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentMaintenanceInfoTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentMaintenanceInfoListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveEquipmentMaintenanceInfoResponse RetrieveEquipmentMaintenanceInfo(RetrieveEquipmentMaintenanceInfoRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveCurrentEquipmentStatusRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveCurrentEquipmentStatus", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveCurrentEquipmentStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveCurrentEquipmentStatusTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveCurrentEquipmentStatusListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveCurrentEquipmentStatusResponse RetrieveCurrentEquipmentStatus(RetrieveCurrentEquipmentStatusRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveEquipmentStatusRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentStatus", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveEquipmentStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentStatusTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentStatusListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveEquipmentStatusResponse RetrieveEquipmentStatus(RetrieveEquipmentStatusRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveEquipmentPositionUpdatesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentPositionUpdates", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveEquipmentPositionUpdatesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentPositionUpdatesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentPositionUpdatesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveEquipmentPositionUpdatesResponse RetrieveEquipmentPositionUpdates(RetrieveEquipmentPositionUpdatesRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveEquipmentDataHistoryRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentDataHistory", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveEquipmentDataHistoryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentDataHistoryTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentDataHistoryListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveEquipmentDataHistoryResponse RetrieveEquipmentDataHistory(RetrieveEquipmentDataHistoryRequest request);
        
        // CODEGEN: Generating message contract since message InternalRetrieveEquipmentDataHistoryEncodedRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/InternalRetrieveEquipmentDataHistoryEncoded", ReplyAction="http://fenrario.com/apex/IQueryService/InternalRetrieveEquipmentDataHistoryEncodedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/InternalRetrieveEquipmentDataHistoryEncodedTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/InternalRetrieveEquipmentDataHistoryEncodedListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        InternalRetrieveEquipmentDataHistoryEncodedResponse InternalRetrieveEquipmentDataHistoryEncoded(InternalRetrieveEquipmentDataHistoryEncodedRequest request);
        
        // CODEGEN: Generating message contract since message InternalRetrieveEquipmentDataHistoryByProximityEncodedRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/InternalRetrieveEquipmentDataHistoryByProximityEncoded", ReplyAction="http://fenrario.com/apex/IQueryService/InternalRetrieveEquipmentDataHistoryByProximityEncodedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/InternalRetrieveEquipmentDataHistoryByProximityEncodedTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/InternalRetrieveEquipmentDataHistoryByProximityEncodedListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        InternalRetrieveEquipmentDataHistoryByProximityEncodedResponse InternalRetrieveEquipmentDataHistoryByProximityEncoded(InternalRetrieveEquipmentDataHistoryByProximityEncodedRequest request);
        
        // CODEGEN: Generating message contract since message RetrievePositionHistoryReportRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrievePositionHistoryReport", ReplyAction="http://fenrario.com/apex/IQueryService/RetrievePositionHistoryReportResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrievePositionHistoryReportTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrievePositionHistoryReportListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrievePositionHistoryReportResponse RetrievePositionHistoryReport(RetrievePositionHistoryReportRequest request);
        
        // CODEGEN: Generating message contract since message RetrievePositionHistoryByProximityReportRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrievePositionHistoryByProximityReport", ReplyAction="http://fenrario.com/apex/IQueryService/RetrievePositionHistoryByProximityReportResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrievePositionHistoryByProximityReportTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrievePositionHistoryByProximityReportListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrievePositionHistoryByProximityReportResponse RetrievePositionHistoryByProximityReport(RetrievePositionHistoryByProximityReportRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveEquipmentPositionHistoryRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentPositionHistory", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveEquipmentPositionHistoryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentPositionHistoryTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentPositionHistoryListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveEquipmentPositionHistoryResponse RetrieveEquipmentPositionHistory(RetrieveEquipmentPositionHistoryRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveWorkerComplianceStatusesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveWorkerComplianceStatuses", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveWorkerComplianceStatusesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveWorkerComplianceStatusesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveWorkerComplianceStatusesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveWorkerComplianceStatusesResponse RetrieveWorkerComplianceStatuses(RetrieveWorkerComplianceStatusesRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveEquipmentStatusDetailsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentStatusDetails", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveEquipmentStatusDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentStatusDetailsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentStatusDetailsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveEquipmentStatusDetailsResponse RetrieveEquipmentStatusDetails(RetrieveEquipmentStatusDetailsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveEquipmentStatusDetailsByKeysRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentStatusDetailsByKeys", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveEquipmentStatusDetailsByKeysResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentStatusDetailsByKeysTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentStatusDetailsByKeysListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveEquipmentStatusDetailsByKeysResponse RetrieveEquipmentStatusDetailsByKeys(RetrieveEquipmentStatusDetailsByKeysRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveStopTemplatesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveStopTemplates", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveStopTemplatesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveStopTemplatesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveStopTemplatesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveStopTemplatesResponse RetrieveStopTemplates(RetrieveStopTemplatesRequest request);
        
        // CODEGEN: Generating message contract since message GetPreviousRouteRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/GetPreviousRoute", ReplyAction="http://fenrario.com/apex/IQueryService/GetPreviousRouteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/GetPreviousRouteTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/GetPreviousRouteListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        GetPreviousRouteResponse GetPreviousRoute(GetPreviousRouteRequest request);
        
        // CODEGEN: Generating message contract since message GetNextRouteRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/GetNextRoute", ReplyAction="http://fenrario.com/apex/IQueryService/GetNextRouteResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/GetNextRouteTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/GetNextRouteListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        GetNextRouteResponse GetNextRoute(GetNextRouteRequest request);
        
        // CODEGEN: Generating message contract since message SearchEquipmentStatusDetailsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/SearchEquipmentStatusDetails", ReplyAction="http://fenrario.com/apex/IQueryService/SearchEquipmentStatusDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/SearchEquipmentStatusDetailsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/SearchEquipmentStatusDetailsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SearchEquipmentStatusDetailsResponse SearchEquipmentStatusDetails(SearchEquipmentStatusDetailsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveAvailableFirmwareVersionsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveAvailableFirmwareVersions", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveAvailableFirmwareVersionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveAvailableFirmwareVersionsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveAvailableFirmwareVersionsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveAvailableFirmwareVersionsResponse RetrieveAvailableFirmwareVersions(RetrieveAvailableFirmwareVersionsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveAvailableScriptVersionsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveAvailableScriptVersions", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveAvailableScriptVersionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveAvailableScriptVersionsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveAvailableScriptVersionsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveAvailableScriptVersionsResponse RetrieveAvailableScriptVersions(RetrieveAvailableScriptVersionsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveAvailableVbusFileVersionsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveAvailableVbusFileVersions", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveAvailableVbusFileVersionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveAvailableVbusFileVersionsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveAvailableVbusFileVersionsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveAvailableVbusFileVersionsResponse RetrieveAvailableVbusFileVersions(RetrieveAvailableVbusFileVersionsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveTelematicsDeviceStatusesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveTelematicsDeviceStatuses", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveTelematicsDeviceStatusesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveTelematicsDeviceStatusesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveTelematicsDeviceStatusesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveTelematicsDeviceStatusesResponse RetrieveTelematicsDeviceStatuses(RetrieveTelematicsDeviceStatusesRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveTeleamticsDeviceStatusByKeyRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveTeleamticsDeviceStatusByKey", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveTeleamticsDeviceStatusByKeyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveTeleamticsDeviceStatusByKeyTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveTeleamticsDeviceStatusByKeyListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveTeleamticsDeviceStatusByKeyResponse RetrieveTeleamticsDeviceStatusByKey(RetrieveTeleamticsDeviceStatusByKeyRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveMobileDeviceStatusesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveMobileDeviceStatuses", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveMobileDeviceStatusesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveMobileDeviceStatusesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveMobileDeviceStatusesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveMobileDeviceStatusesResponse RetrieveMobileDeviceStatuses(RetrieveMobileDeviceStatusesRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveMobileDeviceStatusesPagedRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveMobileDeviceStatusesPaged", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveMobileDeviceStatusesPagedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveMobileDeviceStatusesPagedTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveMobileDeviceStatusesPagedListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveMobileDeviceStatusesPagedResponse RetrieveMobileDeviceStatusesPaged(RetrieveMobileDeviceStatusesPagedRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveMobileDeviceStatusByKeyRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveMobileDeviceStatusByKey", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveMobileDeviceStatusByKeyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveMobileDeviceStatusByKeyTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveMobileDeviceStatusByKeyListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveMobileDeviceStatusByKeyResponse RetrieveMobileDeviceStatusByKey(RetrieveMobileDeviceStatusByKeyRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveDataFeedStatusRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveDataFeedStatus", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveDataFeedStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveDataFeedStatusTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveDataFeedStatusListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveDataFeedStatusResponse RetrieveDataFeedStatus(RetrieveDataFeedStatusRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveNavRecalculationDetailsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveNavRecalculationDetails", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveNavRecalculationDetailsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveNavRecalculationDetailsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveNavRecalculationDetailsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveNavRecalculationDetailsResponse RetrieveNavRecalculationDetails(RetrieveNavRecalculationDetailsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveUserSettingsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveUserSettings", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveUserSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveUserSettingsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveUserSettingsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveUserSettingsResponse RetrieveUserSettings(RetrieveUserSettingsRequest request);
        
        // CODEGEN: Generating message contract since message RetrievePerformanceMonitoringInfoRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrievePerformanceMonitoringInfo", ReplyAction="http://fenrario.com/apex/IQueryService/RetrievePerformanceMonitoringInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrievePerformanceMonitoringInfoTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrievePerformanceMonitoringInfoListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrievePerformanceMonitoringInfoResponse RetrievePerformanceMonitoringInfo(RetrievePerformanceMonitoringInfoRequest request);
        
        // CODEGEN: Generating message contract since message RetrievePerformanceMonitoringAggregateDataRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrievePerformanceMonitoringAggregateData", ReplyAction="http://fenrario.com/apex/IQueryService/RetrievePerformanceMonitoringAggregateDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrievePerformanceMonitoringAggregateDataTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrievePerformanceMonitoringAggregateDataListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrievePerformanceMonitoringAggregateDataResponse RetrievePerformanceMonitoringAggregateData(RetrievePerformanceMonitoringAggregateDataRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveEquipmentTelematicsDeviceAssociationRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentTelematicsDeviceAssociation", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveEquipmentTelematicsDeviceAssociationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentTelematicsDeviceAssociationTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentTelematicsDeviceAssociationListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveEquipmentTelematicsDeviceAssociationResponse RetrieveEquipmentTelematicsDeviceAssociation(RetrieveEquipmentTelematicsDeviceAssociationRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveRoutePositionsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveRoutePositions", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveRoutePositionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveRoutePositionsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveRoutePositionsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveRoutePositionsResponse RetrieveRoutePositions(RetrieveRoutePositionsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveDefaultResourceExceptionRulesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveDefaultResourceExceptionRules", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveDefaultResourceExceptionRulesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveDefaultResourceExceptionRulesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveDefaultResourceExceptionRulesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveDefaultResourceExceptionRulesResponse RetrieveDefaultResourceExceptionRules(RetrieveDefaultResourceExceptionRulesRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveWorkerOverviewRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveWorkerOverview", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveWorkerOverviewResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveWorkerOverviewTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveWorkerOverviewListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveWorkerOverviewResponse RetrieveWorkerOverview(RetrieveWorkerOverviewRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveOperationalMetricsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveOperationalMetrics", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveOperationalMetricsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveOperationalMetricsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveOperationalMetricsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveOperationalMetricsResponse RetrieveOperationalMetrics(RetrieveOperationalMetricsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveOperationalSessionsTerritoryCountRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveOperationalSessionsTerritoryCount", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveOperationalSessionsTerritoryCountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveOperationalSessionsTerritoryCountTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveOperationalSessionsTerritoryCountListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveOperationalSessionsTerritoryCountResponse RetrieveOperationalSessionsTerritoryCount(RetrieveOperationalSessionsTerritoryCountRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveCustomerPlanningLicenseInfoRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveCustomerPlanningLicenseInfo", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveCustomerPlanningLicenseInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveCustomerPlanningLicenseInfoTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveCustomerPlanningLicenseInfoListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveCustomerPlanningLicenseInfoResponse RetrieveCustomerPlanningLicenseInfo(RetrieveCustomerPlanningLicenseInfoRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveEquipmentOverviewListRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentOverviewList", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveEquipmentOverviewListResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentOverviewListTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveEquipmentOverviewListListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveEquipmentOverviewListResponse RetrieveEquipmentOverviewList(RetrieveEquipmentOverviewListRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveRelevantDownloadableClientApplicationVersionsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveRelevantDownloadableClientApplicationVersions", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveRelevantDownloadableClientApplicationVersionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveRelevantDownloadableClientApplicationVersionsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveRelevantDownloadableClientApplicationVersionsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveRelevantDownloadableClientApplicationVersionsResponse RetrieveRelevantDownloadableClientApplicationVersions(RetrieveRelevantDownloadableClientApplicationVersionsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveAllClientApplicationsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveAllClientApplications", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveAllClientApplicationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveAllClientApplicationsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveAllClientApplicationsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveAllClientApplicationsResponse RetrieveAllClientApplications(RetrieveAllClientApplicationsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveAuditRecordsForEntityRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveAuditRecordsForEntity", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveAuditRecordsForEntityResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveAuditRecordsForEntityTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveAuditRecordsForEntityListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveAuditRecordsForEntityResponse RetrieveAuditRecordsForEntity(RetrieveAuditRecordsForEntityRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveAutonomousDispatchStatusRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveAutonomousDispatchStatus", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveAutonomousDispatchStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveAutonomousDispatchStatusTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveAutonomousDispatchStatusListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveAutonomousDispatchStatusResponse RetrieveAutonomousDispatchStatus(RetrieveAutonomousDispatchStatusRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveNearbyLocationsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveNearbyLocations", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveNearbyLocationsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveNearbyLocationsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveNearbyLocationsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveNearbyLocationsResponse RetrieveNearbyLocations(RetrieveNearbyLocationsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveActiveRoutesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveActiveRoutes", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveActiveRoutesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveActiveRoutesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveActiveRoutesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveActiveRoutesResponse RetrieveActiveRoutes(RetrieveActiveRoutesRequest request);
        
        // CODEGEN: Generating message contract since message GetOrdersIdentifierResultsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/GetOrdersIdentifierResults", ReplyAction="http://fenrario.com/apex/IQueryService/GetOrdersIdentifierResultsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/GetOrdersIdentifierResultsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/GetOrdersIdentifierResultsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        GetOrdersIdentifierResultsResponse GetOrdersIdentifierResults(GetOrdersIdentifierResultsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveRegionContextInfoRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveRegionContextInfo", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveRegionContextInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveRegionContextInfoTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveRegionContextInfoListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveRegionContextInfoResponse RetrieveRegionContextInfo(RetrieveRegionContextInfoRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveRecurringOrdersWithUpdatedGeocodeBySessionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveRecurringOrdersWithUpdatedGeocodeBySession", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveRecurringOrdersWithUpdatedGeocodeBySessionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveRecurringOrdersWithUpdatedGeocodeBySessionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveRecurringOrdersWithUpdatedGeocodeBySessionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveRecurringOrdersWithUpdatedGeocodeBySessionResponse RetrieveRecurringOrdersWithUpdatedGeocodeBySession(RetrieveRecurringOrdersWithUpdatedGeocodeBySessionRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveTrashCorrespondenceRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveTrashCorrespondence", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveTrashCorrespondenceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveTrashCorrespondenceTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveTrashCorrespondenceListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveTrashCorrespondenceResponse RetrieveTrashCorrespondence(RetrieveTrashCorrespondenceRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveCorrespondenceForWorkerRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveCorrespondenceForWorker", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveCorrespondenceForWorkerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveCorrespondenceForWorkerTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveCorrespondenceForWorkerListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveCorrespondenceForWorkerResponse RetrieveCorrespondenceForWorker(RetrieveCorrespondenceForWorkerRequest request);
        
        // CODEGEN: Generating message contract since message GetNumberOfUnacknowledgedRouteNotesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/GetNumberOfUnacknowledgedRouteNotes", ReplyAction="http://fenrario.com/apex/IQueryService/GetNumberOfUnacknowledgedRouteNotesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/GetNumberOfUnacknowledgedRouteNotesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/GetNumberOfUnacknowledgedRouteNotesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        GetNumberOfUnacknowledgedRouteNotesResponse GetNumberOfUnacknowledgedRouteNotes(GetNumberOfUnacknowledgedRouteNotesRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveKpisRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveKpis", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveKpisResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveKpisTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveKpisListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveKpisResponse RetrieveKpis(RetrieveKpisRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveKpiDataRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveKpiData", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveKpiDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveKpiDataTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveKpiDataListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveKpiDataResponse RetrieveKpiData(RetrieveKpiDataRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveKpiQueryResultsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveKpiQueryResults", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveKpiQueryResultsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveKpiQueryResultsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveKpiQueryResultsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveKpiQueryResultsResponse RetrieveKpiQueryResults(RetrieveKpiQueryResultsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveKpiExecutionJobResultRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveKpiExecutionJobResult", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveKpiExecutionJobResultResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveKpiExecutionJobResultTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveKpiExecutionJobResultListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveKpiExecutionJobResultResponse RetrieveKpiExecutionJobResult(RetrieveKpiExecutionJobResultRequest request);
        
        // CODEGEN: Generating message contract since message CancelKpiExecutionJobRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/CancelKpiExecutionJob", ReplyAction="http://fenrario.com/apex/IQueryService/CancelKpiExecutionJobResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/CancelKpiExecutionJobTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/CancelKpiExecutionJobListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CancelKpiExecutionJobResponse CancelKpiExecutionJob(CancelKpiExecutionJobRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveDataWarehouseMetadataRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveDataWarehouseMetadata", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveDataWarehouseMetadataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveDataWarehouseMetadataTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveDataWarehouseMetadataListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveDataWarehouseMetadataResponse RetrieveDataWarehouseMetadata(RetrieveDataWarehouseMetadataRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveAllMeasureMetadataRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RetrieveAllMeasureMetadata", ReplyAction="http://fenrario.com/apex/IQueryService/RetrieveAllMeasureMetadataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RetrieveAllMeasureMetadataTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RetrieveAllMeasureMetadataListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveAllMeasureMetadataResponse RetrieveAllMeasureMetadata(RetrieveAllMeasureMetadataRequest request);
        
        // CODEGEN: Generating message contract since message ClearDataWarehouseRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/ClearDataWarehouse", ReplyAction="http://fenrario.com/apex/IQueryService/ClearDataWarehouseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/ClearDataWarehouseTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/ClearDataWarehouseListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ClearDataWarehouseResponse ClearDataWarehouse(ClearDataWarehouseRequest request);
        
        // CODEGEN: Generating message contract since message AssignDataWarehouseHierarchyToOpUnitsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/AssignDataWarehouseHierarchyToOpUnits", ReplyAction="http://fenrario.com/apex/IQueryService/AssignDataWarehouseHierarchyToOpUnitsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/AssignDataWarehouseHierarchyToOpUnitsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/AssignDataWarehouseHierarchyToOpUnitsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        AssignDataWarehouseHierarchyToOpUnitsResponse AssignDataWarehouseHierarchyToOpUnits(AssignDataWarehouseHierarchyToOpUnitsRequest request);
        
        // CODEGEN: Generating message contract since message RefreshParentsForDepotOpUnitsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/RefreshParentsForDepotOpUnits", ReplyAction="http://fenrario.com/apex/IQueryService/RefreshParentsForDepotOpUnitsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/RefreshParentsForDepotOpUnitsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/RefreshParentsForDepotOpUnitsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RefreshParentsForDepotOpUnitsResponse RefreshParentsForDepotOpUnits(RefreshParentsForDepotOpUnitsRequest request);
        
        // CODEGEN: Generating message contract since message GenerateDataWarehouseSampleDataRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/GenerateDataWarehouseSampleData", ReplyAction="http://fenrario.com/apex/IQueryService/GenerateDataWarehouseSampleDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/GenerateDataWarehouseSampleDataTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/GenerateDataWarehouseSampleDataListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        GenerateDataWarehouseSampleDataResponse GenerateDataWarehouseSampleData(GenerateDataWarehouseSampleDataRequest request);
        
        // CODEGEN: Generating message contract since message GenerateSampleDataForDataWarehouseRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/GenerateSampleDataForDataWarehouse", ReplyAction="http://fenrario.com/apex/IQueryService/GenerateSampleDataForDataWarehouseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/GenerateSampleDataForDataWarehouseTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/GenerateSampleDataForDataWarehouseListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        GenerateSampleDataForDataWarehouseResponse GenerateSampleDataForDataWarehouse(GenerateSampleDataForDataWarehouseRequest request);
        
        // CODEGEN: Generating message contract since message TriggerDataWarehouseIntegratorRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/TriggerDataWarehouseIntegrator", ReplyAction="http://fenrario.com/apex/IQueryService/TriggerDataWarehouseIntegratorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/TriggerDataWarehouseIntegratorTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/TriggerDataWarehouseIntegratorListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        TriggerDataWarehouseIntegratorResponse TriggerDataWarehouseIntegrator(TriggerDataWarehouseIntegratorRequest request);
        
        // CODEGEN: Generating message contract since message SynchronizeOperationsHierarchyRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IQueryService/SynchronizeOperationsHierarchy", ReplyAction="http://fenrario.com/apex/IQueryService/SynchronizeOperationsHierarchyResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IQueryService/SynchronizeOperationsHierarchyTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IQueryService/SynchronizeOperationsHierarchyListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SynchronizeOperationsHierarchyResponse SynchronizeOperationsHierarchy(SynchronizeOperationsHierarchyRequest request);
    }
}
