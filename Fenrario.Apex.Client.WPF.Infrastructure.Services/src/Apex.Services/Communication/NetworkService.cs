namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
	[System.Diagnostics.DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="PopulateArcs", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class PopulateArcsRequest {
		
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
		public Fenrario.Apex.Client.Common.Core.Models.NetworkID[] networkIDs;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
		public Fenrario.Apex.Client.Common.Core.Models.PopulateArcsOptions options;
		
		public PopulateArcsRequest() {
		}
		
		public PopulateArcsRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.NetworkID[] networkIDs, Fenrario.Apex.Client.Common.Core.Models.PopulateArcsOptions options) {
			this.SessionHeader = SessionHeader;
			this.regionContext = regionContext;
			this.networkIDs = networkIDs;
			this.options = options;
		}
	}
	
	[System.Diagnostics.DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveMapChangedAreas", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class RetrieveMapChangedAreasRequest {
		
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
		public System.DateTime dateTime;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
		public Fenrario.Apex.Client.Common.Core.Models.Viewport viewport;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=3)]
		public Fenrario.Apex.Client.Common.Core.Models.RetrieveMapChangedAreasOptions options;
		
		public RetrieveMapChangedAreasRequest() {
		}
		
		public RetrieveMapChangedAreasRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, System.DateTime dateTime, Fenrario.Apex.Client.Common.Core.Models.Viewport viewport, Fenrario.Apex.Client.Common.Core.Models.RetrieveMapChangedAreasOptions options) {
			this.SessionHeader = SessionHeader;
			this.regionContext = regionContext;
			this.dateTime = dateTime;
			this.viewport = viewport;
			this.options = options;
		}
	}

	[System.Diagnostics.DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveNodes", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class RetrieveNodesRequest {
		
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
		public Fenrario.Apex.Client.Common.Core.Models.RetrieveNodesCriteria criteria;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
		public Fenrario.Apex.Client.Common.Core.Models.RetrieveNodesOptions options;
		
		public RetrieveNodesRequest() {
		}
		
		public RetrieveNodesRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.RetrieveNodesCriteria criteria, Fenrario.Apex.Client.Common.Core.Models.RetrieveNodesOptions options) {
			this.SessionHeader = SessionHeader;
			this.regionContext = regionContext;
			this.criteria = criteria;
			this.options = options;
		}
	}

	[System.Diagnostics.DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="ApplyArcUpdates", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class ApplyArcUpdatesRequest {
		
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
		public Fenrario.Apex.Client.Common.Core.Models.ApplyArcUpdatesCriteria criteria;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
		public Fenrario.Apex.Client.Common.Core.Models.ApplyArcUpdatesOptions options;
		
		public ApplyArcUpdatesRequest() {
		}
		
		public ApplyArcUpdatesRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.ApplyArcUpdatesCriteria criteria, Fenrario.Apex.Client.Common.Core.Models.ApplyArcUpdatesOptions options) {
			this.SessionHeader = SessionHeader;
			this.regionContext = regionContext;
			this.criteria = criteria;
			this.options = options;
		}
	}

	[System.Diagnostics.DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="Geocode", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class GeocodeRequest {
		
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
		public Fenrario.Apex.Client.Common.Core.Models.GeocodeCriteria criteria;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
		public Fenrario.Apex.Client.Common.Core.Models.GeocodeOptions options;
		
		public GeocodeRequest() {
		}
		
		public GeocodeRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.GeocodeCriteria criteria, Fenrario.Apex.Client.Common.Core.Models.GeocodeOptions options) {
			this.SessionHeader = SessionHeader;
			this.regionContext = regionContext;
			this.criteria = criteria;
			this.options = options;
		}
	}
	
	[System.Diagnostics.DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="StartGeocodeJob", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class StartGeocodeJobRequest {
		
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
		public Fenrario.Apex.Client.Common.Core.Models.GeocodeCriteria criteria;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
		public Fenrario.Apex.Client.Common.Core.Models.GeocodeOptions options;
		
		public StartGeocodeJobRequest() {
		}
		
		public StartGeocodeJobRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.GeocodeCriteria criteria, Fenrario.Apex.Client.Common.Core.Models.GeocodeOptions options) {
			this.SessionHeader = SessionHeader;
			this.regionContext = regionContext;
			this.criteria = criteria;
			this.options = options;
		}
	}

	[System.Diagnostics.DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="StartGeocodeLocationsJob", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class StartGeocodeLocationsJobRequest {
		
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
		public long[] LocationEntityKeys;
		
		public StartGeocodeLocationsJobRequest() {
		}
		
		public StartGeocodeLocationsJobRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, long[] LocationEntityKeys) {
			this.SessionHeader = SessionHeader;
			this.regionContext = regionContext;
			this.LocationEntityKeys = LocationEntityKeys;
		}
	}

	[System.Diagnostics.DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="GetGeocoderVendor", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class GetGeocoderVendorRequest {
		
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
		
		public GetGeocoderVendorRequest() {
		}
		
		public GetGeocoderVendorRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext) {
			this.SessionHeader = SessionHeader;
			this.regionContext = regionContext;
		}
	}

	[System.Diagnostics.DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="RetrieveGeocodeCandidates", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class RetrieveGeocodeCandidatesRequest {
		
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
		public Fenrario.Apex.Client.Common.Core.Models.GeocodeCriteria criteria;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=2)]
		public Fenrario.Apex.Client.Common.Core.Models.RetrieveGeocodeCandidateOptions options;
		
		public RetrieveGeocodeCandidatesRequest() {
		}
		
		public RetrieveGeocodeCandidatesRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.GeocodeCriteria criteria, Fenrario.Apex.Client.Common.Core.Models.RetrieveGeocodeCandidateOptions options) {
			this.SessionHeader = SessionHeader;
			this.regionContext = regionContext;
			this.criteria = criteria;
			this.options = options;
		}
	}

	[System.Diagnostics.DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="GenerateTravelPath", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class GenerateTravelPathRequest {
		
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
		public Fenrario.Apex.Client.Common.Core.Models.GenerateTravelPathOptions options;
		
		public GenerateTravelPathRequest() {
		}
		
		public GenerateTravelPathRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.GenerateTravelPathOptions options) {
			this.SessionHeader = SessionHeader;
			this.regionContext = regionContext;
			this.options = options;
		}
	}
	
	[System.Diagnostics.DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(WrapperName="GenerateNavigationTravelPath", WrapperNamespace="http://fenrario.com/apex/", IsWrapped=true)]
	public class GenerateNavigationTravelPathRequest {
		
		[System.ServiceModel.MessageHeaderAttribute(Namespace="http://fenrario.com/apex/DataContracts/")]
		public Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=0)]
		public Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext;
		
		[System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://fenrario.com/apex/", Order=1)]
		public Fenrario.Apex.Client.Common.Core.Models.GenerateNavigationTravelPathOptions options;
		
		public GenerateNavigationTravelPathRequest() {
		}
		
		public GenerateNavigationTravelPathRequest(Fenrario.Apex.Client.Common.Core.Models.SessionHeader SessionHeader, Fenrario.Apex.Client.Common.Core.Models.RegionContext regionContext, Fenrario.Apex.Client.Common.Core.Models.GenerateNavigationTravelPathOptions options) {
			this.SessionHeader = SessionHeader;
			this.regionContext = regionContext;
			this.options = options;
		}
	}
}
