namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class MappingServiceClient : System.ServiceModel.ClientBase<IMappingService>, IMappingService {
        
        public MappingServiceClient() {
        }
        
        public MappingServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MappingServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MappingServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MappingServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ApplyEditResponse IMappingService.ApplyEdit(ApplyEditRequest request) {
            return base.Channel.ApplyEdit(request);
        }
        
        public void ApplyEdit(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.NetworkEditRecord editRecordDto) {
            ApplyEditRequest inValue = new ApplyEditRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.editRecordDto = editRecordDto;
            ApplyEditResponse retVal = ((IMappingService)(this)).ApplyEdit(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveEditOperationsResponse IMappingService.RetrieveEditOperations(RetrieveEditOperationsRequest request) {
            return base.Channel.RetrieveEditOperations(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveEditOperationsResult RetrieveEditOperations(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrieveEditOperationsCriteria criteria, Fenrario.Apex.Client.Common.Core.Models.RetrieveEditOperationsOptions options) {
            RetrieveEditOperationsRequest inValue = new RetrieveEditOperationsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.criteria = criteria;
            inValue.options = options;
            RetrieveEditOperationsResponse retVal = ((IMappingService)(this)).RetrieveEditOperations(inValue);
            return retVal.RetrieveEditOperationsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ProcessCommunityEditRequestResponse IMappingService.ProcessCommunityEditRequest(ProcessCommunityEditRequestRequest request) {
            return base.Channel.ProcessCommunityEditRequest(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.ProcessCommunityEditRequestResult ProcessCommunityEditRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.ProcessCommunityEditRequestArgs args) {
            ProcessCommunityEditRequestRequest inValue = new ProcessCommunityEditRequestRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.args = args;
            ProcessCommunityEditRequestResponse retVal = ((IMappingService)(this)).ProcessCommunityEditRequest(inValue);
            return retVal.ProcessCommunityEditRequestResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveMapInfoResponse IMappingService.RetrieveMapInfo(RetrieveMapInfoRequest request) {
            return base.Channel.RetrieveMapInfo(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveMapInfoResult RetrieveMapInfo(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext) {
            RetrieveMapInfoRequest inValue = new RetrieveMapInfoRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            RetrieveMapInfoResponse retVal = ((IMappingService)(this)).RetrieveMapInfo(inValue);
            return retVal.RetrieveMapInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveDeltaMapEditsResponse IMappingService.RetrieveDeltaMapEdits(RetrieveDeltaMapEditsRequest request) {
            return base.Channel.RetrieveDeltaMapEdits(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveDeltaMapEditsResult RetrieveDeltaMapEdits(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, int firstChangeVersion) {
            RetrieveDeltaMapEditsRequest inValue = new RetrieveDeltaMapEditsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.firstChangeVersion = firstChangeVersion;
            RetrieveDeltaMapEditsResponse retVal = ((IMappingService)(this)).RetrieveDeltaMapEdits(inValue);
            return retVal.RetrieveDeltaMapEditsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveFullMapEditsResponse IMappingService.RetrieveFullMapEdits(RetrieveFullMapEditsRequest request) {
            return base.Channel.RetrieveFullMapEdits(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveFullMapEditsResult RetrieveFullMapEdits(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, int firstChangeVersion) {
            RetrieveFullMapEditsRequest inValue = new RetrieveFullMapEditsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.firstChangeVersion = firstChangeVersion;
            RetrieveFullMapEditsResponse retVal = ((IMappingService)(this)).RetrieveFullMapEdits(inValue);
            return retVal.RetrieveFullMapEditsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveNodesDetailResponse IMappingService.RetrieveNodesDetail(RetrieveNodesDetailRequest request) {
            return base.Channel.RetrieveNodesDetail(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveNodesDetailResults RetrieveNodesDetail(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrieveNodesDetailCriteria criteria, Fenrario.Apex.Client.Common.Core.Models.RetrieveNodesDetailOptions options) {
            RetrieveNodesDetailRequest inValue = new RetrieveNodesDetailRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.criteria = criteria;
            inValue.options = options;
            RetrieveNodesDetailResponse retVal = ((IMappingService)(this)).RetrieveNodesDetail(inValue);
            return retVal.RetrieveNodesDetailResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateArcsResponse IMappingService.UpdateArcs(UpdateArcsRequest request) {
            return base.Channel.UpdateArcs(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.UpdateArcsResults UpdateArcs(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.NetworkArc[] arcsToUpdate, Fenrario.Apex.Client.Common.Core.Models.UpdateArcsOptions options) {
            UpdateArcsRequest inValue = new UpdateArcsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.arcsToUpdate = arcsToUpdate;
            inValue.options = options;
            UpdateArcsResponse retVal = ((IMappingService)(this)).UpdateArcs(inValue);
            return retVal.UpdateArcsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateNodeResponse IMappingService.UpdateNode(UpdateNodeRequest request) {
            return base.Channel.UpdateNode(request);
        }
        
        public void UpdateNode(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.UpdateNodeCriteria criteria) {
            UpdateNodeRequest inValue = new UpdateNodeRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.criteria = criteria;
            UpdateNodeResponse retVal = ((IMappingService)(this)).UpdateNode(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateImpasseResponse IMappingService.UpdateImpasse(UpdateImpasseRequest request) {
            return base.Channel.UpdateImpasse(request);
        }
        
        public void UpdateImpasse(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.ImpasseNode impasseDto) {
            UpdateImpasseRequest inValue = new UpdateImpasseRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.impasseDto = impasseDto;
            UpdateImpasseResponse retVal = ((IMappingService)(this)).UpdateImpasse(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveMapDataRegionInfoResponse IMappingService.RetrieveMapDataRegionInfo(RetrieveMapDataRegionInfoRequest request) {
            return base.Channel.RetrieveMapDataRegionInfo(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.MapRegionInfoDto[] RetrieveMapDataRegionInfo(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext) {
            RetrieveMapDataRegionInfoRequest inValue = new RetrieveMapDataRegionInfoRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            RetrieveMapDataRegionInfoResponse retVal = ((IMappingService)(this)).RetrieveMapDataRegionInfo(inValue);
            return retVal.RetrieveMapDataRegionInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveArcsResponse IMappingService.RetrieveArcs(RetrieveArcsRequest request) {
            return base.Channel.RetrieveArcs(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveArcsResults RetrieveArcs(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrieveArcsCriteria criteria, Fenrario.Apex.Client.Common.Core.Models.RetrieveArcsOptions options) {
            RetrieveArcsRequest inValue = new RetrieveArcsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.criteria = criteria;
            inValue.options = options;
            RetrieveArcsResponse retVal = ((IMappingService)(this)).RetrieveArcs(inValue);
            return retVal.RetrieveArcsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PopulateArcsResponse IMappingService.PopulateArcs(PopulateArcsRequest request) {
            return base.Channel.PopulateArcs(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.PopulateArcResult[] PopulateArcs(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.NetworkID[] networkIDs, Fenrario.Apex.Client.Common.Core.Models.PopulateArcsOptions options) {
            PopulateArcsRequest inValue = new PopulateArcsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.networkIDs = networkIDs;
            inValue.options = options;
            PopulateArcsResponse retVal = ((IMappingService)(this)).PopulateArcs(inValue);
            return retVal.PopulateArcsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveMapChangedAreasResponse IMappingService.RetrieveMapChangedAreas(RetrieveMapChangedAreasRequest request) {
            return base.Channel.RetrieveMapChangedAreas(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveMapChangedAreasResults RetrieveMapChangedAreas(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, System.DateTime dateTime, Fenrario.Apex.Client.Common.Core.Models.Viewport viewport, Fenrario.Apex.Client.Common.Core.Models.RetrieveMapChangedAreasOptions options) {
            RetrieveMapChangedAreasRequest inValue = new RetrieveMapChangedAreasRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.dateTime = dateTime;
            inValue.viewport = viewport;
            inValue.options = options;
            RetrieveMapChangedAreasResponse retVal = ((IMappingService)(this)).RetrieveMapChangedAreas(inValue);
            return retVal.RetrieveMapChangedAreasResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveNodesResponse IMappingService.RetrieveNodes(RetrieveNodesRequest request) {
            return base.Channel.RetrieveNodes(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveNodesResults RetrieveNodes(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrieveNodesCriteria criteria, Fenrario.Apex.Client.Common.Core.Models.RetrieveNodesOptions options) {
            RetrieveNodesRequest inValue = new RetrieveNodesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.criteria = criteria;
            inValue.options = options;
            RetrieveNodesResponse retVal = ((IMappingService)(this)).RetrieveNodes(inValue);
            return retVal.RetrieveNodesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ApplyArcUpdatesResponse IMappingService.ApplyArcUpdates(ApplyArcUpdatesRequest request) {
            return base.Channel.ApplyArcUpdates(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.ApplyArcUpdatesResult ApplyArcUpdates(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.ApplyArcUpdatesCriteria criteria, Fenrario.Apex.Client.Common.Core.Models.ApplyArcUpdatesOptions options) {
            ApplyArcUpdatesRequest inValue = new ApplyArcUpdatesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.criteria = criteria;
            inValue.options = options;
            ApplyArcUpdatesResponse retVal = ((IMappingService)(this)).ApplyArcUpdates(inValue);
            return retVal.ApplyArcUpdatesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GeocodeResponse IMappingService.Geocode(GeocodeRequest request) {
            return base.Channel.Geocode(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.GeocodeResult[] Geocode(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.GeocodeCriteria criteria, Fenrario.Apex.Client.Common.Core.Models.GeocodeOptions options) {
            GeocodeRequest inValue = new GeocodeRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.criteria = criteria;
            inValue.options = options;
            GeocodeResponse retVal = ((IMappingService)(this)).Geocode(inValue);
            return retVal.GeocodeResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StartGeocodeJobResponse IMappingService.StartGeocodeJob(StartGeocodeJobRequest request) {
            return base.Channel.StartGeocodeJob(request);
        }
        
        public long StartGeocodeJob(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.GeocodeCriteria criteria, Fenrario.Apex.Client.Common.Core.Models.GeocodeOptions options) {
            StartGeocodeJobRequest inValue = new StartGeocodeJobRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.criteria = criteria;
            inValue.options = options;
            StartGeocodeJobResponse retVal = ((IMappingService)(this)).StartGeocodeJob(inValue);
            return retVal.StartGeocodeJobResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StartGeocodeLocationsJobResponse IMappingService.StartGeocodeLocationsJob(StartGeocodeLocationsJobRequest request) {
            return base.Channel.StartGeocodeLocationsJob(request);
        }
        
        public long StartGeocodeLocationsJob(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long[] LocationEntityKeys) {
            StartGeocodeLocationsJobRequest inValue = new StartGeocodeLocationsJobRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.LocationEntityKeys = LocationEntityKeys;
            StartGeocodeLocationsJobResponse retVal = ((IMappingService)(this)).StartGeocodeLocationsJob(inValue);
            return retVal.StartGeocodeLocationsJobResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetGeocoderVendorResponse IMappingService.GetGeocoderVendor(GetGeocoderVendorRequest request) {
            return base.Channel.GetGeocoderVendor(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.GeocoderVendor1 GetGeocoderVendor(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext) {
            GetGeocoderVendorRequest inValue = new GetGeocoderVendorRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            GetGeocoderVendorResponse retVal = ((IMappingService)(this)).GetGeocoderVendor(inValue);
            return retVal.GetGeocoderVendorResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveGeocodeCandidatesResponse IMappingService.RetrieveGeocodeCandidates(RetrieveGeocodeCandidatesRequest request) {
            return base.Channel.RetrieveGeocodeCandidates(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.GeocodeResult[] RetrieveGeocodeCandidates(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.GeocodeCriteria criteria, Fenrario.Apex.Client.Common.Core.Models.RetrieveGeocodeCandidateOptions options) {
            RetrieveGeocodeCandidatesRequest inValue = new RetrieveGeocodeCandidatesRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.criteria = criteria;
            inValue.options = options;
            RetrieveGeocodeCandidatesResponse retVal = ((IMappingService)(this)).RetrieveGeocodeCandidates(inValue);
            return retVal.RetrieveGeocodeCandidatesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GenerateTravelPathResponse IMappingService.GenerateTravelPath(GenerateTravelPathRequest request) {
            return base.Channel.GenerateTravelPath(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.TravelPathResult GenerateTravelPath(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.GenerateTravelPathOptions options) {
            GenerateTravelPathRequest inValue = new GenerateTravelPathRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            GenerateTravelPathResponse retVal = ((IMappingService)(this)).GenerateTravelPath(inValue);
            return retVal.GenerateTravelPathResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GenerateNavigationTravelPathResponse IMappingService.GenerateNavigationTravelPath(GenerateNavigationTravelPathRequest request) {
            return base.Channel.GenerateNavigationTravelPath(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.TravelPathResult GenerateNavigationTravelPath(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.GenerateNavigationTravelPathOptions options) {
            GenerateNavigationTravelPathRequest inValue = new GenerateNavigationTravelPathRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.options = options;
            GenerateNavigationTravelPathResponse retVal = ((IMappingService)(this)).GenerateNavigationTravelPath(inValue);
            return retVal.GenerateNavigationTravelPathResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveRouteShieldsResponse IMappingService.RetrieveRouteShields(RetrieveRouteShieldsRequest request) {
            return base.Channel.RetrieveRouteShields(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RouteShield[] RetrieveRouteShields(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader) {
            RetrieveRouteShieldsRequest inValue = new RetrieveRouteShieldsRequest();
            inValue.SessionHeader = SessionHeader;
            RetrieveRouteShieldsResponse retVal = ((IMappingService)(this)).RetrieveRouteShields(inValue);
            return retVal.RetrieveRouteShieldsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrievePositionTextResponse IMappingService.RetrievePositionText(RetrievePositionTextRequest request) {
            return base.Channel.RetrievePositionText(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrievePositionTextResult RetrievePositionText(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.Coordinate coordinate, Fenrario.Apex.Client.Common.Core.Models.RetrievePositionTextOptions options) {
            RetrievePositionTextRequest inValue = new RetrievePositionTextRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.coordinate = coordinate;
            inValue.options = options;
            RetrievePositionTextResponse retVal = ((IMappingService)(this)).RetrievePositionText(inValue);
            return retVal.RetrievePositionTextResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrievePositionTextListResponse IMappingService.RetrievePositionTextList(RetrievePositionTextListRequest request) {
            return base.Channel.RetrievePositionTextList(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.PositionTextListResult RetrievePositionTextList(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.Coordinate[] coordinates, Fenrario.Apex.Client.Common.Core.Models.RetrievePositionTextOptions options) {
            RetrievePositionTextListRequest inValue = new RetrievePositionTextListRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.coordinates = coordinates;
            inValue.options = options;
            RetrievePositionTextListResponse retVal = ((IMappingService)(this)).RetrievePositionTextList(inValue);
            return retVal.RetrievePositionTextListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalculateDistanceByJurisdictionResponse IMappingService.CalculateDistanceByJurisdiction(CalculateDistanceByJurisdictionRequest request) {
            return base.Channel.CalculateDistanceByJurisdiction(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.CalculateDistanceByJurisdictionResult CalculateDistanceByJurisdiction(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.Coordinate fromCoordinate, Fenrario.Apex.Client.Common.Core.Models.Coordinate toCoordinate, Fenrario.Apex.Client.Common.Core.Models.CalculateDistanceByJurisdictionOptions options) {
            CalculateDistanceByJurisdictionRequest inValue = new CalculateDistanceByJurisdictionRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.fromCoordinate = fromCoordinate;
            inValue.toCoordinate = toCoordinate;
            inValue.options = options;
            CalculateDistanceByJurisdictionResponse retVal = ((IMappingService)(this)).CalculateDistanceByJurisdiction(inValue);
            return retVal.CalculateDistanceByJurisdictionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveTravelModelResponse IMappingService.RetrieveTravelModel(RetrieveTravelModelRequest request) {
            return base.Channel.RetrieveTravelModel(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveTravelModelResults RetrieveTravelModel(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext) {
            RetrieveTravelModelRequest inValue = new RetrieveTravelModelRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            RetrieveTravelModelResponse retVal = ((IMappingService)(this)).RetrieveTravelModel(inValue);
            return retVal.RetrieveTravelModelResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateTravelModelResponse IMappingService.UpdateTravelModel(UpdateTravelModelRequest request) {
            return base.Channel.UpdateTravelModel(request);
        }
        
        public void UpdateTravelModel(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.NetworkTravelModel travelModelDto) {
            UpdateTravelModelRequest inValue = new UpdateTravelModelRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.travelModelDto = travelModelDto;
            UpdateTravelModelResponse retVal = ((IMappingService)(this)).UpdateTravelModel(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RetrieveRestrictedPathsAndPolygonsResponse IMappingService.RetrieveRestrictedPathsAndPolygons(RetrieveRestrictedPathsAndPolygonsRequest request) {
            return base.Channel.RetrieveRestrictedPathsAndPolygons(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveRestrictedPathsAndPolygonsResults RetrieveRestrictedPathsAndPolygons(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrieveTravelPathsAndPolygonsCriteria criteria, Fenrario.Apex.Client.Common.Core.Models.RetrieveRestrictedPathsAndPolygonsOptions options) {
            RetrieveRestrictedPathsAndPolygonsRequest inValue = new RetrieveRestrictedPathsAndPolygonsRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.criteria = criteria;
            inValue.options = options;
            RetrieveRestrictedPathsAndPolygonsResponse retVal = ((IMappingService)(this)).RetrieveRestrictedPathsAndPolygons(inValue);
            return retVal.RetrieveRestrictedPathsAndPolygonsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateRestrictedPathResponse IMappingService.UpdateRestrictedPath(UpdateRestrictedPathRequest request) {
            return base.Channel.UpdateRestrictedPath(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.UpdateRestrictedPathResult UpdateRestrictedPath(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.NetworkRestrictedPath travelPath, Fenrario.Apex.Client.Common.Core.Models.UpdateRestrictedPathOptions options) {
            UpdateRestrictedPathRequest inValue = new UpdateRestrictedPathRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.travelPath = travelPath;
            inValue.options = options;
            UpdateRestrictedPathResponse retVal = ((IMappingService)(this)).UpdateRestrictedPath(inValue);
            return retVal.UpdateRestrictedPathResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateTravelPolygonResponse IMappingService.UpdateTravelPolygon(UpdateTravelPolygonRequest request) {
            return base.Channel.UpdateTravelPolygon(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.UpdateTravelPolygonResult UpdateTravelPolygon(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.NetworkTravelPolygon travelPolygon, Fenrario.Apex.Client.Common.Core.Models.UpdateTravelPolygonOptions options) {
            UpdateTravelPolygonRequest inValue = new UpdateTravelPolygonRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.travelPolygon = travelPolygon;
            inValue.options = options;
            UpdateTravelPolygonResponse retVal = ((IMappingService)(this)).UpdateTravelPolygon(inValue);
            return retVal.UpdateTravelPolygonResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PerformSearchResponse IMappingService.PerformSearch(PerformSearchRequest request) {
            return base.Channel.PerformSearch(request);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.MapLocalSearchResult PerformSearch(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.MapLocalSearchCriteria criteria, Fenrario.Apex.Client.Common.Core.Models.MapLocalSearchOptions options) {
            PerformSearchRequest inValue = new PerformSearchRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.criteria = criteria;
            inValue.options = options;
            PerformSearchResponse retVal = ((IMappingService)(this)).PerformSearch(inValue);
            return retVal.PerformSearchResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        MapSyncResponse IMappingService.MapSync(MapSyncRequest request) {
            return base.Channel.MapSync(request);
        }
        
        public void MapSync(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.MapSyncCriteria criteria, Fenrario.Apex.Client.Common.Core.Models.MapSyncOptions options) {
            MapSyncRequest inValue = new MapSyncRequest();
            inValue.SessionHeader = SessionHeader;
            inValue.regionContext = regionContext;
            inValue.criteria = criteria;
            inValue.options = options;
            MapSyncResponse retVal = ((IMappingService)(this)).MapSync(inValue);
        }
    }
}
