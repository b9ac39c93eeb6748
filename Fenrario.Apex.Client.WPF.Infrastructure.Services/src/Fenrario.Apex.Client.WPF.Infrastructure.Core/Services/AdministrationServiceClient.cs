namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    using System;
    using Fenrario.Base.SystemExtensions;
    using System.ServiceModel;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Base.Spatial;
    using Fenrario.Base.Temporal;
    using Microsoft.Practices.Unity;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AdministrationServiceClient : System.ServiceModel.ClientBase<IAdministrationService>, IAdministrationService {
        
        public AdministrationServiceClient() {
        }
        
        public AdministrationServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public AdministrationServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdministrationServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public AdministrationServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveClientApplicationVersionResponse IAdministrationService.RetrieveClientApplicationVersion(RetrieveClientApplicationVersionRequest request) {
            return base.Channel.RetrieveClientApplicationVersion(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.ClientApplicationVersion RetrieveClientApplicationVersion(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, System.Guid applicationIdentifier, long customerPkey) {
            RetrieveClientApplicationVersionRequest inValue = new RetrieveClientApplicationVersionRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.applicationIdentifier = applicationIdentifier;
            inValue.customerPkey = customerPkey;
            RetrieveClientApplicationVersionResponse retVal = ((IAdministrationService)(this)).RetrieveClientApplicationVersion(inValue);
            return retVal.RetrieveClientApplicationVersionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveClientApplicationVersionsResponse IAdministrationService.RetrieveClientApplicationVersions(RetrieveClientApplicationVersionsRequest request) {
            return base.Channel.RetrieveClientApplicationVersions(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.ClientApplicationVersion[] RetrieveClientApplicationVersions(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, System.Guid applicationIdentifier) {
            RetrieveClientApplicationVersionsRequest inValue = new RetrieveClientApplicationVersionsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.applicationIdentifier = applicationIdentifier;
            RetrieveClientApplicationVersionsResponse retVal = ((IAdministrationService)(this)).RetrieveClientApplicationVersions(inValue);
            return retVal.RetrieveClientApplicationVersionsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveGeneralReleaseClientApplicationVersionResponse IAdministrationService.RetrieveGeneralReleaseClientApplicationVersion(RetrieveGeneralReleaseClientApplicationVersionRequest request) {
            return base.Channel.RetrieveGeneralReleaseClientApplicationVersion(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.ClientApplicationVersion RetrieveGeneralReleaseClientApplicationVersion(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, System.Guid applicationIdentifier) {
            RetrieveGeneralReleaseClientApplicationVersionRequest inValue = new RetrieveGeneralReleaseClientApplicationVersionRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.applicationIdentifier = applicationIdentifier;
            RetrieveGeneralReleaseClientApplicationVersionResponse retVal = ((IAdministrationService)(this)).RetrieveGeneralReleaseClientApplicationVersion(inValue);
            return retVal.RetrieveGeneralReleaseClientApplicationVersionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveClientApplicationVersionsForSwitchEnvironmentResponse IAdministrationService.RetrieveClientApplicationVersionsForSwitchEnvironment(RetrieveClientApplicationVersionsForSwitchEnvironmentRequest request) {
            return base.Channel.RetrieveClientApplicationVersionsForSwitchEnvironment(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.ClientApplicationVersion[] RetrieveClientApplicationVersionsForSwitchEnvironment(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            RetrieveClientApplicationVersionsForSwitchEnvironmentRequest inValue = new RetrieveClientApplicationVersionsForSwitchEnvironmentRequest();
            inValue.SessionHeader = SessionHeader;
            RetrieveClientApplicationVersionsForSwitchEnvironmentResponse retVal = ((IAdministrationService)(this)).RetrieveClientApplicationVersionsForSwitchEnvironment(inValue);
            return retVal.RetrieveClientApplicationVersionsForSwitchEnvironmentResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveAdminResponse IAdministrationService.RetrieveAdmin(RetrieveAdminRequest request) {
            return base.Channel.RetrieveAdmin(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrievalResults RetrieveAdmin(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RetrievalOptions options) {
            RetrieveAdminRequest inValue = new RetrieveAdminRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.options = options;
            RetrieveAdminResponse retVal = ((IAdministrationService)(this)).RetrieveAdmin(inValue);
            return retVal.RetrieveAdminResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveQueuedMatrixBuildRequestMessagesResponse IAdministrationService.RetrieveQueuedMatrixBuildRequestMessages(RetrieveQueuedMatrixBuildRequestMessagesRequest request) {
            return base.Channel.RetrieveQueuedMatrixBuildRequestMessages(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.MatrixBuildRequestMessages RetrieveQueuedMatrixBuildRequestMessages(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            RetrieveQueuedMatrixBuildRequestMessagesRequest inValue = new RetrieveQueuedMatrixBuildRequestMessagesRequest();
            inValue.SessionHeader = SessionHeader;
            RetrieveQueuedMatrixBuildRequestMessagesResponse retVal = ((IAdministrationService)(this)).RetrieveQueuedMatrixBuildRequestMessages(inValue);
            return retVal.RetrieveQueuedMatrixBuildRequestMessagesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveConcurrentLicenseSummaryResponse IAdministrationService.RetrieveConcurrentLicenseSummary(RetrieveConcurrentLicenseSummaryRequest request) {
            return base.Channel.RetrieveConcurrentLicenseSummary(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.ConcurrentLicenseResults RetrieveConcurrentLicenseSummary(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey, System.DateTime startDate, System.DateTime endDate) {
            RetrieveConcurrentLicenseSummaryRequest inValue = new RetrieveConcurrentLicenseSummaryRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.customerEntityKey = customerEntityKey;
            inValue.startDate = startDate;
            inValue.endDate = endDate;
            RetrieveConcurrentLicenseSummaryResponse retVal = ((IAdministrationService)(this)).RetrieveConcurrentLicenseSummary(inValue);
            return retVal.RetrieveConcurrentLicenseSummaryResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveConcurrentLicenseViolationDetailResponse IAdministrationService.RetrieveConcurrentLicenseViolationDetail(RetrieveConcurrentLicenseViolationDetailRequest request) {
            return base.Channel.RetrieveConcurrentLicenseViolationDetail(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.ConcurrentLicenseResults RetrieveConcurrentLicenseViolationDetail(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey, System.DateTime date) {
            RetrieveConcurrentLicenseViolationDetailRequest inValue = new RetrieveConcurrentLicenseViolationDetailRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.customerEntityKey = customerEntityKey;
            inValue.date = date;
            RetrieveConcurrentLicenseViolationDetailResponse retVal = ((IAdministrationService)(this)).RetrieveConcurrentLicenseViolationDetail(inValue);
            return retVal.RetrieveConcurrentLicenseViolationDetailResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveConcurrentLicenseViolationDetailV2Response IAdministrationService.RetrieveConcurrentLicenseViolationDetailV2(RetrieveConcurrentLicenseViolationDetailV2Request request) {
            return base.Channel.RetrieveConcurrentLicenseViolationDetailV2(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.ConcurrentLicenseResults RetrieveConcurrentLicenseViolationDetailV2(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey, System.DateTime startDate, System.DateTime endDate) {
            RetrieveConcurrentLicenseViolationDetailV2Request inValue = new RetrieveConcurrentLicenseViolationDetailV2Request();
            inValue.SessionHeader = SessionHeader;
            inValue.customerEntityKey = customerEntityKey;
            inValue.startDate = startDate;
            inValue.endDate = endDate;
            RetrieveConcurrentLicenseViolationDetailV2Response retVal = ((IAdministrationService)(this)).RetrieveConcurrentLicenseViolationDetailV2(inValue);
            return retVal.RetrieveConcurrentLicenseViolationDetailV2Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveRegionSummaryResponse IAdministrationService.RetrieveRegionSummary(RetrieveRegionSummaryRequest request) {
            return base.Channel.RetrieveRegionSummary(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.ConcurrentLicenseResults RetrieveRegionSummary(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey, System.DateTime date) {
            RetrieveRegionSummaryRequest inValue = new RetrieveRegionSummaryRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.customerEntityKey = customerEntityKey;
            inValue.date = date;
            RetrieveRegionSummaryResponse retVal = ((IAdministrationService)(this)).RetrieveRegionSummary(inValue);
            return retVal.RetrieveRegionSummaryResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveRegionSummaryV2Response IAdministrationService.RetrieveRegionSummaryV2(RetrieveRegionSummaryV2Request request) {
            return base.Channel.RetrieveRegionSummaryV2(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.ConcurrentLicenseResults RetrieveRegionSummaryV2(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey, System.DateTime startDate, System.DateTime endDate) {
            RetrieveRegionSummaryV2Request inValue = new RetrieveRegionSummaryV2Request();
            inValue.SessionHeader = SessionHeader;
            inValue.customerEntityKey = customerEntityKey;
            inValue.startDate = startDate;
            inValue.endDate = endDate;
            RetrieveRegionSummaryV2Response retVal = ((IAdministrationService)(this)).RetrieveRegionSummaryV2(inValue);
            return retVal.RetrieveRegionSummaryV2Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueueJobForRNABrimetoNavLicenseDetailsReportResponse IAdministrationService.QueueJobForRNABrimetoNavLicenseDetailsReport(QueueJobForRNABrimetoNavLicenseDetailsReportRequest request) {
            return base.Channel.QueueJobForRNABrimetoNavLicenseDetailsReport(request);
        }
        
        public long QueueJobForRNABrimetoNavLicenseDetailsReport(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            QueueJobForRNABrimetoNavLicenseDetailsReportRequest inValue = new QueueJobForRNABrimetoNavLicenseDetailsReportRequest();
            inValue.SessionHeader = SessionHeader;
            QueueJobForRNABrimetoNavLicenseDetailsReportResponse retVal = ((IAdministrationService)(this)).QueueJobForRNABrimetoNavLicenseDetailsReport(inValue);
            return retVal.QueueJobForRNABrimetoNavLicenseDetailsReportResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        QueueJobForRNAVerizonNavLicenseDetailsReportResponse IAdministrationService.QueueJobForRNAVerizonNavLicenseDetailsReport(QueueJobForRNAVerizonNavLicenseDetailsReportRequest request) {
            return base.Channel.QueueJobForRNAVerizonNavLicenseDetailsReport(request);
        }
        
        public long QueueJobForRNAVerizonNavLicenseDetailsReport(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            QueueJobForRNAVerizonNavLicenseDetailsReportRequest inValue = new QueueJobForRNAVerizonNavLicenseDetailsReportRequest();
            inValue.SessionHeader = SessionHeader;
            QueueJobForRNAVerizonNavLicenseDetailsReportResponse retVal = ((IAdministrationService)(this)).QueueJobForRNAVerizonNavLicenseDetailsReport(inValue);
            return retVal.QueueJobForRNAVerizonNavLicenseDetailsReportResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveQueuedMatrixBuildRequestResultsResponse IAdministrationService.RetrieveQueuedMatrixBuildRequestResults(RetrieveQueuedMatrixBuildRequestResultsRequest request) {
            return base.Channel.RetrieveQueuedMatrixBuildRequestResults(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.MatrixBuildRequestResults RetrieveQueuedMatrixBuildRequestResults(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            RetrieveQueuedMatrixBuildRequestResultsRequest inValue = new RetrieveQueuedMatrixBuildRequestResultsRequest();
            inValue.SessionHeader = SessionHeader;
            RetrieveQueuedMatrixBuildRequestResultsResponse retVal = ((IAdministrationService)(this)).RetrieveQueuedMatrixBuildRequestResults(inValue);
            return retVal.RetrieveQueuedMatrixBuildRequestResultsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveCustomerRegionMatrixStatisticsResponse IAdministrationService.RetrieveCustomerRegionMatrixStatistics(RetrieveCustomerRegionMatrixStatisticsRequest request) {
            return base.Channel.RetrieveCustomerRegionMatrixStatistics(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.CustomerRegionMatrixStatisticsResults RetrieveCustomerRegionMatrixStatistics(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, string statsDate) {
            RetrieveCustomerRegionMatrixStatisticsRequest inValue = new RetrieveCustomerRegionMatrixStatisticsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.statsDate = statsDate;
            RetrieveCustomerRegionMatrixStatisticsResponse retVal = ((IAdministrationService)(this)).RetrieveCustomerRegionMatrixStatistics(inValue);
            return retVal.RetrieveCustomerRegionMatrixStatisticsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MultiRetrieveAdminResponse IAdministrationService.MultiRetrieveAdmin(MultiRetrieveAdminRequest request) {
            return base.Channel.MultiRetrieveAdmin(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrievalResults[] MultiRetrieveAdmin(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RetrievalOptions[] options) {
            MultiRetrieveAdminRequest inValue = new MultiRetrieveAdminRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.options = options;
            MultiRetrieveAdminResponse retVal = ((IAdministrationService)(this)).MultiRetrieveAdmin(inValue);
            return retVal.MultiRetrieveAdminResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveMatrixResultsResponse IAdministrationService.RetrieveMatrixResults(RetrieveMatrixResultsRequest request) {
            return base.Channel.RetrieveMatrixResults(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.MatrixBuildResultExt[] RetrieveMatrixResults(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RetrieveMatrixResultsOptions optionsDto) {
            RetrieveMatrixResultsRequest inValue = new RetrieveMatrixResultsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.optionsDto = optionsDto;
            RetrieveMatrixResultsResponse retVal = ((IAdministrationService)(this)).RetrieveMatrixResults(inValue);
            return retVal.RetrieveMatrixResultsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveCurrentlyBuildingMatrixBuildResultsFileResponse IAdministrationService.RetrieveCurrentlyBuildingMatrixBuildResultsFile(RetrieveCurrentlyBuildingMatrixBuildResultsFileRequest request) {
            return base.Channel.RetrieveCurrentlyBuildingMatrixBuildResultsFile(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.MatrixBuildResults RetrieveCurrentlyBuildingMatrixBuildResultsFile(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            RetrieveCurrentlyBuildingMatrixBuildResultsFileRequest inValue = new RetrieveCurrentlyBuildingMatrixBuildResultsFileRequest();
            inValue.SessionHeader = SessionHeader;
            RetrieveCurrentlyBuildingMatrixBuildResultsFileResponse retVal = ((IAdministrationService)(this)).RetrieveCurrentlyBuildingMatrixBuildResultsFile(inValue);
            return retVal.RetrieveCurrentlyBuildingMatrixBuildResultsFileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveMatrixBuildResultsFileResponse IAdministrationService.RetrieveMatrixBuildResultsFile(RetrieveMatrixBuildResultsFileRequest request) {
            return base.Channel.RetrieveMatrixBuildResultsFile(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.MatrixBuildResults RetrieveMatrixBuildResultsFile(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RetrieveMatrixResultsOptions optionsDto) {
            RetrieveMatrixBuildResultsFileRequest inValue = new RetrieveMatrixBuildResultsFileRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.optionsDto = optionsDto;
            RetrieveMatrixBuildResultsFileResponse retVal = ((IAdministrationService)(this)).RetrieveMatrixBuildResultsFile(inValue);
            return retVal.RetrieveMatrixBuildResultsFileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveAdminReportsResponse IAdministrationService.RetrieveAdminReports(RetrieveAdminReportsRequest request) {
            return base.Channel.RetrieveAdminReports(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.AdminReport[] RetrieveAdminReports(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            RetrieveAdminReportsRequest inValue = new RetrieveAdminReportsRequest();
            inValue.SessionHeader = SessionHeader;
            RetrieveAdminReportsResponse retVal = ((IAdministrationService)(this)).RetrieveAdminReports(inValue);
            return retVal.RetrieveAdminReportsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveAdminResponse IAdministrationService.SaveAdmin(SaveAdminRequest request) {
            return base.Channel.SaveAdmin(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] SaveAdmin(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.AggregateRootEntity[] objects, Fenrario.Apex.Client.Common.Core.Models.SaveOptions options) {
            SaveAdminRequest inValue = new SaveAdminRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.objects = objects;
            inValue.options = options;
            SaveAdminResponse retVal = ((IAdministrationService)(this)).SaveAdmin(inValue);
            return retVal.SaveAdminResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteCustomerResponse IAdministrationService.DeleteCustomer(DeleteCustomerRequest request) {
            return base.Channel.DeleteCustomer(request);
        }
        
        public long DeleteCustomer(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey) {
            DeleteCustomerRequest inValue = new DeleteCustomerRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.customerEntityKey = customerEntityKey;
            DeleteCustomerResponse retVal = ((IAdministrationService)(this)).DeleteCustomer(inValue);
            return retVal.DeleteCustomerResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetupCarriersFromRegionsResponse IAdministrationService.SetupCarriersFromRegions(SetupCarriersFromRegionsRequest request) {
            return base.Channel.SetupCarriersFromRegions(request);
        }
        
        public long SetupCarriersFromRegions(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.SetupCarriersFromRegionsParameters parameters) {
            SetupCarriersFromRegionsRequest inValue = new SetupCarriersFromRegionsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            SetupCarriersFromRegionsResponse retVal = ((IAdministrationService)(this)).SetupCarriersFromRegions(inValue);
            return retVal.SetupCarriersFromRegionsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SessionFactoryRefreshResponse IAdministrationService.SessionFactoryRefresh(SessionFactoryRefreshRequest request) {
            return base.Channel.SessionFactoryRefresh(request);
        }
        
        public long SessionFactoryRefresh(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.SessionFactoryRefreshParameters parameters) {
            SessionFactoryRefreshRequest inValue = new SessionFactoryRefreshRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            SessionFactoryRefreshResponse retVal = ((IAdministrationService)(this)).SessionFactoryRefresh(inValue);
            return retVal.SessionFactoryRefreshResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ClearOutPingDirectoryEntriesResponse IAdministrationService.ClearOutPingDirectoryEntries(ClearOutPingDirectoryEntriesRequest request) {
            return base.Channel.ClearOutPingDirectoryEntries(request);
        }
        
        public void ClearOutPingDirectoryEntries(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey) {
            ClearOutPingDirectoryEntriesRequest inValue = new ClearOutPingDirectoryEntriesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.customerEntityKey = customerEntityKey;
            ((IAdministrationService)(this)).ClearOutPingDirectoryEntries(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveCustomerByIdentifierFromProdCopyDatabaseResponse IAdministrationService.RetrieveCustomerByIdentifierFromProdCopyDatabase(RetrieveCustomerByIdentifierFromProdCopyDatabaseRequest request) {
            return base.Channel.RetrieveCustomerByIdentifierFromProdCopyDatabase(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.Customer RetrieveCustomerByIdentifierFromProdCopyDatabase(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, string customerIdentifier) {
            RetrieveCustomerByIdentifierFromProdCopyDatabaseRequest inValue = new RetrieveCustomerByIdentifierFromProdCopyDatabaseRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.customerIdentifier = customerIdentifier;
            RetrieveCustomerByIdentifierFromProdCopyDatabaseResponse retVal = ((IAdministrationService)(this)).RetrieveCustomerByIdentifierFromProdCopyDatabase(inValue);
            return retVal.RetrieveCustomerByIdentifierFromProdCopyDatabaseResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AttachCustomerResponse IAdministrationService.AttachCustomer(AttachCustomerRequest request) {
            return base.Channel.AttachCustomer(request);
        }
        
        public long AttachCustomer(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.AttachCustomerParameters parameters) {
            AttachCustomerRequest inValue = new AttachCustomerRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            AttachCustomerResponse retVal = ((IAdministrationService)(this)).AttachCustomer(inValue);
            return retVal.AttachCustomerResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ShadowCopyObfuscationResponse IAdministrationService.ShadowCopyObfuscation(ShadowCopyObfuscationRequest request) {
            return base.Channel.ShadowCopyObfuscation(request);
        }
        
        public long ShadowCopyObfuscation(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey) {
            ShadowCopyObfuscationRequest inValue = new ShadowCopyObfuscationRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.customerEntityKey = customerEntityKey;
            ShadowCopyObfuscationResponse retVal = ((IAdministrationService)(this)).ShadowCopyObfuscation(inValue);
            return retVal.ShadowCopyObfuscationResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateCustomerRegionsResponse IAdministrationService.UpdateCustomerRegions(UpdateCustomerRegionsRequest request) {
            return base.Channel.UpdateCustomerRegions(request);
        }
        
        public long UpdateCustomerRegions(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.UpdateCustomerRegionsParameters parameters) {
            UpdateCustomerRegionsRequest inValue = new UpdateCustomerRegionsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            UpdateCustomerRegionsResponse retVal = ((IAdministrationService)(this)).UpdateCustomerRegions(inValue);
            return retVal.UpdateCustomerRegionsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveUpdateCustomerRegionsJobInfoResponse IAdministrationService.RetrieveUpdateCustomerRegionsJobInfo(RetrieveUpdateCustomerRegionsJobInfoRequest request) {
            return base.Channel.RetrieveUpdateCustomerRegionsJobInfo(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.UpdateCustomerRegionsJobInfo[] RetrieveUpdateCustomerRegionsJobInfo(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RetrieveUpdateCustomerRegionsJobInfoParameters parameters) {
            RetrieveUpdateCustomerRegionsJobInfoRequest inValue = new RetrieveUpdateCustomerRegionsJobInfoRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            RetrieveUpdateCustomerRegionsJobInfoResponse retVal = ((IAdministrationService)(this)).RetrieveUpdateCustomerRegionsJobInfo(inValue);
            return retVal.RetrieveUpdateCustomerRegionsJobInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrepareTelsavelMigrationDataResponse IAdministrationService.PrepareTelsavelMigrationData(PrepareTelsavelMigrationDataRequest request) {
            return base.Channel.PrepareTelsavelMigrationData(request);
        }
        
        public long PrepareTelsavelMigrationData(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.PrepareTelsavelMigrationDataParameters parameters) {
            PrepareTelsavelMigrationDataRequest inValue = new PrepareTelsavelMigrationDataRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            PrepareTelsavelMigrationDataResponse retVal = ((IAdministrationService)(this)).PrepareTelsavelMigrationData(inValue);
            return retVal.PrepareTelsavelMigrationDataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendNewUserEmailResponse IAdministrationService.SendNewUserEmail(SendNewUserEmailRequest request) {
            return base.Channel.SendNewUserEmail(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.ResetPasswordResult[] SendNewUserEmail(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey, long[] userEntityKeys) {
            SendNewUserEmailRequest inValue = new SendNewUserEmailRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.customerEntityKey = customerEntityKey;
            inValue.userEntityKeys = userEntityKeys;
            SendNewUserEmailResponse retVal = ((IAdministrationService)(this)).SendNewUserEmail(inValue);
            return retVal.SendNewUserEmailResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ToggleMatrixBuildEnabledForCustomerRegionsResponse IAdministrationService.ToggleMatrixBuildEnabledForCustomerRegions(ToggleMatrixBuildEnabledForCustomerRegionsRequest request) {
            return base.Channel.ToggleMatrixBuildEnabledForCustomerRegions(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] ToggleMatrixBuildEnabledForCustomerRegions(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey, long[] regionEntityKeys) {
            ToggleMatrixBuildEnabledForCustomerRegionsRequest inValue = new ToggleMatrixBuildEnabledForCustomerRegionsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.customerEntityKey = customerEntityKey;
            inValue.regionEntityKeys = regionEntityKeys;
            ToggleMatrixBuildEnabledForCustomerRegionsResponse retVal = ((IAdministrationService)(this)).ToggleMatrixBuildEnabledForCustomerRegions(inValue);
            return retVal.ToggleMatrixBuildEnabledForCustomerRegionsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ToggleMatrixPriorityQueueEnabledForCustomerRegionsResponse IAdministrationService.ToggleMatrixPriorityQueueEnabledForCustomerRegions(ToggleMatrixPriorityQueueEnabledForCustomerRegionsRequest request) {
            return base.Channel.ToggleMatrixPriorityQueueEnabledForCustomerRegions(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] ToggleMatrixPriorityQueueEnabledForCustomerRegions(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey, long[] regionEntityKeys) {
            ToggleMatrixPriorityQueueEnabledForCustomerRegionsRequest inValue = new ToggleMatrixPriorityQueueEnabledForCustomerRegionsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.customerEntityKey = customerEntityKey;
            inValue.regionEntityKeys = regionEntityKeys;
            ToggleMatrixPriorityQueueEnabledForCustomerRegionsResponse retVal = ((IAdministrationService)(this)).ToggleMatrixPriorityQueueEnabledForCustomerRegions(inValue);
            return retVal.ToggleMatrixPriorityQueueEnabledForCustomerRegionsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TogglePathCalcSettingsForBUsResponse IAdministrationService.TogglePathCalcSettingsForBUs(TogglePathCalcSettingsForBUsRequest request) {
            return base.Channel.TogglePathCalcSettingsForBUs(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult[] TogglePathCalcSettingsForBUs(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey, long[] businessUnitEntityKeysList) {
            TogglePathCalcSettingsForBUsRequest inValue = new TogglePathCalcSettingsForBUsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.customerEntityKey = customerEntityKey;
            inValue.businessUnitEntityKeysList = businessUnitEntityKeysList;
            TogglePathCalcSettingsForBUsResponse retVal = ((IAdministrationService)(this)).TogglePathCalcSettingsForBUs(inValue);
            return retVal.TogglePathCalcSettingsForBUsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EnqueueMatrixBuildResponse IAdministrationService.EnqueueMatrixBuild(EnqueueMatrixBuildRequest request) {
            return base.Channel.EnqueueMatrixBuild(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.EnqueueMatrixBuildResultDto[] EnqueueMatrixBuild(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.EnqueueMatrixBuildParameters parameters) {
            EnqueueMatrixBuildRequest inValue = new EnqueueMatrixBuildRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            EnqueueMatrixBuildResponse retVal = ((IAdministrationService)(this)).EnqueueMatrixBuild(inValue);
            return retVal.EnqueueMatrixBuildResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ShadowProductionResponse IAdministrationService.ShadowProduction(ShadowProductionRequest request) {
            return base.Channel.ShadowProduction(request);
        }
        
        public long ShadowProduction(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.ShadowProductionParameters parameters) {
            ShadowProductionRequest inValue = new ShadowProductionRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            ShadowProductionResponse retVal = ((IAdministrationService)(this)).ShadowProduction(inValue);
            return retVal.ShadowProductionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateCustomerResponse IAdministrationService.CreateCustomer(CreateCustomerRequest request) {
            return base.Channel.CreateCustomer(request);
        }
        
        public long CreateCustomer(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.CreateCustomerParameters parameters) {
            CreateCustomerRequest inValue = new CreateCustomerRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            CreateCustomerResponse retVal = ((IAdministrationService)(this)).CreateCustomer(inValue);
            return retVal.CreateCustomerResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        FindCustomerUsageDataResponse IAdministrationService.FindCustomerUsageData(FindCustomerUsageDataRequest request) {
            return base.Channel.FindCustomerUsageData(request);
        }
        
        public long FindCustomerUsageData(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.FindCustomersParameters parameters) {
            FindCustomerUsageDataRequest inValue = new FindCustomerUsageDataRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            FindCustomerUsageDataResponse retVal = ((IAdministrationService)(this)).FindCustomerUsageData(inValue);
            return retVal.FindCustomerUsageDataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateDatabaseResponse IAdministrationService.CreateDatabase(CreateDatabaseRequest request) {
            return base.Channel.CreateDatabase(request);
        }
        
        public long CreateDatabase(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.CreateDatabaseParameters parameters) {
            CreateDatabaseRequest inValue = new CreateDatabaseRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            CreateDatabaseResponse retVal = ((IAdministrationService)(this)).CreateDatabase(inValue);
            return retVal.CreateDatabaseResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        InitializeDataWarehouseResponse IAdministrationService.InitializeDataWarehouse(InitializeDataWarehouseRequest request) {
            return base.Channel.InitializeDataWarehouse(request);
        }
        
        public long InitializeDataWarehouse(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.InitializeDataWarehouseParameters parameters) {
            InitializeDataWarehouseRequest inValue = new InitializeDataWarehouseRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            InitializeDataWarehouseResponse retVal = ((IAdministrationService)(this)).InitializeDataWarehouse(inValue);
            return retVal.InitializeDataWarehouseResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveDataWarehouseIntegrationStatusResponse IAdministrationService.RetrieveDataWarehouseIntegrationStatus(RetrieveDataWarehouseIntegrationStatusRequest request) {
            return base.Channel.RetrieveDataWarehouseIntegrationStatus(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.DataWarehouseIntegrationStatus RetrieveDataWarehouseIntegrationStatus(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey) {
            RetrieveDataWarehouseIntegrationStatusRequest inValue = new RetrieveDataWarehouseIntegrationStatusRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.customerEntityKey = customerEntityKey;
            RetrieveDataWarehouseIntegrationStatusResponse retVal = ((IAdministrationService)(this)).RetrieveDataWarehouseIntegrationStatus(inValue);
            return retVal.RetrieveDataWarehouseIntegrationStatusResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ResetDataWarehouseIntegrationStatusResponse IAdministrationService.ResetDataWarehouseIntegrationStatus(ResetDataWarehouseIntegrationStatusRequest request) {
            return base.Channel.ResetDataWarehouseIntegrationStatus(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.DataWarehouseIntegrationStatus ResetDataWarehouseIntegrationStatus(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey) {
            ResetDataWarehouseIntegrationStatusRequest inValue = new ResetDataWarehouseIntegrationStatusRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.customerEntityKey = customerEntityKey;
            ResetDataWarehouseIntegrationStatusResponse retVal = ((IAdministrationService)(this)).ResetDataWarehouseIntegrationStatus(inValue);
            return retVal.ResetDataWarehouseIntegrationStatusResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateConvertedCustomerResponse IAdministrationService.UpdateConvertedCustomer(UpdateConvertedCustomerRequest request) {
            return base.Channel.UpdateConvertedCustomer(request);
        }
        
        public long UpdateConvertedCustomer(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey) {
            UpdateConvertedCustomerRequest inValue = new UpdateConvertedCustomerRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.customerEntityKey = customerEntityKey;
            UpdateConvertedCustomerResponse retVal = ((IAdministrationService)(this)).UpdateConvertedCustomer(inValue);
            return retVal.UpdateConvertedCustomerResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SwitchDataWarehouseMappingModeResponse IAdministrationService.SwitchDataWarehouseMappingMode(SwitchDataWarehouseMappingModeRequest request) {
            return base.Channel.SwitchDataWarehouseMappingMode(request);
        }
        
        public bool SwitchDataWarehouseMappingMode(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey) {
            SwitchDataWarehouseMappingModeRequest inValue = new SwitchDataWarehouseMappingModeRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.customerEntityKey = customerEntityKey;
            SwitchDataWarehouseMappingModeResponse retVal = ((IAdministrationService)(this)).SwitchDataWarehouseMappingMode(inValue);
            return retVal.SwitchDataWarehouseMappingModeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TestCustomerQuavitecSettingsResponse IAdministrationService.TestCustomerQuavitecSettings(TestCustomerQuavitecSettingsRequest request) {
            return base.Channel.TestCustomerQuavitecSettings(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.TestCustomerQuavitecSettingsResults TestCustomerQuavitecSettings(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.TestCustomerQuavitecSettingsParameters parameters) {
            TestCustomerQuavitecSettingsRequest inValue = new TestCustomerQuavitecSettingsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            TestCustomerQuavitecSettingsResponse retVal = ((IAdministrationService)(this)).TestCustomerQuavitecSettings(inValue);
            return retVal.TestCustomerQuavitecSettingsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveCustomerBrimetoAssetLicensesSettingsResponse IAdministrationService.RetrieveCustomerBrimetoAssetLicensesSettings(RetrieveCustomerBrimetoAssetLicensesSettingsRequest request) {
            return base.Channel.RetrieveCustomerBrimetoAssetLicensesSettings(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveCustomerBrimetoAssetLicensesSettingsResults RetrieveCustomerBrimetoAssetLicensesSettings(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RetrieveCustomerBrimetoAssetLicensesSettingsParameters parameters) {
            RetrieveCustomerBrimetoAssetLicensesSettingsRequest inValue = new RetrieveCustomerBrimetoAssetLicensesSettingsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            RetrieveCustomerBrimetoAssetLicensesSettingsResponse retVal = ((IAdministrationService)(this)).RetrieveCustomerBrimetoAssetLicensesSettings(inValue);
            return retVal.RetrieveCustomerBrimetoAssetLicensesSettingsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadCustomReportResponse IAdministrationService.UploadCustomReport(UploadCustomReportRequest request) {
            return base.Channel.UploadCustomReport(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.UploadCustomReportResults UploadCustomReport(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.UploadCustomReportParameters parameters) {
            UploadCustomReportRequest inValue = new UploadCustomReportRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            UploadCustomReportResponse retVal = ((IAdministrationService)(this)).UploadCustomReport(inValue);
            return retVal.UploadCustomReportResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveCustomReportsResponse IAdministrationService.RetrieveCustomReports(RetrieveCustomReportsRequest request) {
            return base.Channel.RetrieveCustomReports(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.Report[] RetrieveCustomReports(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey, Fenrario.Apex.Client.Common.Core.Models.ReportPropertyOptions reportOptions) {
            RetrieveCustomReportsRequest inValue = new RetrieveCustomReportsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.customerEntityKey = customerEntityKey;
            inValue.reportOptions = reportOptions;
            RetrieveCustomReportsResponse retVal = ((IAdministrationService)(this)).RetrieveCustomReports(inValue);
            return retVal.RetrieveCustomReportsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveCustomReportResponse IAdministrationService.RetrieveCustomReport(RetrieveCustomReportRequest request) {
            return base.Channel.RetrieveCustomReport(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.Report RetrieveCustomReport(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long entityKey, long customerEntityKey, Fenrario.Apex.Client.Common.Core.Models.ReportPropertyOptions reportOptions) {
            RetrieveCustomReportRequest inValue = new RetrieveCustomReportRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.entityKey = entityKey;
            inValue.customerEntityKey = customerEntityKey;
            inValue.reportOptions = reportOptions;
            RetrieveCustomReportResponse retVal = ((IAdministrationService)(this)).RetrieveCustomReport(inValue);
            return retVal.RetrieveCustomReportResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ImportOBD2DiagnosticsTroubleCodesResponse IAdministrationService.ImportOBD2DiagnosticsTroubleCodes(ImportOBD2DiagnosticsTroubleCodesRequest request) {
            return base.Channel.ImportOBD2DiagnosticsTroubleCodes(request);
        }
        
        public long ImportOBD2DiagnosticsTroubleCodes(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.ImportOBD2DiagnosticTroubleCodesParameters parameters) {
            ImportOBD2DiagnosticsTroubleCodesRequest inValue = new ImportOBD2DiagnosticsTroubleCodesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            ImportOBD2DiagnosticsTroubleCodesResponse retVal = ((IAdministrationService)(this)).ImportOBD2DiagnosticsTroubleCodes(inValue);
            return retVal.ImportOBD2DiagnosticsTroubleCodesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GenerateRdcMigrationExcelWorkbookResponse IAdministrationService.GenerateRdcMigrationExcelWorkbook(GenerateRdcMigrationExcelWorkbookRequest request) {
            return base.Channel.GenerateRdcMigrationExcelWorkbook(request);
        }
        
        public long GenerateRdcMigrationExcelWorkbook(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey) {
            GenerateRdcMigrationExcelWorkbookRequest inValue = new GenerateRdcMigrationExcelWorkbookRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.customerEntityKey = customerEntityKey;
            GenerateRdcMigrationExcelWorkbookResponse retVal = ((IAdministrationService)(this)).GenerateRdcMigrationExcelWorkbook(inValue);
            return retVal.GenerateRdcMigrationExcelWorkbookResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StartRdcMigrationResponse IAdministrationService.StartRdcMigration(StartRdcMigrationRequest request) {
            return base.Channel.StartRdcMigration(request);
        }
        
        public long StartRdcMigration(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RdcMigrationParameters parameters) {
            StartRdcMigrationRequest inValue = new StartRdcMigrationRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            StartRdcMigrationResponse retVal = ((IAdministrationService)(this)).StartRdcMigration(inValue);
            return retVal.StartRdcMigrationResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateQuavitecMigrationWorkbookResponse IAdministrationService.CreateQuavitecMigrationWorkbook(CreateQuavitecMigrationWorkbookRequest request) {
            return base.Channel.CreateQuavitecMigrationWorkbook(request);
        }
        
        public long CreateQuavitecMigrationWorkbook(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey) {
            CreateQuavitecMigrationWorkbookRequest inValue = new CreateQuavitecMigrationWorkbookRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.customerEntityKey = customerEntityKey;
            CreateQuavitecMigrationWorkbookResponse retVal = ((IAdministrationService)(this)).CreateQuavitecMigrationWorkbook(inValue);
            return retVal.CreateQuavitecMigrationWorkbookResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ProcessQuavitecMigrationWorkbookResponse IAdministrationService.ProcessQuavitecMigrationWorkbook(ProcessQuavitecMigrationWorkbookRequest request) {
            return base.Channel.ProcessQuavitecMigrationWorkbook(request);
        }
        
        public long ProcessQuavitecMigrationWorkbook(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.QuavitecMigrationParameters parameters) {
            ProcessQuavitecMigrationWorkbookRequest inValue = new ProcessQuavitecMigrationWorkbookRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            ProcessQuavitecMigrationWorkbookResponse retVal = ((IAdministrationService)(this)).ProcessQuavitecMigrationWorkbook(inValue);
            return retVal.ProcessQuavitecMigrationWorkbookResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TransferRegionsToBusinessUnitResponse IAdministrationService.TransferRegionsToBusinessUnit(TransferRegionsToBusinessUnitRequest request) {
            return base.Channel.TransferRegionsToBusinessUnit(request);
        }
        
        public long TransferRegionsToBusinessUnit(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.TransferRegionsToBusinessUnitParameters parameters) {
            TransferRegionsToBusinessUnitRequest inValue = new TransferRegionsToBusinessUnitRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            TransferRegionsToBusinessUnitResponse retVal = ((IAdministrationService)(this)).TransferRegionsToBusinessUnit(inValue);
            return retVal.TransferRegionsToBusinessUnitResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LookupMobileDevicesResponse IAdministrationService.LookupMobileDevices(LookupMobileDevicesRequest request) {
            return base.Channel.LookupMobileDevices(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.DeviceLookupResults LookupMobileDevices(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.DeviceLookupParameters parameters, Fenrario.Apex.Client.Common.Core.Models.RetrievalOptions options) {
            LookupMobileDevicesRequest inValue = new LookupMobileDevicesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            inValue.options = options;
            LookupMobileDevicesResponse retVal = ((IAdministrationService)(this)).LookupMobileDevices(inValue);
            return retVal.LookupMobileDevicesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateTopLevelComplianceRegionResponse IAdministrationService.CreateTopLevelComplianceRegion(CreateTopLevelComplianceRegionRequest request) {
            return base.Channel.CreateTopLevelComplianceRegion(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult CreateTopLevelComplianceRegion(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey) {
            CreateTopLevelComplianceRegionRequest inValue = new CreateTopLevelComplianceRegionRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.customerEntityKey = customerEntityKey;
            CreateTopLevelComplianceRegionResponse retVal = ((IAdministrationService)(this)).CreateTopLevelComplianceRegion(inValue);
            return retVal.CreateTopLevelComplianceRegionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateTopLevelComplianceRegion2Response IAdministrationService.CreateTopLevelComplianceRegion2(CreateTopLevelComplianceRegion2Request request) {
            return base.Channel.CreateTopLevelComplianceRegion2(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.SaveResult CreateTopLevelComplianceRegion2(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey, bool isEnablingRegionHierarchy) {
            CreateTopLevelComplianceRegion2Request inValue = new CreateTopLevelComplianceRegion2Request();
            inValue.SessionHeader = SessionHeader;
            inValue.customerEntityKey = customerEntityKey;
            inValue.isEnablingRegionHierarchy = isEnablingRegionHierarchy;
            CreateTopLevelComplianceRegion2Response retVal = ((IAdministrationService)(this)).CreateTopLevelComplianceRegion2(inValue);
            return retVal.CreateTopLevelComplianceRegion2Result;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveCustomersWithQuavitecServiceUrlResponse IAdministrationService.RetrieveCustomersWithQuavitecServiceUrl(RetrieveCustomersWithQuavitecServiceUrlRequest request) {
            return base.Channel.RetrieveCustomersWithQuavitecServiceUrl(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.Customer[] RetrieveCustomersWithQuavitecServiceUrl(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, bool filterForCompliance) {
            RetrieveCustomersWithQuavitecServiceUrlRequest inValue = new RetrieveCustomersWithQuavitecServiceUrlRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.filterForCompliance = filterForCompliance;
            RetrieveCustomersWithQuavitecServiceUrlResponse retVal = ((IAdministrationService)(this)).RetrieveCustomersWithQuavitecServiceUrl(inValue);
            return retVal.RetrieveCustomersWithQuavitecServiceUrlResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveComplianceCustomersResponse IAdministrationService.RetrieveComplianceCustomers(RetrieveComplianceCustomersRequest request) {
            return base.Channel.RetrieveComplianceCustomers(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.Customer[] RetrieveComplianceCustomers(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.CustomerPropertyOptions propertyOptions) {
            RetrieveComplianceCustomersRequest inValue = new RetrieveComplianceCustomersRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.propertyOptions = propertyOptions;
            RetrieveComplianceCustomersResponse retVal = ((IAdministrationService)(this)).RetrieveComplianceCustomers(inValue);
            return retVal.RetrieveComplianceCustomersResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveCustomerLoggingSettingsResponse IAdministrationService.RetrieveCustomerLoggingSettings(RetrieveCustomerLoggingSettingsRequest request) {
            return base.Channel.RetrieveCustomerLoggingSettings(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.LoggingSettings RetrieveCustomerLoggingSettings(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, long customerEntityKey) {
            RetrieveCustomerLoggingSettingsRequest inValue = new RetrieveCustomerLoggingSettingsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.customerEntityKey = customerEntityKey;
            RetrieveCustomerLoggingSettingsResponse retVal = ((IAdministrationService)(this)).RetrieveCustomerLoggingSettings(inValue);
            return retVal.RetrieveCustomerLoggingSettingsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MapDatasetValidationResponse IAdministrationService.MapDatasetValidation(MapDatasetValidationRequest request) {
            return base.Channel.MapDatasetValidation(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.MapDatasetValidationResults MapDatasetValidation(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.MapDatasetValidationParameters parameters) {
            MapDatasetValidationRequest inValue = new MapDatasetValidationRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            MapDatasetValidationResponse retVal = ((IAdministrationService)(this)).MapDatasetValidation(inValue);
            return retVal.MapDatasetValidationResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveSystemSettingsResponse IAdministrationService.RetrieveSystemSettings(RetrieveSystemSettingsRequest request) {
            return base.Channel.RetrieveSystemSettings(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.SystemSettings RetrieveSystemSettings(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            RetrieveSystemSettingsRequest inValue = new RetrieveSystemSettingsRequest();
            inValue.SessionHeader = SessionHeader;
            RetrieveSystemSettingsResponse retVal = ((IAdministrationService)(this)).RetrieveSystemSettings(inValue);
            return retVal.RetrieveSystemSettingsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateSystemSettingsResponse IAdministrationService.UpdateSystemSettings(UpdateSystemSettingsRequest request) {
            return base.Channel.UpdateSystemSettings(request);
        }
        
        public void UpdateSystemSettings(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.SystemSettings settings) {
            UpdateSystemSettingsRequest inValue = new UpdateSystemSettingsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.settings = settings;
            ((IAdministrationService)(this)).UpdateSystemSettings(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EnableMessageSendingResponse IAdministrationService.EnableMessageSending(EnableMessageSendingRequest request) {
            return base.Channel.EnableMessageSending(request);
        }
        
        public bool EnableMessageSending(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.EnableMessageSendingParameters parameters) {
            EnableMessageSendingRequest inValue = new EnableMessageSendingRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            EnableMessageSendingResponse retVal = ((IAdministrationService)(this)).EnableMessageSending(inValue);
            return retVal.EnableMessageSendingResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PublishClientApplicationVersionToAppCenterResponse IAdministrationService.PublishClientApplicationVersionToAppCenter(PublishClientApplicationVersionToAppCenterRequest request) {
            return base.Channel.PublishClientApplicationVersionToAppCenter(request);
        }
        
        public bool PublishClientApplicationVersionToAppCenter(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, string clientApplicationName, string versionName, string fileName, bool force) {
            PublishClientApplicationVersionToAppCenterRequest inValue = new PublishClientApplicationVersionToAppCenterRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.clientApplicationName = clientApplicationName;
            inValue.versionName = versionName;
            inValue.fileName = fileName;
            inValue.force = force;
            PublishClientApplicationVersionToAppCenterResponse retVal = ((IAdministrationService)(this)).PublishClientApplicationVersionToAppCenter(inValue);
            return retVal.PublishClientApplicationVersionToAppCenterResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeployBuildsFromAppCenterResponse IAdministrationService.DeployBuildsFromAppCenter(DeployBuildsFromAppCenterRequest request) {
            return base.Channel.DeployBuildsFromAppCenter(request);
        }
        
        public bool DeployBuildsFromAppCenter(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, string clientApplicationName, string versionName, bool force, string installationScheme, string installationHost, string accessScheme, Nullable<int> accessPort, string accessHost) {
            DeployBuildsFromAppCenterRequest inValue = new DeployBuildsFromAppCenterRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.clientApplicationName = clientApplicationName;
            inValue.versionName = versionName;
            inValue.force = force;
            inValue.installationScheme = installationScheme;
            inValue.installationHost = installationHost;
            inValue.accessScheme = accessScheme;
            inValue.accessPort = accessPort;
            inValue.accessHost = accessHost;
            DeployBuildsFromAppCenterResponse retVal = ((IAdministrationService)(this)).DeployBuildsFromAppCenter(inValue);
            return retVal.DeployBuildsFromAppCenterResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeployClientApplicationBuildsResponse IAdministrationService.DeployClientApplicationBuilds(DeployClientApplicationBuildsRequest request) {
            return base.Channel.DeployClientApplicationBuilds(request);
        }
        
        public bool DeployClientApplicationBuilds(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, string clientApplicationName, string versionName, bool force, string installationScheme, string installationHost, string accessScheme, Nullable<int> accessPort, string accessHost, string fileName) {
            DeployClientApplicationBuildsRequest inValue = new DeployClientApplicationBuildsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.clientApplicationName = clientApplicationName;
            inValue.versionName = versionName;
            inValue.force = force;
            inValue.installationScheme = installationScheme;
            inValue.installationHost = installationHost;
            inValue.accessScheme = accessScheme;
            inValue.accessPort = accessPort;
            inValue.accessHost = accessHost;
            inValue.fileName = fileName;
            DeployClientApplicationBuildsResponse retVal = ((IAdministrationService)(this)).DeployClientApplicationBuilds(inValue);
            return retVal.DeployClientApplicationBuildsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeployNewClientApplicationVersionResponse IAdministrationService.DeployNewClientApplicationVersion(DeployNewClientApplicationVersionRequest request) {
            return base.Channel.DeployNewClientApplicationVersion(request);
        }
        
        public bool DeployNewClientApplicationVersion(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, string clientApplicationName, string versionName) {
            DeployNewClientApplicationVersionRequest inValue = new DeployNewClientApplicationVersionRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.clientApplicationName = clientApplicationName;
            inValue.versionName = versionName;
            DeployNewClientApplicationVersionResponse retVal = ((IAdministrationService)(this)).DeployNewClientApplicationVersion(inValue);
            return retVal.DeployNewClientApplicationVersionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReleaseApplicationVersionToCustomersResponse IAdministrationService.ReleaseApplicationVersionToCustomers(ReleaseApplicationVersionToCustomersRequest request) {
            return base.Channel.ReleaseApplicationVersionToCustomers(request);
        }
        
        public bool ReleaseApplicationVersionToCustomers(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, string clientApplicationName, string version, bool markAsGeneralRelease, long[] limitedReleaseCustomerEntityKeys) {
            ReleaseApplicationVersionToCustomersRequest inValue = new ReleaseApplicationVersionToCustomersRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.clientApplicationName = clientApplicationName;
            inValue.version = version;
            inValue.markAsGeneralRelease = markAsGeneralRelease;
            inValue.limitedReleaseCustomerEntityKeys = limitedReleaseCustomerEntityKeys;
            ReleaseApplicationVersionToCustomersResponse retVal = ((IAdministrationService)(this)).ReleaseApplicationVersionToCustomers(inValue);
            return retVal.ReleaseApplicationVersionToCustomersResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SyncBelbemexOneV3EntitiesResponse IAdministrationService.SyncBelbemexOneV3Entities(SyncBelbemexOneV3EntitiesRequest request) {
            return base.Channel.SyncBelbemexOneV3Entities(request);
        }
        
        public long SyncBelbemexOneV3Entities(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.BelbemexOneV3EntitySyncParameters parameters) {
            SyncBelbemexOneV3EntitiesRequest inValue = new SyncBelbemexOneV3EntitiesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            SyncBelbemexOneV3EntitiesResponse retVal = ((IAdministrationService)(this)).SyncBelbemexOneV3Entities(inValue);
            return retVal.SyncBelbemexOneV3EntitiesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MigrateBelbemexOneV3CredentialsResponse IAdministrationService.MigrateBelbemexOneV3Credentials(MigrateBelbemexOneV3CredentialsRequest request) {
            return base.Channel.MigrateBelbemexOneV3Credentials(request);
        }
        
        public long MigrateBelbemexOneV3Credentials(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.BelbemexOneV3CredentialMigrationParameters parameters) {
            MigrateBelbemexOneV3CredentialsRequest inValue = new MigrateBelbemexOneV3CredentialsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            MigrateBelbemexOneV3CredentialsResponse retVal = ((IAdministrationService)(this)).MigrateBelbemexOneV3Credentials(inValue);
            return retVal.MigrateBelbemexOneV3CredentialsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UnassignDeviceFromCustomerResponse IAdministrationService.UnassignDeviceFromCustomer(UnassignDeviceFromCustomerRequest request) {
            return base.Channel.UnassignDeviceFromCustomer(request);
        }
        
        public void UnassignDeviceFromCustomer(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, System.Guid customerGuid, string identifier, string hardwarePlatform) {
            UnassignDeviceFromCustomerRequest inValue = new UnassignDeviceFromCustomerRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.customerGuid = customerGuid;
            inValue.identifier = identifier;
            inValue.hardwarePlatform = hardwarePlatform;
            ((IAdministrationService)(this)).UnassignDeviceFromCustomer(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MigrateEnhancedMessagingEntitiesResponse IAdministrationService.MigrateEnhancedMessagingEntities(MigrateEnhancedMessagingEntitiesRequest request) {
            return base.Channel.MigrateEnhancedMessagingEntities(request);
        }
        
        public long MigrateEnhancedMessagingEntities(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.EnhancedMessagingEntityMigrationParameters parameters) {
            MigrateEnhancedMessagingEntitiesRequest inValue = new MigrateEnhancedMessagingEntitiesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.parameters = parameters;
            MigrateEnhancedMessagingEntitiesResponse retVal = ((IAdministrationService)(this)).MigrateEnhancedMessagingEntities(inValue);
            return retVal.MigrateEnhancedMessagingEntitiesResult;
        }
    }
}
