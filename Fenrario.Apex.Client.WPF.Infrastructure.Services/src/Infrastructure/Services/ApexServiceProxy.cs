using System.Diagnostics;
using System.ComponentModel;
using System.ServiceModel;
using System.CodeDom.Compiler;

using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="InternalRetrieveEquipmentDataHistoryByProximityEncoded", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class InternalRetrieveEquipmentDataHistoryByProximityEncodedRequest {
        
        [MessageHeader(Namespace="http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=0)]
        public InternalRetrieveEquipmentDataHistoryByProximityEncodedOptions options;
        
        public InternalRetrieveEquipmentDataHistoryByProximityEncodedRequest() {
        }
        
        public InternalRetrieveEquipmentDataHistoryByProximityEncodedRequest(SessionHeader SessionHeader, InternalRetrieveEquipmentDataHistoryByProximityEncodedOptions options) {
            this.SessionHeader = SessionHeader;
            this.options = options;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "RetrievePositionHistoryReport", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class RetrievePositionHistoryReportRequest {

        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RetrievePositionHistoryReportOptions options;

        public RetrievePositionHistoryReportRequest() {
        }

        public RetrievePositionHistoryReportRequest(SessionHeader SessionHeader, RetrievePositionHistoryReportOptions options) {
            this.SessionHeader = SessionHeader;
            this.options = options;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "RetrievePositionHistoryByProximityReport", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class RetrievePositionHistoryByProximityReportRequest {

        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RetrievePositionHistoryByProximityReportOptions options;

        public RetrievePositionHistoryByProximityReportRequest() {
        }

        public RetrievePositionHistoryByProximityReportRequest(SessionHeader SessionHeader, RetrievePositionHistoryByProximityReportOptions options) {
            this.SessionHeader = SessionHeader;
            this.options = options;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "RetrieveEquipmentPositionHistory", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class RetrieveEquipmentPositionHistoryRequest {

        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RetrieveEquipmentPositionHistoryOptions options;

        public RetrieveEquipmentPositionHistoryRequest() {
        }

        public RetrieveEquipmentPositionHistoryRequest(SessionHeader SessionHeader, RetrieveEquipmentPositionHistoryOptions options) {
            this.SessionHeader = SessionHeader;
            this.options = options;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "RetrieveWorkerComplianceStatuses", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class RetrieveWorkerComplianceStatusesRequest {

        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RetrieveWorkerComplianceStatusOptions options;

        public RetrieveWorkerComplianceStatusesRequest() {
        }

        public RetrieveWorkerComplianceStatusesRequest(SessionHeader SessionHeader, RetrieveWorkerComplianceStatusOptions options) {
            this.SessionHeader = SessionHeader;
            this.options = options;
        }
    }
    
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="RetrieveEquipmentStatusDetails", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrieveEquipmentStatusDetailsRequest {
        
        [MessageHeader(Namespace="http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=0)]
        public RegionContext regionContext;
        
        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=1)]
        public RetrieveEquipmentStatusDetailsOptions options;
        
        public RetrieveEquipmentStatusDetailsRequest() {
        }
        
        public RetrieveEquipmentStatusDetailsRequest(SessionHeader SessionHeader, RegionContext regionContext, RetrieveEquipmentStatusDetailsOptions options) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.options = options;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "RetrieveEquipmentStatusDetailsByKeys", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class RetrieveEquipmentStatusDetailsByKeysRequest {
        
        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext regionContext;
        
        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public long[] equipmentEntityKeys;
        
        public RetrieveEquipmentStatusDetailsByKeysRequest() {
        }
        
        public RetrieveEquipmentStatusDetailsByKeysRequest(SessionHeader SessionHeader, RegionContext regionContext, long[] equipmentEntityKeys) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.equipmentEntityKeys = equipmentEntityKeys;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName = "RetrieveStopTemplates", WrapperNamespace = "http://fenrario.com/apex/", IsWrapped = true)]
    public class RetrieveStopTemplatesRequest {

        [MessageHeader(Namespace = "http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 0)]
        public RegionContext regionContext;

        [MessageBodyMember(Namespace = "http://fenrario.com/apex/", Order = 1)]
        public ServiceableStopTemplateRetrievalOptions retrievalOptions;

        public RetrieveStopTemplatesRequest() {
        }

        public RetrieveStopTemplatesRequest(SessionHeader SessionHeader, RegionContext regionContext, ServiceableStopTemplateRetrievalOptions retrievalOptions) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.retrievalOptions = retrievalOptions;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="GetPreviousRoute", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class GetPreviousRouteRequest {
        
        [MessageHeader(Namespace="http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=0)]
        public RegionContext regionContext;
        
        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=1)]
        public GetNextOrPreviousRouteOptions options;
        
        public GetPreviousRouteRequest() {
        }
        
        public GetPreviousRouteRequest(SessionHeader SessionHeader, RegionContext regionContext, GetNextOrPreviousRouteOptions options) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.options = options;
        }
    }
    
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="GetNextRoute", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class GetNextRouteRequest {
        
        [MessageHeader(Namespace="http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=0)]
        public RegionContext regionContext;
        
        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=1)]
        public GetNextOrPreviousRouteOptions options;
        
        public GetNextRouteRequest() {
        }
        
        public GetNextRouteRequest(SessionHeader SessionHeader, RegionContext regionContext, GetNextOrPreviousRouteOptions options) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.options = options;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="SearchEquipmentStatusDetails", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class SearchEquipmentStatusDetailsRequest {
        
        [MessageHeader(Namespace="http://fenrario.com/apex/DataContracts/")]
        public SessionHeader SessionHeader;
        
        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=0)]
        public RegionContext regionContext;
        
        [MessageBodyMember(Namespace="http://fenrario.com/apex/", Order=1)]
        public SearchEquipmentStatusDetailsOptions options;
        
        public SearchEquipmentStatusDetailsRequest() {
        }
        
        public SearchEquipmentStatusDetailsRequest(SessionHeader SessionHeader, RegionContext regionContext, SearchEquipmentStatusDetailsOptions options) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.options = options;
        }
    }
}
