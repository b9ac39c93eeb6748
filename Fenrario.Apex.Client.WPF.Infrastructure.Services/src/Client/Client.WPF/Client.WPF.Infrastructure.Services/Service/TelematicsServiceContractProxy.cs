#pragma warning disable 1591

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveEquipmentProfileForTelematicsDevice", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveEquipmentProfileForTelematicsDeviceRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public long telematicsDeviceEntityKey;
        
        public RetrieveEquipmentProfileForTelematicsDeviceRequest() {
        }
        
        public RetrieveEquipmentProfileForTelematicsDeviceRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long telematicsDeviceEntityKey) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.telematicsDeviceEntityKey = telematicsDeviceEntityKey;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveComplianceStateNamesForCountry", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveComplianceStateNamesForCountryRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.Country countryDto;
        
        public RetrieveComplianceStateNamesForCountryRequest() {
        }
        
        public RetrieveComplianceStateNamesForCountryRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.Country countryDto) {
            this.SessionHeader = SessionHeader;
            this.countryDto = countryDto;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveIftaStateNamesForCountry", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveIftaStateNamesForCountryRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.Country countryDto;
        
        public RetrieveIftaStateNamesForCountryRequest() {
        }
        
        public RetrieveIftaStateNamesForCountryRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.Country countryDto) {
            this.SessionHeader = SessionHeader;
            this.countryDto = countryDto;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveEquipmentMaintenanceInfo", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveEquipmentMaintenanceInfoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.EquipmentMaintenanceInfoRetrievalOptions options;
        
        public RetrieveEquipmentMaintenanceInfoRequest() {
        }
        
        public RetrieveEquipmentMaintenanceInfoRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.EquipmentMaintenanceInfoRetrievalOptions options) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.options = options;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveCurrentEquipmentStatus", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveCurrentEquipmentStatusRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveCurrentEquipmentStatusOptions options;
        
        public RetrieveCurrentEquipmentStatusRequest() {
        }
        
        public RetrieveCurrentEquipmentStatusRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrieveCurrentEquipmentStatusOptions options) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.options = options;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveEquipmentStatus", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveEquipmentStatusRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveEquipmentStatusOptions options;
        
        public RetrieveEquipmentStatusRequest() {
        }
        
        public RetrieveEquipmentStatusRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrieveEquipmentStatusOptions options) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.options = options;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveEquipmentPositionUpdates", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveEquipmentPositionUpdatesRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveEquipmentPositionUpdatesOptions options;
        
        public RetrieveEquipmentPositionUpdatesRequest() {
        }
        
        public RetrieveEquipmentPositionUpdatesRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RetrieveEquipmentPositionUpdatesOptions options) {
            this.SessionHeader = SessionHeader;
            this.options = options;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveEquipmentDataHistory", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveEquipmentDataHistoryRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveEquipmentDataHistoryOptions options;
        
        public RetrieveEquipmentDataHistoryRequest() {
        }
        
        public RetrieveEquipmentDataHistoryRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RetrieveEquipmentDataHistoryOptions options) {
            this.SessionHeader = SessionHeader;
            this.options = options;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="InternalRetrieveEquipmentDataHistoryEncoded", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class InternalRetrieveEquipmentDataHistoryEncodedRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.InternalRetrieveEquipmentDataHistoryEncodedOptions options;
        
        public InternalRetrieveEquipmentDataHistoryEncodedRequest() {
        }
        
        public InternalRetrieveEquipmentDataHistoryEncodedRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.InternalRetrieveEquipmentDataHistoryEncodedOptions options) {
            this.SessionHeader = SessionHeader;
            this.options = options;
        }
    }
}

#pragma warning restore 1591
