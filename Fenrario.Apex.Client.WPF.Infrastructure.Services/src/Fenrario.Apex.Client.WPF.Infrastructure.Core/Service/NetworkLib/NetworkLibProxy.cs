#pragma warning disable 1591

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ApplyEdit", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ApplyEditRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.NetworkEditRecord editRecordDto;
        
        public ApplyEditRequest() {
        }
        
        public ApplyEditRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.NetworkEditRecord editRecordDto) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.editRecordDto = editRecordDto;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveEditOperations", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveEditOperationsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveEditOperationsCriteria criteria;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveEditOperationsOptions options;
        
        public RetrieveEditOperationsRequest() {
        }
        
        public RetrieveEditOperationsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrieveEditOperationsCriteria criteria, Fenrario.Apex.Client.Common.Core.Models.RetrieveEditOperationsOptions options) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.criteria = criteria;
            this.options = options;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ProcessCommunityEditRequest", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ProcessCommunityEditRequestRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.ProcessCommunityEditRequestArgs args;
        
        public ProcessCommunityEditRequestRequest() {
        }
        
        public ProcessCommunityEditRequestRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.ProcessCommunityEditRequestArgs args) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.args = args;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveMapInfo", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveMapInfoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        public RetrieveMapInfoRequest() {
        }
        
        public RetrieveMapInfoRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveDeltaMapEdits", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveDeltaMapEditsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public int firstChangeVersion;
        
        public RetrieveDeltaMapEditsRequest() {
        }
        
        public RetrieveDeltaMapEditsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, int firstChangeVersion) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.firstChangeVersion = firstChangeVersion;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveFullMapEdits", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveFullMapEditsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public int firstChangeVersion;
        
        public RetrieveFullMapEditsRequest() {
        }
        
        public RetrieveFullMapEditsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, int firstChangeVersion) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.firstChangeVersion = firstChangeVersion;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveNodesDetail", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveNodesDetailRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveNodesDetailCriteria criteria;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveNodesDetailOptions options;
        
        public RetrieveNodesDetailRequest() {
        }
        
        public RetrieveNodesDetailRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrieveNodesDetailCriteria criteria, Fenrario.Apex.Client.Common.Core.Models.RetrieveNodesDetailOptions options) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.criteria = criteria;
            this.options = options;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateArcs", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateArcsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.NetworkArc[] arcsToUpdate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.UpdateArcsOptions options;
        
        public UpdateArcsRequest() {
        }
        
        public UpdateArcsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.NetworkArc[] arcsToUpdate, Fenrario.Apex.Client.Common.Core.Models.UpdateArcsOptions options) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.arcsToUpdate = arcsToUpdate;
            this.options = options;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateNode", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateNodeRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.UpdateNodeCriteria criteria;
        
        public UpdateNodeRequest() {
        }
        
        public UpdateNodeRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.UpdateNodeCriteria criteria) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.criteria = criteria;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateImpasse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateImpasseRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.ImpasseNode impasseDto;
        
        public UpdateImpasseRequest() {
        }
        
        public UpdateImpasseRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.ImpasseNode impasseDto) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.impasseDto = impasseDto;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveMapDataRegionInfo", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveMapDataRegionInfoRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        public RetrieveMapDataRegionInfoRequest() {
        }
        
        public RetrieveMapDataRegionInfoRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveArcs", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveArcsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveArcsCriteria criteria;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveArcsOptions options;
        
        public RetrieveArcsRequest() {
        }
        
        public RetrieveArcsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrieveArcsCriteria criteria, Fenrario.Apex.Client.Common.Core.Models.RetrieveArcsOptions options) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.criteria = criteria;
            this.options = options;
        }
    }
}

#pragma warning restore 1591
