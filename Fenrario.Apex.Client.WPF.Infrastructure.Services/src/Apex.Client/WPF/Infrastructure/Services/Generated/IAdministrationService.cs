namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    
    
    // The contract of the Apex server's AdministrationService, as the generated AdministrationServiceClient and its callers use it.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://fenrario.com/apex/", ConfigurationName="Fenrario.Apex.Client.WPF.Infrastructure.Services.IAdministrationService")]
    public interface IAdministrationService {
        
        // CODEGEN: Generating message contract since message RetrieveClientApplicationVersionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/RetrieveClientApplicationVersion", ReplyAction="http://fenrario.com/apex/IAdministrationService/RetrieveClientApplicationVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/RetrieveClientApplicationVersionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/RetrieveClientApplicationVersionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveClientApplicationVersionResponse RetrieveClientApplicationVersion(RetrieveClientApplicationVersionRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveClientApplicationVersionsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/RetrieveClientApplicationVersions", ReplyAction="http://fenrario.com/apex/IAdministrationService/RetrieveClientApplicationVersionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/RetrieveClientApplicationVersionsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/RetrieveClientApplicationVersionsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveClientApplicationVersionsResponse RetrieveClientApplicationVersions(RetrieveClientApplicationVersionsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveGeneralReleaseClientApplicationVersionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/RetrieveGeneralReleaseClientApplicationVersion", ReplyAction="http://fenrario.com/apex/IAdministrationService/RetrieveGeneralReleaseClientApplicationVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/RetrieveGeneralReleaseClientApplicationVersionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/RetrieveGeneralReleaseClientApplicationVersionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveGeneralReleaseClientApplicationVersionResponse RetrieveGeneralReleaseClientApplicationVersion(RetrieveGeneralReleaseClientApplicationVersionRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveClientApplicationVersionsForSwitchEnvironmentRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/RetrieveClientApplicationVersionsForSwitchEnvironment", ReplyAction="http://fenrario.com/apex/IAdministrationService/RetrieveClientApplicationVersionsForSwitchEnvironmentResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/RetrieveClientApplicationVersionsForSwitchEnvironmentTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/RetrieveClientApplicationVersionsForSwitchEnvironmentListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveClientApplicationVersionsForSwitchEnvironmentResponse RetrieveClientApplicationVersionsForSwitchEnvironment(RetrieveClientApplicationVersionsForSwitchEnvironmentRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveAdminRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/RetrieveAdmin", ReplyAction="http://fenrario.com/apex/IAdministrationService/RetrieveAdminResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/RetrieveAdminTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/RetrieveAdminListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveAdminResponse RetrieveAdmin(RetrieveAdminRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveQueuedMatrixBuildRequestMessagesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/RetrieveQueuedMatrixBuildRequestMessages", ReplyAction="http://fenrario.com/apex/IAdministrationService/RetrieveQueuedMatrixBuildRequestMessagesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/RetrieveQueuedMatrixBuildRequestMessagesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/RetrieveQueuedMatrixBuildRequestMessagesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveQueuedMatrixBuildRequestMessagesResponse RetrieveQueuedMatrixBuildRequestMessages(RetrieveQueuedMatrixBuildRequestMessagesRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveConcurrentLicenseSummaryRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/RetrieveConcurrentLicenseSummary", ReplyAction="http://fenrario.com/apex/IAdministrationService/RetrieveConcurrentLicenseSummaryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/RetrieveConcurrentLicenseSummaryTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/RetrieveConcurrentLicenseSummaryListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveConcurrentLicenseSummaryResponse RetrieveConcurrentLicenseSummary(RetrieveConcurrentLicenseSummaryRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveConcurrentLicenseViolationDetailRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/RetrieveConcurrentLicenseViolationDetail", ReplyAction="http://fenrario.com/apex/IAdministrationService/RetrieveConcurrentLicenseViolationDetailResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/RetrieveConcurrentLicenseViolationDetailTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/RetrieveConcurrentLicenseViolationDetailListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveConcurrentLicenseViolationDetailResponse RetrieveConcurrentLicenseViolationDetail(RetrieveConcurrentLicenseViolationDetailRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveConcurrentLicenseViolationDetailV2Request has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/RetrieveConcurrentLicenseViolationDetailV2", ReplyAction="http://fenrario.com/apex/IAdministrationService/RetrieveConcurrentLicenseViolationDetailV2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/RetrieveConcurrentLicenseViolationDetailV2TransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/RetrieveConcurrentLicenseViolationDetailV2ListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveConcurrentLicenseViolationDetailV2Response RetrieveConcurrentLicenseViolationDetailV2(RetrieveConcurrentLicenseViolationDetailV2Request request);
        
        // CODEGEN: Generating message contract since message RetrieveRegionSummaryRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/RetrieveRegionSummary", ReplyAction="http://fenrario.com/apex/IAdministrationService/RetrieveRegionSummaryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/RetrieveRegionSummaryTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/RetrieveRegionSummaryListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveRegionSummaryResponse RetrieveRegionSummary(RetrieveRegionSummaryRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveRegionSummaryV2Request has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/RetrieveRegionSummaryV2", ReplyAction="http://fenrario.com/apex/IAdministrationService/RetrieveRegionSummaryV2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/RetrieveRegionSummaryV2TransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/RetrieveRegionSummaryV2ListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveRegionSummaryV2Response RetrieveRegionSummaryV2(RetrieveRegionSummaryV2Request request);
        
        // CODEGEN: Generating message contract since message QueueJobForRNABrimetoNavLicenseDetailsReportRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/QueueJobForRNABrimetoNavLicenseDetailsReport", ReplyAction="http://fenrario.com/apex/IAdministrationService/QueueJobForRNABrimetoNavLicenseDetailsReportResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/QueueJobForRNABrimetoNavLicenseDetailsReportTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/QueueJobForRNABrimetoNavLicenseDetailsReportListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        QueueJobForRNABrimetoNavLicenseDetailsReportResponse QueueJobForRNABrimetoNavLicenseDetailsReport(QueueJobForRNABrimetoNavLicenseDetailsReportRequest request);
        
        // CODEGEN: Generating message contract since message QueueJobForRNAVerizonNavLicenseDetailsReportRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/QueueJobForRNAVerizonNavLicenseDetailsReport", ReplyAction="http://fenrario.com/apex/IAdministrationService/QueueJobForRNAVerizonNavLicenseDetailsReportResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/QueueJobForRNAVerizonNavLicenseDetailsReportTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/QueueJobForRNAVerizonNavLicenseDetailsReportListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        QueueJobForRNAVerizonNavLicenseDetailsReportResponse QueueJobForRNAVerizonNavLicenseDetailsReport(QueueJobForRNAVerizonNavLicenseDetailsReportRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveQueuedMatrixBuildRequestResultsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/RetrieveQueuedMatrixBuildRequestResults", ReplyAction="http://fenrario.com/apex/IAdministrationService/RetrieveQueuedMatrixBuildRequestResultsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/RetrieveQueuedMatrixBuildRequestResultsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/RetrieveQueuedMatrixBuildRequestResultsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveQueuedMatrixBuildRequestResultsResponse RetrieveQueuedMatrixBuildRequestResults(RetrieveQueuedMatrixBuildRequestResultsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveCustomerRegionMatrixStatisticsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/RetrieveCustomerRegionMatrixStatistics", ReplyAction="http://fenrario.com/apex/IAdministrationService/RetrieveCustomerRegionMatrixStatisticsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/RetrieveCustomerRegionMatrixStatisticsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/RetrieveCustomerRegionMatrixStatisticsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveCustomerRegionMatrixStatisticsResponse RetrieveCustomerRegionMatrixStatistics(RetrieveCustomerRegionMatrixStatisticsRequest request);
        
        // CODEGEN: Generating message contract since message MultiRetrieveAdminRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/MultiRetrieveAdmin", ReplyAction="http://fenrario.com/apex/IAdministrationService/MultiRetrieveAdminResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/MultiRetrieveAdminTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/MultiRetrieveAdminListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MultiRetrieveAdminResponse MultiRetrieveAdmin(MultiRetrieveAdminRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveMatrixResultsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/RetrieveMatrixResults", ReplyAction="http://fenrario.com/apex/IAdministrationService/RetrieveMatrixResultsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/RetrieveMatrixResultsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/RetrieveMatrixResultsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveMatrixResultsResponse RetrieveMatrixResults(RetrieveMatrixResultsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveCurrentlyBuildingMatrixBuildResultsFileRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/RetrieveCurrentlyBuildingMatrixBuildResultsFile", ReplyAction="http://fenrario.com/apex/IAdministrationService/RetrieveCurrentlyBuildingMatrixBuildResultsFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/RetrieveCurrentlyBuildingMatrixBuildResultsFileTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/RetrieveCurrentlyBuildingMatrixBuildResultsFileListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveCurrentlyBuildingMatrixBuildResultsFileResponse RetrieveCurrentlyBuildingMatrixBuildResultsFile(RetrieveCurrentlyBuildingMatrixBuildResultsFileRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveMatrixBuildResultsFileRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/RetrieveMatrixBuildResultsFile", ReplyAction="http://fenrario.com/apex/IAdministrationService/RetrieveMatrixBuildResultsFileResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/RetrieveMatrixBuildResultsFileTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/RetrieveMatrixBuildResultsFileListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveMatrixBuildResultsFileResponse RetrieveMatrixBuildResultsFile(RetrieveMatrixBuildResultsFileRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveAdminReportsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/RetrieveAdminReports", ReplyAction="http://fenrario.com/apex/IAdministrationService/RetrieveAdminReportsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/RetrieveAdminReportsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/RetrieveAdminReportsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveAdminReportsResponse RetrieveAdminReports(RetrieveAdminReportsRequest request);
        
        // CODEGEN: Generating message contract since message SaveAdminRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/SaveAdmin", ReplyAction="http://fenrario.com/apex/IAdministrationService/SaveAdminResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/SaveAdminTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/SaveAdminListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SaveAdminResponse SaveAdmin(SaveAdminRequest request);
        
        // CODEGEN: Generating message contract since message DeleteCustomerRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/DeleteCustomer", ReplyAction="http://fenrario.com/apex/IAdministrationService/DeleteCustomerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/DeleteCustomerTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/DeleteCustomerListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        DeleteCustomerResponse DeleteCustomer(DeleteCustomerRequest request);
        
        // CODEGEN: Generating message contract since message SetupCarriersFromRegionsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/SetupCarriersFromRegions", ReplyAction="http://fenrario.com/apex/IAdministrationService/SetupCarriersFromRegionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/SetupCarriersFromRegionsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/SetupCarriersFromRegionsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SetupCarriersFromRegionsResponse SetupCarriersFromRegions(SetupCarriersFromRegionsRequest request);
        
        // CODEGEN: Generating message contract since message SessionFactoryRefreshRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/SessionFactoryRefresh", ReplyAction="http://fenrario.com/apex/IAdministrationService/SessionFactoryRefreshResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/SessionFactoryRefreshTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/SessionFactoryRefreshListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SessionFactoryRefreshResponse SessionFactoryRefresh(SessionFactoryRefreshRequest request);
        
        // CODEGEN: Generating message contract since message ClearOutPingDirectoryEntriesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/ClearOutPingDirectoryEntries", ReplyAction="http://fenrario.com/apex/IAdministrationService/ClearOutPingDirectoryEntriesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/ClearOutPingDirectoryEntriesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/ClearOutPingDirectoryEntriesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ClearOutPingDirectoryEntriesResponse ClearOutPingDirectoryEntries(ClearOutPingDirectoryEntriesRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveCustomerByIdentifierFromProdCopyDatabaseRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/RetrieveCustomerByIdentifierFromProdCopyDatabase", ReplyAction="http://fenrario.com/apex/IAdministrationService/RetrieveCustomerByIdentifierFromProdCopyDatabaseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/RetrieveCustomerByIdentifierFromProdCopyDatabaseTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/RetrieveCustomerByIdentifierFromProdCopyDatabaseListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveCustomerByIdentifierFromProdCopyDatabaseResponse RetrieveCustomerByIdentifierFromProdCopyDatabase(RetrieveCustomerByIdentifierFromProdCopyDatabaseRequest request);
        
        // CODEGEN: Generating message contract since message AttachCustomerRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/AttachCustomer", ReplyAction="http://fenrario.com/apex/IAdministrationService/AttachCustomerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/AttachCustomerTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/AttachCustomerListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        AttachCustomerResponse AttachCustomer(AttachCustomerRequest request);
        
        // CODEGEN: Generating message contract since message ShadowCopyObfuscationRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/ShadowCopyObfuscation", ReplyAction="http://fenrario.com/apex/IAdministrationService/ShadowCopyObfuscationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/ShadowCopyObfuscationTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/ShadowCopyObfuscationListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ShadowCopyObfuscationResponse ShadowCopyObfuscation(ShadowCopyObfuscationRequest request);
        
        // CODEGEN: Generating message contract since message UpdateCustomerRegionsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/UpdateCustomerRegions", ReplyAction="http://fenrario.com/apex/IAdministrationService/UpdateCustomerRegionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/UpdateCustomerRegionsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/UpdateCustomerRegionsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateCustomerRegionsResponse UpdateCustomerRegions(UpdateCustomerRegionsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveUpdateCustomerRegionsJobInfoRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/RetrieveUpdateCustomerRegionsJobInfo", ReplyAction="http://fenrario.com/apex/IAdministrationService/RetrieveUpdateCustomerRegionsJobInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/RetrieveUpdateCustomerRegionsJobInfoTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/RetrieveUpdateCustomerRegionsJobInfoListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveUpdateCustomerRegionsJobInfoResponse RetrieveUpdateCustomerRegionsJobInfo(RetrieveUpdateCustomerRegionsJobInfoRequest request);
        
        // CODEGEN: Generating message contract since message PrepareTelsavelMigrationDataRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/PrepareTelsavelMigrationData", ReplyAction="http://fenrario.com/apex/IAdministrationService/PrepareTelsavelMigrationDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/PrepareTelsavelMigrationDataTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/PrepareTelsavelMigrationDataListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        PrepareTelsavelMigrationDataResponse PrepareTelsavelMigrationData(PrepareTelsavelMigrationDataRequest request);
        
        // CODEGEN: Generating message contract since message SendNewUserEmailRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/SendNewUserEmail", ReplyAction="http://fenrario.com/apex/IAdministrationService/SendNewUserEmailResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/SendNewUserEmailTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/SendNewUserEmailListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SendNewUserEmailResponse SendNewUserEmail(SendNewUserEmailRequest request);
        
        // CODEGEN: Generating message contract since message ToggleMatrixBuildEnabledForCustomerRegionsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/ToggleMatrixBuildEnabledForCustomerRegions", ReplyAction="http://fenrario.com/apex/IAdministrationService/ToggleMatrixBuildEnabledForCustomerRegionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/ToggleMatrixBuildEnabledForCustomerRegionsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/ToggleMatrixBuildEnabledForCustomerRegionsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ToggleMatrixBuildEnabledForCustomerRegionsResponse ToggleMatrixBuildEnabledForCustomerRegions(ToggleMatrixBuildEnabledForCustomerRegionsRequest request);
        
        // CODEGEN: Generating message contract since message ToggleMatrixPriorityQueueEnabledForCustomerRegionsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/ToggleMatrixPriorityQueueEnabledForCustomerRegions", ReplyAction="http://fenrario.com/apex/IAdministrationService/ToggleMatrixPriorityQueueEnabledForCustomerRegionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/ToggleMatrixPriorityQueueEnabledForCustomerRegionsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/ToggleMatrixPriorityQueueEnabledForCustomerRegionsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ToggleMatrixPriorityQueueEnabledForCustomerRegionsResponse ToggleMatrixPriorityQueueEnabledForCustomerRegions(ToggleMatrixPriorityQueueEnabledForCustomerRegionsRequest request);
        
        // CODEGEN: Generating message contract since message TogglePathCalcSettingsForBUsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/TogglePathCalcSettingsForBUs", ReplyAction="http://fenrario.com/apex/IAdministrationService/TogglePathCalcSettingsForBUsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/TogglePathCalcSettingsForBUsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/TogglePathCalcSettingsForBUsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        TogglePathCalcSettingsForBUsResponse TogglePathCalcSettingsForBUs(TogglePathCalcSettingsForBUsRequest request);
        
        // CODEGEN: Generating message contract since message EnqueueMatrixBuildRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/EnqueueMatrixBuild", ReplyAction="http://fenrario.com/apex/IAdministrationService/EnqueueMatrixBuildResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/EnqueueMatrixBuildTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/EnqueueMatrixBuildListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        EnqueueMatrixBuildResponse EnqueueMatrixBuild(EnqueueMatrixBuildRequest request);
        
        // CODEGEN: Generating message contract since message ShadowProductionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/ShadowProduction", ReplyAction="http://fenrario.com/apex/IAdministrationService/ShadowProductionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/ShadowProductionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/ShadowProductionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ShadowProductionResponse ShadowProduction(ShadowProductionRequest request);
        
        // CODEGEN: Generating message contract since message CreateCustomerRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/CreateCustomer", ReplyAction="http://fenrario.com/apex/IAdministrationService/CreateCustomerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/CreateCustomerTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/CreateCustomerListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CreateCustomerResponse CreateCustomer(CreateCustomerRequest request);
        
        // CODEGEN: Generating message contract since message FindCustomerUsageDataRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/FindCustomerUsageData", ReplyAction="http://fenrario.com/apex/IAdministrationService/FindCustomerUsageDataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/FindCustomerUsageDataTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/FindCustomerUsageDataListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        FindCustomerUsageDataResponse FindCustomerUsageData(FindCustomerUsageDataRequest request);
        
        // CODEGEN: Generating message contract since message CreateDatabaseRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/CreateDatabase", ReplyAction="http://fenrario.com/apex/IAdministrationService/CreateDatabaseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/CreateDatabaseTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/CreateDatabaseListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CreateDatabaseResponse CreateDatabase(CreateDatabaseRequest request);
        
        // CODEGEN: Generating message contract since message InitializeDataWarehouseRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/InitializeDataWarehouse", ReplyAction="http://fenrario.com/apex/IAdministrationService/InitializeDataWarehouseResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/InitializeDataWarehouseTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/InitializeDataWarehouseListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        InitializeDataWarehouseResponse InitializeDataWarehouse(InitializeDataWarehouseRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveDataWarehouseIntegrationStatusRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/RetrieveDataWarehouseIntegrationStatus", ReplyAction="http://fenrario.com/apex/IAdministrationService/RetrieveDataWarehouseIntegrationStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/RetrieveDataWarehouseIntegrationStatusTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/RetrieveDataWarehouseIntegrationStatusListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveDataWarehouseIntegrationStatusResponse RetrieveDataWarehouseIntegrationStatus(RetrieveDataWarehouseIntegrationStatusRequest request);
        
        // CODEGEN: Generating message contract since message ResetDataWarehouseIntegrationStatusRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/ResetDataWarehouseIntegrationStatus", ReplyAction="http://fenrario.com/apex/IAdministrationService/ResetDataWarehouseIntegrationStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/ResetDataWarehouseIntegrationStatusTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/ResetDataWarehouseIntegrationStatusListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ResetDataWarehouseIntegrationStatusResponse ResetDataWarehouseIntegrationStatus(ResetDataWarehouseIntegrationStatusRequest request);
        
        // CODEGEN: Generating message contract since message UpdateConvertedCustomerRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/UpdateConvertedCustomer", ReplyAction="http://fenrario.com/apex/IAdministrationService/UpdateConvertedCustomerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/UpdateConvertedCustomerTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/UpdateConvertedCustomerListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateConvertedCustomerResponse UpdateConvertedCustomer(UpdateConvertedCustomerRequest request);
        
        // CODEGEN: Generating message contract since message SwitchDataWarehouseMappingModeRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/SwitchDataWarehouseMappingMode", ReplyAction="http://fenrario.com/apex/IAdministrationService/SwitchDataWarehouseMappingModeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/SwitchDataWarehouseMappingModeTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/SwitchDataWarehouseMappingModeListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SwitchDataWarehouseMappingModeResponse SwitchDataWarehouseMappingMode(SwitchDataWarehouseMappingModeRequest request);
        
        // CODEGEN: Generating message contract since message TestCustomerQuavitecSettingsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/TestCustomerQuavitecSettings", ReplyAction="http://fenrario.com/apex/IAdministrationService/TestCustomerQuavitecSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/TestCustomerQuavitecSettingsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/TestCustomerQuavitecSettingsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        TestCustomerQuavitecSettingsResponse TestCustomerQuavitecSettings(TestCustomerQuavitecSettingsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveCustomerBrimetoAssetLicensesSettingsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/RetrieveCustomerBrimetoAssetLicensesSettings", ReplyAction="http://fenrario.com/apex/IAdministrationService/RetrieveCustomerBrimetoAssetLicensesSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/RetrieveCustomerBrimetoAssetLicensesSettingsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/RetrieveCustomerBrimetoAssetLicensesSettingsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveCustomerBrimetoAssetLicensesSettingsResponse RetrieveCustomerBrimetoAssetLicensesSettings(RetrieveCustomerBrimetoAssetLicensesSettingsRequest request);
        
        // CODEGEN: Generating message contract since message UploadCustomReportRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/UploadCustomReport", ReplyAction="http://fenrario.com/apex/IAdministrationService/UploadCustomReportResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/UploadCustomReportTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/UploadCustomReportListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UploadCustomReportResponse UploadCustomReport(UploadCustomReportRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveCustomReportsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/RetrieveCustomReports", ReplyAction="http://fenrario.com/apex/IAdministrationService/RetrieveCustomReportsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/RetrieveCustomReportsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/RetrieveCustomReportsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveCustomReportsResponse RetrieveCustomReports(RetrieveCustomReportsRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveCustomReportRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/RetrieveCustomReport", ReplyAction="http://fenrario.com/apex/IAdministrationService/RetrieveCustomReportResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/RetrieveCustomReportTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/RetrieveCustomReportListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveCustomReportResponse RetrieveCustomReport(RetrieveCustomReportRequest request);
        
        // CODEGEN: Generating message contract since message ImportOBD2DiagnosticsTroubleCodesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/ImportOBD2DiagnosticsTroubleCodes", ReplyAction="http://fenrario.com/apex/IAdministrationService/ImportOBD2DiagnosticsTroubleCodesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/ImportOBD2DiagnosticsTroubleCodesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/ImportOBD2DiagnosticsTroubleCodesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ImportOBD2DiagnosticsTroubleCodesResponse ImportOBD2DiagnosticsTroubleCodes(ImportOBD2DiagnosticsTroubleCodesRequest request);
        
        // CODEGEN: Generating message contract since message GenerateRdcMigrationExcelWorkbookRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/GenerateRdcMigrationExcelWorkbook", ReplyAction="http://fenrario.com/apex/IAdministrationService/GenerateRdcMigrationExcelWorkbookResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/GenerateRdcMigrationExcelWorkbookTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/GenerateRdcMigrationExcelWorkbookListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        GenerateRdcMigrationExcelWorkbookResponse GenerateRdcMigrationExcelWorkbook(GenerateRdcMigrationExcelWorkbookRequest request);
        
        // CODEGEN: Generating message contract since message StartRdcMigrationRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/StartRdcMigration", ReplyAction="http://fenrario.com/apex/IAdministrationService/StartRdcMigrationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/StartRdcMigrationTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/StartRdcMigrationListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        StartRdcMigrationResponse StartRdcMigration(StartRdcMigrationRequest request);
        
        // CODEGEN: Generating message contract since message CreateQuavitecMigrationWorkbookRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/CreateQuavitecMigrationWorkbook", ReplyAction="http://fenrario.com/apex/IAdministrationService/CreateQuavitecMigrationWorkbookResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/CreateQuavitecMigrationWorkbookTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/CreateQuavitecMigrationWorkbookListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CreateQuavitecMigrationWorkbookResponse CreateQuavitecMigrationWorkbook(CreateQuavitecMigrationWorkbookRequest request);
        
        // CODEGEN: Generating message contract since message ProcessQuavitecMigrationWorkbookRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/ProcessQuavitecMigrationWorkbook", ReplyAction="http://fenrario.com/apex/IAdministrationService/ProcessQuavitecMigrationWorkbookResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/ProcessQuavitecMigrationWorkbookTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/ProcessQuavitecMigrationWorkbookListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ProcessQuavitecMigrationWorkbookResponse ProcessQuavitecMigrationWorkbook(ProcessQuavitecMigrationWorkbookRequest request);
        
        // CODEGEN: Generating message contract since message TransferRegionsToBusinessUnitRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/TransferRegionsToBusinessUnit", ReplyAction="http://fenrario.com/apex/IAdministrationService/TransferRegionsToBusinessUnitResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/TransferRegionsToBusinessUnitTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/TransferRegionsToBusinessUnitListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        TransferRegionsToBusinessUnitResponse TransferRegionsToBusinessUnit(TransferRegionsToBusinessUnitRequest request);
        
        // CODEGEN: Generating message contract since message LookupMobileDevicesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/LookupMobileDevices", ReplyAction="http://fenrario.com/apex/IAdministrationService/LookupMobileDevicesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/LookupMobileDevicesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/LookupMobileDevicesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        LookupMobileDevicesResponse LookupMobileDevices(LookupMobileDevicesRequest request);
        
        // CODEGEN: Generating message contract since message CreateTopLevelComplianceRegionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/CreateTopLevelComplianceRegion", ReplyAction="http://fenrario.com/apex/IAdministrationService/CreateTopLevelComplianceRegionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/CreateTopLevelComplianceRegionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/CreateTopLevelComplianceRegionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CreateTopLevelComplianceRegionResponse CreateTopLevelComplianceRegion(CreateTopLevelComplianceRegionRequest request);
        
        // CODEGEN: Generating message contract since message CreateTopLevelComplianceRegion2Request has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/CreateTopLevelComplianceRegion2", ReplyAction="http://fenrario.com/apex/IAdministrationService/CreateTopLevelComplianceRegion2Response")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/CreateTopLevelComplianceRegion2TransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/CreateTopLevelComplianceRegion2ListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        CreateTopLevelComplianceRegion2Response CreateTopLevelComplianceRegion2(CreateTopLevelComplianceRegion2Request request);
        
        // CODEGEN: Generating message contract since message RetrieveCustomersWithQuavitecServiceUrlRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/RetrieveCustomersWithQuavitecServiceUrl", ReplyAction="http://fenrario.com/apex/IAdministrationService/RetrieveCustomersWithQuavitecServiceUrlResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/RetrieveCustomersWithQuavitecServiceUrlTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/RetrieveCustomersWithQuavitecServiceUrlListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveCustomersWithQuavitecServiceUrlResponse RetrieveCustomersWithQuavitecServiceUrl(RetrieveCustomersWithQuavitecServiceUrlRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveComplianceCustomersRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/RetrieveComplianceCustomers", ReplyAction="http://fenrario.com/apex/IAdministrationService/RetrieveComplianceCustomersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/RetrieveComplianceCustomersTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/RetrieveComplianceCustomersListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveComplianceCustomersResponse RetrieveComplianceCustomers(RetrieveComplianceCustomersRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveCustomerLoggingSettingsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/RetrieveCustomerLoggingSettings", ReplyAction="http://fenrario.com/apex/IAdministrationService/RetrieveCustomerLoggingSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/RetrieveCustomerLoggingSettingsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/RetrieveCustomerLoggingSettingsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveCustomerLoggingSettingsResponse RetrieveCustomerLoggingSettings(RetrieveCustomerLoggingSettingsRequest request);
        
        // CODEGEN: Generating message contract since message MapDatasetValidationRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/MapDatasetValidation", ReplyAction="http://fenrario.com/apex/IAdministrationService/MapDatasetValidationResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/MapDatasetValidationTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/MapDatasetValidationListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MapDatasetValidationResponse MapDatasetValidation(MapDatasetValidationRequest request);
        
        // CODEGEN: Generating message contract since message RetrieveSystemSettingsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/RetrieveSystemSettings", ReplyAction="http://fenrario.com/apex/IAdministrationService/RetrieveSystemSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/RetrieveSystemSettingsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/RetrieveSystemSettingsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        RetrieveSystemSettingsResponse RetrieveSystemSettings(RetrieveSystemSettingsRequest request);
        
        // CODEGEN: Generating message contract since message UpdateSystemSettingsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/UpdateSystemSettings", ReplyAction="http://fenrario.com/apex/IAdministrationService/UpdateSystemSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/UpdateSystemSettingsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/UpdateSystemSettingsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UpdateSystemSettingsResponse UpdateSystemSettings(UpdateSystemSettingsRequest request);
        
        // CODEGEN: Generating message contract since message EnableMessageSendingRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/EnableMessageSending", ReplyAction="http://fenrario.com/apex/IAdministrationService/EnableMessageSendingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/EnableMessageSendingTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/EnableMessageSendingListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        EnableMessageSendingResponse EnableMessageSending(EnableMessageSendingRequest request);
        
        // CODEGEN: Generating message contract since message PublishClientApplicationVersionToAppCenterRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/PublishClientApplicationVersionToAppCenter", ReplyAction="http://fenrario.com/apex/IAdministrationService/PublishClientApplicationVersionToAppCenterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/PublishClientApplicationVersionToAppCenterTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/PublishClientApplicationVersionToAppCenterListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        PublishClientApplicationVersionToAppCenterResponse PublishClientApplicationVersionToAppCenter(PublishClientApplicationVersionToAppCenterRequest request);
        
        // CODEGEN: Generating message contract since message DeployBuildsFromAppCenterRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/DeployBuildsFromAppCenter", ReplyAction="http://fenrario.com/apex/IAdministrationService/DeployBuildsFromAppCenterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/DeployBuildsFromAppCenterTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/DeployBuildsFromAppCenterListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        DeployBuildsFromAppCenterResponse DeployBuildsFromAppCenter(DeployBuildsFromAppCenterRequest request);
        
        // CODEGEN: Generating message contract since message DeployClientApplicationBuildsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/DeployClientApplicationBuilds", ReplyAction="http://fenrario.com/apex/IAdministrationService/DeployClientApplicationBuildsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/DeployClientApplicationBuildsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/DeployClientApplicationBuildsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        DeployClientApplicationBuildsResponse DeployClientApplicationBuilds(DeployClientApplicationBuildsRequest request);
        
        // CODEGEN: Generating message contract since message DeployNewClientApplicationVersionRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/DeployNewClientApplicationVersion", ReplyAction="http://fenrario.com/apex/IAdministrationService/DeployNewClientApplicationVersionResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/DeployNewClientApplicationVersionTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/DeployNewClientApplicationVersionListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        DeployNewClientApplicationVersionResponse DeployNewClientApplicationVersion(DeployNewClientApplicationVersionRequest request);
        
        // CODEGEN: Generating message contract since message ReleaseApplicationVersionToCustomersRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/ReleaseApplicationVersionToCustomers", ReplyAction="http://fenrario.com/apex/IAdministrationService/ReleaseApplicationVersionToCustomersResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/ReleaseApplicationVersionToCustomersTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/ReleaseApplicationVersionToCustomersListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        ReleaseApplicationVersionToCustomersResponse ReleaseApplicationVersionToCustomers(ReleaseApplicationVersionToCustomersRequest request);
        
        // CODEGEN: Generating message contract since message SyncBelbemexOneV3EntitiesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/SyncBelbemexOneV3Entities", ReplyAction="http://fenrario.com/apex/IAdministrationService/SyncBelbemexOneV3EntitiesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/SyncBelbemexOneV3EntitiesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/SyncBelbemexOneV3EntitiesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        SyncBelbemexOneV3EntitiesResponse SyncBelbemexOneV3Entities(SyncBelbemexOneV3EntitiesRequest request);
        
        // CODEGEN: Generating message contract since message MigrateBelbemexOneV3CredentialsRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/MigrateBelbemexOneV3Credentials", ReplyAction="http://fenrario.com/apex/IAdministrationService/MigrateBelbemexOneV3CredentialsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/MigrateBelbemexOneV3CredentialsTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/MigrateBelbemexOneV3CredentialsListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MigrateBelbemexOneV3CredentialsResponse MigrateBelbemexOneV3Credentials(MigrateBelbemexOneV3CredentialsRequest request);
        
        // CODEGEN: Generating message contract since message UnassignDeviceFromCustomerRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/UnassignDeviceFromCustomer", ReplyAction="http://fenrario.com/apex/IAdministrationService/UnassignDeviceFromCustomerResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/UnassignDeviceFromCustomerTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/UnassignDeviceFromCustomerListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        UnassignDeviceFromCustomerResponse UnassignDeviceFromCustomer(UnassignDeviceFromCustomerRequest request);
        
        // CODEGEN: Generating message contract since message MigrateEnhancedMessagingEntitiesRequest has headers
        [System.ServiceModel.OperationContractAttribute(Action="http://fenrario.com/apex/IAdministrationService/MigrateEnhancedMessagingEntities", ReplyAction="http://fenrario.com/apex/IAdministrationService/MigrateEnhancedMessagingEntitiesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/IAdministrationService/MigrateEnhancedMessagingEntitiesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.ServiceModel.FaultContractAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/IAdministrationService/MigrateEnhancedMessagingEntitiesListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        MigrateEnhancedMessagingEntitiesResponse MigrateEnhancedMessagingEntities(MigrateEnhancedMessagingEntitiesRequest request);
    }
}
