namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrievePositionText", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrievePositionTextRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.Coordinate coordinate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrievePositionTextOptions options;
        
        public RetrievePositionTextRequest() {
        }
        
        public RetrievePositionTextRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.Coordinate coordinate, Fenrario.Apex.Client.Common.Core.Models.RetrievePositionTextOptions options) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.coordinate = coordinate;
            this.options = options;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrievePositionTextList", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrievePositionTextListRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.Coordinate[] coordinates;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrievePositionTextOptions options;
        
        public RetrievePositionTextListRequest() {
        }
        
        public RetrievePositionTextListRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.Coordinate[] coordinates, Fenrario.Apex.Client.Common.Core.Models.RetrievePositionTextOptions options) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.coordinates = coordinates;
            this.options = options;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CalculateDistanceByJurisdiction", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class CalculateDistanceByJurisdictionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.Coordinate fromCoordinate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.Coordinate toCoordinate;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=3)]
        public Fenrario.Apex.Client.Common.Core.Models.CalculateDistanceByJurisdictionOptions options;
        
        public CalculateDistanceByJurisdictionRequest() {
        }
        
        public CalculateDistanceByJurisdictionRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.Coordinate fromCoordinate, Fenrario.Apex.Client.Common.Core.Models.Coordinate toCoordinate, Fenrario.Apex.Client.Common.Core.Models.CalculateDistanceByJurisdictionOptions options) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.fromCoordinate = fromCoordinate;
            this.toCoordinate = toCoordinate;
            this.options = options;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveTravelModel", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrieveTravelModelRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        public RetrieveTravelModelRequest() {
        }
        
        public RetrieveTravelModelRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateTravelModel", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class UpdateTravelModelRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.NetworkTravelModel travelModelDto;
        
        public UpdateTravelModelRequest() {
        }
        
        public UpdateTravelModelRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.NetworkTravelModel travelModelDto) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.travelModelDto = travelModelDto;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveRestrictedPathsAndPolygons", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class RetrieveRestrictedPathsAndPolygonsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveTravelPathsAndPolygonsCriteria criteria;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.RetrieveRestrictedPathsAndPolygonsOptions options;
        
        public RetrieveRestrictedPathsAndPolygonsRequest() {
        }
        
        public RetrieveRestrictedPathsAndPolygonsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrieveTravelPathsAndPolygonsCriteria criteria, Fenrario.Apex.Client.Common.Core.Models.RetrieveRestrictedPathsAndPolygonsOptions options) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.criteria = criteria;
            this.options = options;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateRestrictedPath", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class UpdateRestrictedPathRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.NetworkRestrictedPath travelPath;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.UpdateRestrictedPathOptions options;
        
        public UpdateRestrictedPathRequest() {
        }
        
        public UpdateRestrictedPathRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.NetworkRestrictedPath travelPath, Fenrario.Apex.Client.Common.Core.Models.UpdateRestrictedPathOptions options) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.travelPath = travelPath;
            this.options = options;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateTravelPolygon", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class UpdateTravelPolygonRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.NetworkTravelPolygon travelPolygon;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.UpdateTravelPolygonOptions options;
        
        public UpdateTravelPolygonRequest() {
        }
        
        public UpdateTravelPolygonRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.NetworkTravelPolygon travelPolygon, Fenrario.Apex.Client.Common.Core.Models.UpdateTravelPolygonOptions options) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.travelPolygon = travelPolygon;
            this.options = options;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PerformSearch", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class PerformSearchRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.MapLocalSearchCriteria criteria;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.MapLocalSearchOptions options;
        
        public PerformSearchRequest() {
        }
        
        public PerformSearchRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.MapLocalSearchCriteria criteria, Fenrario.Apex.Client.Common.Core.Models.MapLocalSearchOptions options) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.criteria = criteria;
            this.options = options;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="MapSync", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
    public class MapSyncRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
        public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
        public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
        public Fenrario.Apex.Client.Common.Core.Models.MapSyncCriteria criteria;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
        public Fenrario.Apex.Client.Common.Core.Models.MapSyncOptions options;
        
        public MapSyncRequest() {
        }
        
        public MapSyncRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.MapSyncCriteria criteria, Fenrario.Apex.Client.Common.Core.Models.MapSyncOptions options) {
            this.SessionHeader = SessionHeader;
            this.regionContext = regionContext;
            this.criteria = criteria;
            this.options = options;
        }
    }
}
