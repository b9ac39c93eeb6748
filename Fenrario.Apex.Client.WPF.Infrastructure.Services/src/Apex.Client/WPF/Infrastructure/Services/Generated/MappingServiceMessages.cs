namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    
    // The request and response messages of the IMappingService operations, as the generated MappingServiceClient builds and reads them.
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ApplyEditResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ApplyEditResponse {
        
        public ApplyEditResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveEditOperationsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveEditOperationsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveEditOperationsResult RetrieveEditOperationsResult;
        
        public RetrieveEditOperationsResponse() {
        }
        
        public RetrieveEditOperationsResponse(Fenrario.Apex.Client.Common.Core.Models.RetrieveEditOperationsResult RetrieveEditOperationsResult) {
            this.RetrieveEditOperationsResult = RetrieveEditOperationsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ProcessCommunityEditRequestResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ProcessCommunityEditRequestResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ProcessCommunityEditRequestResult ProcessCommunityEditRequestResult;
        
        public ProcessCommunityEditRequestResponse() {
        }
        
        public ProcessCommunityEditRequestResponse(Fenrario.Apex.Client.Common.Core.Models.ProcessCommunityEditRequestResult ProcessCommunityEditRequestResult) {
            this.ProcessCommunityEditRequestResult = ProcessCommunityEditRequestResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveMapInfoResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveMapInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveMapInfoResult RetrieveMapInfoResult;
        
        public RetrieveMapInfoResponse() {
        }
        
        public RetrieveMapInfoResponse(Fenrario.Apex.Client.Common.Core.Models.RetrieveMapInfoResult RetrieveMapInfoResult) {
            this.RetrieveMapInfoResult = RetrieveMapInfoResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveDeltaMapEditsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveDeltaMapEditsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveDeltaMapEditsResult RetrieveDeltaMapEditsResult;
        
        public RetrieveDeltaMapEditsResponse() {
        }
        
        public RetrieveDeltaMapEditsResponse(Fenrario.Apex.Client.Common.Core.Models.RetrieveDeltaMapEditsResult RetrieveDeltaMapEditsResult) {
            this.RetrieveDeltaMapEditsResult = RetrieveDeltaMapEditsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveFullMapEditsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveFullMapEditsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveFullMapEditsResult RetrieveFullMapEditsResult;
        
        public RetrieveFullMapEditsResponse() {
        }
        
        public RetrieveFullMapEditsResponse(Fenrario.Apex.Client.Common.Core.Models.RetrieveFullMapEditsResult RetrieveFullMapEditsResult) {
            this.RetrieveFullMapEditsResult = RetrieveFullMapEditsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveNodesDetailResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveNodesDetailResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveNodesDetailResults RetrieveNodesDetailResult;
        
        public RetrieveNodesDetailResponse() {
        }
        
        public RetrieveNodesDetailResponse(Fenrario.Apex.Client.Common.Core.Models.RetrieveNodesDetailResults RetrieveNodesDetailResult) {
            this.RetrieveNodesDetailResult = RetrieveNodesDetailResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateArcsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateArcsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.UpdateArcsResults UpdateArcsResult;
        
        public UpdateArcsResponse() {
        }
        
        public UpdateArcsResponse(Fenrario.Apex.Client.Common.Core.Models.UpdateArcsResults UpdateArcsResult) {
            this.UpdateArcsResult = UpdateArcsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateNodeResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateNodeResponse {
        
        public UpdateNodeResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateImpasseResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateImpasseResponse {
        
        public UpdateImpasseResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveMapDataRegionInfoResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveMapDataRegionInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.MapRegionInfoDto[] RetrieveMapDataRegionInfoResult;
        
        public RetrieveMapDataRegionInfoResponse() {
        }
        
        public RetrieveMapDataRegionInfoResponse(Fenrario.Apex.Client.Common.Core.Models.MapRegionInfoDto[] RetrieveMapDataRegionInfoResult) {
            this.RetrieveMapDataRegionInfoResult = RetrieveMapDataRegionInfoResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveArcsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveArcsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveArcsResults RetrieveArcsResult;
        
        public RetrieveArcsResponse() {
        }
        
        public RetrieveArcsResponse(Fenrario.Apex.Client.Common.Core.Models.RetrieveArcsResults RetrieveArcsResult) {
            this.RetrieveArcsResult = RetrieveArcsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PopulateArcsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class PopulateArcsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.PopulateArcResult[] PopulateArcsResult;
        
        public PopulateArcsResponse() {
        }
        
        public PopulateArcsResponse(Fenrario.Apex.Client.Common.Core.Models.PopulateArcResult[] PopulateArcsResult) {
            this.PopulateArcsResult = PopulateArcsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveMapChangedAreasResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveMapChangedAreasResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveMapChangedAreasResults RetrieveMapChangedAreasResult;
        
        public RetrieveMapChangedAreasResponse() {
        }
        
        public RetrieveMapChangedAreasResponse(Fenrario.Apex.Client.Common.Core.Models.RetrieveMapChangedAreasResults RetrieveMapChangedAreasResult) {
            this.RetrieveMapChangedAreasResult = RetrieveMapChangedAreasResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveNodesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveNodesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveNodesResults RetrieveNodesResult;
        
        public RetrieveNodesResponse() {
        }
        
        public RetrieveNodesResponse(Fenrario.Apex.Client.Common.Core.Models.RetrieveNodesResults RetrieveNodesResult) {
            this.RetrieveNodesResult = RetrieveNodesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ApplyArcUpdatesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class ApplyArcUpdatesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.ApplyArcUpdatesResult ApplyArcUpdatesResult;
        
        public ApplyArcUpdatesResponse() {
        }
        
        public ApplyArcUpdatesResponse(Fenrario.Apex.Client.Common.Core.Models.ApplyArcUpdatesResult ApplyArcUpdatesResult) {
            this.ApplyArcUpdatesResult = ApplyArcUpdatesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GeocodeResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class GeocodeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.GeocodeResult[] GeocodeResult;
        
        public GeocodeResponse() {
        }
        
        public GeocodeResponse(Fenrario.Apex.Client.Common.Core.Models.GeocodeResult[] GeocodeResult) {
            this.GeocodeResult = GeocodeResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StartGeocodeJobResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class StartGeocodeJobResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long StartGeocodeJobResult;
        
        public StartGeocodeJobResponse() {
        }
        
        public StartGeocodeJobResponse(long StartGeocodeJobResult) {
            this.StartGeocodeJobResult = StartGeocodeJobResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="StartGeocodeLocationsJobResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class StartGeocodeLocationsJobResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public long StartGeocodeLocationsJobResult;
        
        public StartGeocodeLocationsJobResponse() {
        }
        
        public StartGeocodeLocationsJobResponse(long StartGeocodeLocationsJobResult) {
            this.StartGeocodeLocationsJobResult = StartGeocodeLocationsJobResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetGeocoderVendorResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class GetGeocoderVendorResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.GeocoderVendor1 GetGeocoderVendorResult;
        
        public GetGeocoderVendorResponse() {
        }
        
        public GetGeocoderVendorResponse(Fenrario.Apex.Client.Common.Core.Models.GeocoderVendor1 GetGeocoderVendorResult) {
            this.GetGeocoderVendorResult = GetGeocoderVendorResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveGeocodeCandidatesResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveGeocodeCandidatesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.GeocodeResult[] RetrieveGeocodeCandidatesResult;
        
        public RetrieveGeocodeCandidatesResponse() {
        }
        
        public RetrieveGeocodeCandidatesResponse(Fenrario.Apex.Client.Common.Core.Models.GeocodeResult[] RetrieveGeocodeCandidatesResult) {
            this.RetrieveGeocodeCandidatesResult = RetrieveGeocodeCandidatesResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateTravelPathResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class GenerateTravelPathResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.TravelPathResult GenerateTravelPathResult;
        
        public GenerateTravelPathResponse() {
        }
        
        public GenerateTravelPathResponse(Fenrario.Apex.Client.Common.Core.Models.TravelPathResult GenerateTravelPathResult) {
            this.GenerateTravelPathResult = GenerateTravelPathResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateNavigationTravelPathResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class GenerateNavigationTravelPathResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.TravelPathResult GenerateNavigationTravelPathResult;
        
        public GenerateNavigationTravelPathResponse() {
        }
        
        public GenerateNavigationTravelPathResponse(Fenrario.Apex.Client.Common.Core.Models.TravelPathResult GenerateNavigationTravelPathResult) {
            this.GenerateNavigationTravelPathResult = GenerateNavigationTravelPathResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveRouteShields", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveRouteShieldsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        public RetrieveRouteShieldsRequest() {
        }
        
        public RetrieveRouteShieldsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            this.SessionHeader = SessionHeader;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveRouteShieldsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveRouteShieldsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RouteShield[] RetrieveRouteShieldsResult;
        
        public RetrieveRouteShieldsResponse() {
        }
        
        public RetrieveRouteShieldsResponse(Fenrario.Apex.Client.Common.Core.Models.RouteShield[] RetrieveRouteShieldsResult) {
            this.RetrieveRouteShieldsResult = RetrieveRouteShieldsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrievePositionTextResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrievePositionTextResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrievePositionTextResult RetrievePositionTextResult;
        
        public RetrievePositionTextResponse() {
        }
        
        public RetrievePositionTextResponse(Fenrario.Apex.Client.Common.Core.Models.RetrievePositionTextResult RetrievePositionTextResult) {
            this.RetrievePositionTextResult = RetrievePositionTextResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrievePositionTextListResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrievePositionTextListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.PositionTextListResult RetrievePositionTextListResult;
        
        public RetrievePositionTextListResponse() {
        }
        
        public RetrievePositionTextListResponse(Fenrario.Apex.Client.Common.Core.Models.PositionTextListResult RetrievePositionTextListResult) {
            this.RetrievePositionTextListResult = RetrievePositionTextListResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CalculateDistanceByJurisdictionResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class CalculateDistanceByJurisdictionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.CalculateDistanceByJurisdictionResult CalculateDistanceByJurisdictionResult;
        
        public CalculateDistanceByJurisdictionResponse() {
        }
        
        public CalculateDistanceByJurisdictionResponse(Fenrario.Apex.Client.Common.Core.Models.CalculateDistanceByJurisdictionResult CalculateDistanceByJurisdictionResult) {
            this.CalculateDistanceByJurisdictionResult = CalculateDistanceByJurisdictionResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveTravelModelResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveTravelModelResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveTravelModelResults RetrieveTravelModelResult;
        
        public RetrieveTravelModelResponse() {
        }
        
        public RetrieveTravelModelResponse(Fenrario.Apex.Client.Common.Core.Models.RetrieveTravelModelResults RetrieveTravelModelResult) {
            this.RetrieveTravelModelResult = RetrieveTravelModelResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateTravelModelResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateTravelModelResponse {
        
        public UpdateTravelModelResponse() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveRestrictedPathsAndPolygonsResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class RetrieveRestrictedPathsAndPolygonsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveRestrictedPathsAndPolygonsResults RetrieveRestrictedPathsAndPolygonsResult;
        
        public RetrieveRestrictedPathsAndPolygonsResponse() {
        }
        
        public RetrieveRestrictedPathsAndPolygonsResponse(Fenrario.Apex.Client.Common.Core.Models.RetrieveRestrictedPathsAndPolygonsResults RetrieveRestrictedPathsAndPolygonsResult) {
            this.RetrieveRestrictedPathsAndPolygonsResult = RetrieveRestrictedPathsAndPolygonsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateRestrictedPathResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateRestrictedPathResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.UpdateRestrictedPathResult UpdateRestrictedPathResult;
        
        public UpdateRestrictedPathResponse() {
        }
        
        public UpdateRestrictedPathResponse(Fenrario.Apex.Client.Common.Core.Models.UpdateRestrictedPathResult UpdateRestrictedPathResult) {
            this.UpdateRestrictedPathResult = UpdateRestrictedPathResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateTravelPolygonResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class UpdateTravelPolygonResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.UpdateTravelPolygonResult UpdateTravelPolygonResult;
        
        public UpdateTravelPolygonResponse() {
        }
        
        public UpdateTravelPolygonResponse(Fenrario.Apex.Client.Common.Core.Models.UpdateTravelPolygonResult UpdateTravelPolygonResult) {
            this.UpdateTravelPolygonResult = UpdateTravelPolygonResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PerformSearchResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class PerformSearchResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.MapLocalSearchResult PerformSearchResult;
        
        public PerformSearchResponse() {
        }
        
        public PerformSearchResponse(Fenrario.Apex.Client.Common.Core.Models.MapLocalSearchResult PerformSearchResult) {
            this.PerformSearchResult = PerformSearchResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MapSyncResponse", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public partial class MapSyncResponse {
        
        public MapSyncResponse() {
        }
    }
}
