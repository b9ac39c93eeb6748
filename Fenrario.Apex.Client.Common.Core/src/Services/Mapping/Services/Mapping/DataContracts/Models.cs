/*
 * Declares the data-contract types the client exchanges with a mapping service. They cover options
 * for travel-path generation, jurisdiction distance calculation, restricted path and travel
 * polygon updates, local search and map synchronization, plus the local search result and the
 * map-sync edit criteria. Each class is a plain property bag: every public property reads and
 * writes one private backing field, and nothing validates, derives or links values. The
 * DataContract Name and Namespace on each class, with the property names, fix the wire format, so
 * they must stay in step with the server's contracts.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System;
	using System.Runtime.Serialization;
	
	
	/// <summary>
	///Options for generating travel paths between stops.
	///</summary>
	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts", Name="GenerateTravelPathOptions")]
	[Serializable()]
	[KnownType(typeof(GenerateNavigationTravelPathOptions))]
	public class GenerateTravelPathOptions : TravelPathOptions {
		
		/// <summary>
		/// [OptionalField] lets binary deserialization accept a stream that lacks this field,
		/// leaving it at its default. The KnownType attribute on the class lets a
		/// GenerateNavigationTravelPathOptions instance be sent where this base type is declared.
		/// </summary>
		[OptionalField()]
		private TravelPathCalculatorOptions CalculatorOptionsField;
		
		/// <summary>
		/// The setter stores the array reference as given, so changing its elements later also
		/// changes what this object sends. Null unless set.
		/// </summary>
		[OptionalField()]
		private Coordinate[] CoordinatesField;
		
		/// <summary>
		/// With no explicit Name, the property name is the wire member name. DataContractSerializer
		/// writes any base-class members first, then this class's members in alphabetical order.
		/// </summary>
		[DataMember()]
		public TravelPathCalculatorOptions CalculatorOptions {
			get {
				return this.CalculatorOptionsField;
			}
			set {
				this.CalculatorOptionsField = value;
			}
		}
		
		[DataMember()]
		public Coordinate[] Coordinates {
			get {
				return this.CoordinatesField;
			}
			set {
				this.CoordinatesField = value;
			}
		}
	}
	
	/// <summary>
	///Options for generating navigation travel paths between stops and maneuver information.
	///</summary>
	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts", Name="GenerateNavigationTravelPathOptions")]
	[Serializable()]
	public class GenerateNavigationTravelPathOptions : GenerateTravelPathOptions {
		
		/// <summary>
		/// Null unless set. Because EmitDefaultValue keeps its default of true, a null string is
		/// still written as a nil element rather than left out.
		/// </summary>
		[OptionalField()]
		private string DeviceIdField;
		
		[OptionalField()]
		private string MapVersionField;
		
		/// <summary>
		/// On the wire, the inherited CalculatorOptions and Coordinates come first, followed by
		/// DeviceId and then MapVersion in alphabetical order.
		/// </summary>
		[DataMember()]
		public string DeviceId {
			get {
				return this.DeviceIdField;
			}
			set {
				this.DeviceIdField = value;
			}
		}
		
		[DataMember()]
		public string MapVersion {
			get {
				return this.MapVersionField;
			}
			set {
				this.MapVersionField = value;
			}
		}
	}
	
	/// <summary>
	///A class containing options for CalculateDistanceByJurisdiction.
	///</summary>
	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts", Name="CalculateDistanceByJurisdictionOptions")]
	[Serializable()]
	public class CalculateDistanceByJurisdictionOptions : object, IExtensibleDataObject {
		
		/// <summary>
		/// [NonSerialized] stops binary serialization from writing the extension data, so unknown
		/// members survive only through the data-contract path.
		/// </summary>
		[NonSerialized()]
		private ExtensionDataObject extensionDataField;
		
		[OptionalField()]
		private TravelPathCalculatorOptions CalculatorOptionsField;
		
		[OptionalField()]
		private MeasurementOptions MeasurementOptionsField;
		
		[OptionalField()]
		private CalculateDistanceByJurisdictionResultPropertyOptions PropertyOptionsField;
		
		/// <summary>
		/// Not a DataMember. DataContractSerializer fills it with incoming members this class does
		/// not declare and writes them back out. This lets server-side additions survive a receive,
		/// modify and resend round trip.
		/// </summary>
		public ExtensionDataObject ExtensionData {
			get {
				return this.extensionDataField;
			}
			set {
				this.extensionDataField = value;
			}
		}
		
		/// <summary>
		/// This class does not derive from GenerateTravelPathOptions, so this CalculatorOptions is
		/// a separate member of the same type, not an inherited one.
		/// </summary>
		[DataMember()]
		public TravelPathCalculatorOptions CalculatorOptions {
			get {
				return this.CalculatorOptionsField;
			}
			set {
				this.CalculatorOptionsField = value;
			}
		}
		
		/// <summary>
		/// Left null, it is sent as a nil element; no member in this file turns off
		/// EmitDefaultValue.
		/// </summary>
		[DataMember()]
		public MeasurementOptions MeasurementOptions {
			get {
				return this.MeasurementOptionsField;
			}
			set {
				this.MeasurementOptionsField = value;
			}
		}
		
		[DataMember()]
		public CalculateDistanceByJurisdictionResultPropertyOptions PropertyOptions {
			get {
				return this.PropertyOptionsField;
			}
			set {
				this.PropertyOptionsField = value;
			}
		}
	}
	
	/// <summary>
	///Options for map synchronization calls.
	///</summary>
	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts", Name="RetrieveRestrictedPathsAndPolygonsOptions")]
	[Serializable()]
	public class RetrieveRestrictedPathsAndPolygonsOptions : object, IExtensibleDataObject {
		
		/// <summary>
		/// Same extension-data handling as CalculateDistanceByJurisdictionOptions: skipped by
		/// binary serialization, kept by the data-contract serializer.
		/// </summary>
		[NonSerialized()]
		private ExtensionDataObject extensionDataField;
		
		/// <summary>
		/// An unset enum field holds the value zero of PropertyInclusionMode, and that value is
		/// what the server receives.
		/// </summary>
		[OptionalField()]
		private PropertyInclusionMode TravelPathPropertyInclusionModeField;
		
		/// <summary>
		/// Path and polygon settings form two independent pairs, each an inclusion mode plus a
		/// property-options object. Setting one pair leaves the other at its defaults.
		/// </summary>
		[OptionalField()]
		private NetworkRestrictedPathPropertyOptions TravelPathPropertyOptionsField;
		
		[OptionalField()]
		private PropertyInclusionMode TravelPolygonPropertyInclusionModeField;
		
		[OptionalField()]
		private NetworkTravelPolygonPropertyOptions TravelPolygonPropertyOptionsField;
		
		public ExtensionDataObject ExtensionData {
			get {
				return this.extensionDataField;
			}
			set {
				this.extensionDataField = value;
			}
		}
		
		[DataMember()]
		public PropertyInclusionMode TravelPathPropertyInclusionMode {
			get {
				return this.TravelPathPropertyInclusionModeField;
			}
			set {
				this.TravelPathPropertyInclusionModeField = value;
			}
		}
		
		[DataMember()]
		public NetworkRestrictedPathPropertyOptions TravelPathPropertyOptions {
			get {
				return this.TravelPathPropertyOptionsField;
			}
			set {
				this.TravelPathPropertyOptionsField = value;
			}
		}
		
		[DataMember()]
		public PropertyInclusionMode TravelPolygonPropertyInclusionMode {
			get {
				return this.TravelPolygonPropertyInclusionModeField;
			}
			set {
				this.TravelPolygonPropertyInclusionModeField = value;
			}
		}
		
		[DataMember()]
		public NetworkTravelPolygonPropertyOptions TravelPolygonPropertyOptions {
			get {
				return this.TravelPolygonPropertyOptionsField;
			}
			set {
				this.TravelPolygonPropertyOptionsField = value;
			}
		}
	}
	
	/// <summary>
	///Options for map synchronization calls.
	///</summary>
	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts", Name="UpdateRestrictedPathOptions")]
	[Serializable()]
	public class UpdateRestrictedPathOptions : object, IExtensibleDataObject {
		
		[NonSerialized()]
		private ExtensionDataObject extensionDataField;
		
		/// <summary>
		/// Defaults to the value zero of PropertyInclusionMode when the caller never assigns it.
		/// </summary>
		[OptionalField()]
		private PropertyInclusionMode PropertyInclusionModeField;
		
		[OptionalField()]
		private NetworkRestrictedPathPropertyOptions PropertyOptionsField;
		
		/// <summary>
		/// A bool defaults to false, so this flag is sent as false unless the caller sets it.
		/// </summary>
		[OptionalField()]
		private bool ReturnUpdatedTravelPathField;
		
		public ExtensionDataObject ExtensionData {
			get {
				return this.extensionDataField;
			}
			set {
				this.extensionDataField = value;
			}
		}
		
		[DataMember()]
		public PropertyInclusionMode PropertyInclusionMode {
			get {
				return this.PropertyInclusionModeField;
			}
			set {
				this.PropertyInclusionModeField = value;
			}
		}
		
		[DataMember()]
		public NetworkRestrictedPathPropertyOptions PropertyOptions {
			get {
				return this.PropertyOptionsField;
			}
			set {
				this.PropertyOptionsField = value;
			}
		}
		
		[DataMember()]
		public bool ReturnUpdatedTravelPath {
			get {
				return this.ReturnUpdatedTravelPathField;
			}
			set {
				this.ReturnUpdatedTravelPathField = value;
			}
		}
	}
	
	/// <summary>
	///Options for map synchronization calls.
	///</summary>
	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts", Name="UpdateTravelPolygonOptions")]
	[Serializable()]
	public class UpdateTravelPolygonOptions : object, IExtensibleDataObject {
		
		[NonSerialized()]
		private ExtensionDataObject extensionDataField;
		
		/// <summary>
		/// Same shape as UpdateRestrictedPathOptions, but the options object here is typed for
		/// travel polygons instead of restricted paths.
		/// </summary>
		[OptionalField()]
		private PropertyInclusionMode PropertyInclusionModeField;
		
		[OptionalField()]
		private NetworkTravelPolygonPropertyOptions PropertyOptionsField;
		
		/// <summary>
		/// Sent as false unless set, like ReturnUpdatedTravelPath in UpdateRestrictedPathOptions.
		/// </summary>
		[OptionalField()]
		private bool ReturnUpdatedTravelPolygonField;
		
		public ExtensionDataObject ExtensionData {
			get {
				return this.extensionDataField;
			}
			set {
				this.extensionDataField = value;
			}
		}
		
		[DataMember()]
		public PropertyInclusionMode PropertyInclusionMode {
			get {
				return this.PropertyInclusionModeField;
			}
			set {
				this.PropertyInclusionModeField = value;
			}
		}
		
		[DataMember()]
		public NetworkTravelPolygonPropertyOptions PropertyOptions {
			get {
				return this.PropertyOptionsField;
			}
			set {
				this.PropertyOptionsField = value;
			}
		}
		
		[DataMember()]
		public bool ReturnUpdatedTravelPolygon {
			get {
				return this.ReturnUpdatedTravelPolygonField;
			}
			set {
				this.ReturnUpdatedTravelPolygonField = value;
			}
		}
	}
	
	/// <summary>
	///Options for map local search calls.
	///</summary>
	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts", Name="MapLocalSearchOptions")]
	[Serializable()]
	public class MapLocalSearchOptions : object, IExtensibleDataObject {
		
		[NonSerialized()]
		private ExtensionDataObject extensionDataField;
		
		/// <summary>
		/// Defaults to 0 when unset. No range check is made, so any int, including zero or a
		/// negative number, goes to the server unchanged.
		/// </summary>
		[OptionalField()]
		private int MaxNumberResultsPerSearchField;
		
		[OptionalField()]
		private PropertyInclusionMode PropertyInclusionModeField;
		
		[OptionalField()]
		private MapLocalSearchResultDataPropertyOptions PropertyOptionsField;
		
		/// <summary>
		/// Sent as false unless the caller sets it.
		/// </summary>
		[OptionalField()]
		private bool FenrarioResultsOnlyField;
		
		public ExtensionDataObject ExtensionData {
			get {
				return this.extensionDataField;
			}
			set {
				this.extensionDataField = value;
			}
		}
		
		[DataMember()]
		public int MaxNumberResultsPerSearch {
			get {
				return this.MaxNumberResultsPerSearchField;
			}
			set {
				this.MaxNumberResultsPerSearchField = value;
			}
		}
		
		[DataMember()]
		public PropertyInclusionMode PropertyInclusionMode {
			get {
				return this.PropertyInclusionModeField;
			}
			set {
				this.PropertyInclusionModeField = value;
			}
		}
		
		[DataMember()]
		public MapLocalSearchResultDataPropertyOptions PropertyOptions {
			get {
				return this.PropertyOptionsField;
			}
			set {
				this.PropertyOptionsField = value;
			}
		}
		
		[DataMember()]
		public bool FenrarioResultsOnly {
			get {
				return this.FenrarioResultsOnlyField;
			}
			set {
				this.FenrarioResultsOnlyField = value;
			}
		}
	}
	
	/// <summary>
	///A class containing the result of a map local search.
	///</summary>
	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts", Name="MapLocalSearchResult")]
	[Serializable()]
	public class MapLocalSearchResult : object, IExtensibleDataObject {
		
		[NonSerialized()]
		private ExtensionDataObject extensionDataField;
		
		/// <summary>
		/// The enum field starts at zero, which is ErrorCode.None. A message with no Error member
		/// therefore reads as no error.
		/// </summary>
		[OptionalField()]
		private ErrorCode ErrorField;
		
		/// <summary>
		/// May be null when the server omits it or reports an error, so check for null before
		/// iterating.
		/// </summary>
		[OptionalField()]
		private MapLocalSearchResultData[] ResultsDataField;
		
		/// <summary>
		/// Nothing here ties this list to ErrorCode.ValidationFailure. Callers should read Error
		/// and this array together rather than assume one implies the other.
		/// </summary>
		[OptionalField()]
		private ValidationFailure[] ValidationFailuresField;
		
		public ExtensionDataObject ExtensionData {
			get {
				return this.extensionDataField;
			}
			set {
				this.extensionDataField = value;
			}
		}
		
		[DataMember()]
		public ErrorCode Error {
			get {
				return this.ErrorField;
			}
			set {
				this.ErrorField = value;
			}
		}
		
		[DataMember()]
		public MapLocalSearchResultData[] ResultsData {
			get {
				return this.ResultsDataField;
			}
			set {
				this.ResultsDataField = value;
			}
		}
		
		[DataMember()]
		public ValidationFailure[] ValidationFailures {
			get {
				return this.ValidationFailuresField;
			}
			set {
				this.ValidationFailuresField = value;
			}
		}
		
		/// <summary>
		///The error code for the search attempt.
		///</summary>
		[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts", Name="MapLocalSearchResult.ErrorCode")]
		public enum ErrorCode {
			
			/// <summary>
			/// The contract Name includes the outer class, so the enum's wire name is
			/// MapLocalSearchResult.ErrorCode. EnumMember without a Value serializes each member by
			/// its name, so renaming a member changes the wire text, while the numbers matter only
			/// in code.
			/// </summary>
			[EnumMember()]
			None = 0,
			
			[EnumMember()]
			ValidationFailure = 1,
			
			[EnumMember()]
			SearchProviderCommunicationError = 2,
			
			[EnumMember()]
			SearchProviderQueryLimitError = 3,
		}
	}
	
	/// <summary>
	///A class containing the update criteria of an arc or POI.
	///</summary>
	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts", Name="MapSyncCriteria")]
	[Serializable()]
	public class MapSyncCriteria : object, IExtensibleDataObject {
		
		[NonSerialized()]
		private ExtensionDataObject extensionDataField;
		
		/// <summary>
		/// Fields for several kinds of edit sit side by side: old and new arc and POI values, an
		/// impasse point, road-class settings and a turn penalty. Nothing here ties the fields that
		/// must be set to EditType. An enum field left unset holds the value zero of
		/// MapSyncEditType.
		/// </summary>
		[OptionalField()]
		private MapSyncEditType EditTypeField;
		
		[OptionalField()]
		private Coordinate ImpassePointField;
		
		/// <summary>
		/// The country abbreviations, vendor name and vendor version are plain strings passed
		/// through unchanged, with no format check.
		/// </summary>
		[OptionalField()]
		private string MapCountryAbbreviationsField;
		
		[OptionalField()]
		private string MapVendorNameField;
		
		[OptionalField()]
		private string MapVendorVersionField;
		
		/// <summary>
		/// NewArc, OldArc, NewPOI and OldPOI are stored independently. Nothing links an old value
		/// to its new counterpart or requires both to be set.
		/// </summary>
		[OptionalField()]
		private NetworkArc NewArcField;
		
		[OptionalField()]
		private NetworkPOI NewPOIField;
		
		[OptionalField()]
		private NetworkArc OldArcField;
		
		[OptionalField()]
		private NetworkPOI OldPOIField;
		
		/// <summary>
		/// The RoadClass fields form one group, but each is serialized on its own. Any subset may
		/// be set.
		/// </summary>
		[OptionalField()]
		private string RoadClassCountryCodeField;
		
		[OptionalField()]
		private MapSyncRoadClassLevel RoadClassLevelField;
		
		/// <summary>
		/// The lower-left and upper-right corners are separate values. Nothing checks that one
		/// actually lies below and to the left of the other.
		/// </summary>
		[OptionalField()]
		private Coordinate RoadClassLowerLeftCornerField;
		
		[OptionalField()]
		private MapSyncRoadClassMode RoadClassModeField;
		
		[OptionalField()]
		private MapSyncRoadClassOperation RoadClassOperationField;
		
		/// <summary>
		/// Sent as false unless set. No conversion is applied to the speed fields here.
		/// </summary>
		[OptionalField()]
		private bool RoadClassSpeedIsMetricField;
		
		/// <summary>
		/// The lower limit, upper limit and value are independent ints, each 0 unless set. Nothing
		/// keeps the value inside the limits: lower 50 with upper 30 is sent as is.
		/// </summary>
		[OptionalField()]
		private int RoadClassSpeedLowerLimitField;
		
		[OptionalField()]
		private int RoadClassSpeedUpperLimitField;
		
		[OptionalField()]
		private int RoadClassSpeedValueField;
		
		[OptionalField()]
		private string RoadClassStateNameField;
		
		[OptionalField()]
		private Coordinate RoadClassUpperRightCornerField;
		
		/// <summary>
		/// An unset DateTime holds DateTime.MinValue and is serialized like any other value.
		/// DataContractSerializer also writes the Kind, so a local or unspecified time goes out in
		/// that form.
		/// </summary>
		[OptionalField()]
		private System.DateTime TimeOfChangeField;
		
		/// <summary>
		/// The incoming arc, node point, outgoing arc and value are separate members. Nothing
		/// requires that all four be set together.
		/// </summary>
		[OptionalField()]
		private NetworkArc TurnPenaltyIncomingArcField;
		
		[OptionalField()]
		private Coordinate TurnPenaltyNodePointField;
		
		[OptionalField()]
		private NetworkArc TurnPenaltyOutgoingArcField;
		
		/// <summary>
		/// 0 unless set, and passed through with no range check.
		/// </summary>
		[OptionalField()]
		private int TurnPenaltyValueField;
		
		/// <summary>
		/// A plain string passed through unchanged. Null unless set, and then written as a nil
		/// element.
		/// </summary>
		[OptionalField()]
		private string UserIDField;
		
		public ExtensionDataObject ExtensionData {
			get {
				return this.extensionDataField;
			}
			set {
				this.extensionDataField = value;
			}
		}
		
		[DataMember()]
		public MapSyncEditType EditType {
			get {
				return this.EditTypeField;
			}
			set {
				this.EditTypeField = value;
			}
		}
		
		[DataMember()]
		public Coordinate ImpassePoint {
			get {
				return this.ImpassePointField;
			}
			set {
				this.ImpassePointField = value;
			}
		}
		
		[DataMember()]
		public string MapCountryAbbreviations {
			get {
				return this.MapCountryAbbreviationsField;
			}
			set {
				this.MapCountryAbbreviationsField = value;
			}
		}
		
		[DataMember()]
		public string MapVendorName {
			get {
				return this.MapVendorNameField;
			}
			set {
				this.MapVendorNameField = value;
			}
		}
		
		[DataMember()]
		public string MapVendorVersion {
			get {
				return this.MapVendorVersionField;
			}
			set {
				this.MapVendorVersionField = value;
			}
		}
		
		[DataMember()]
		public NetworkArc NewArc {
			get {
				return this.NewArcField;
			}
			set {
				this.NewArcField = value;
			}
		}
		
		[DataMember()]
		public NetworkPOI NewPOI {
			get {
				return this.NewPOIField;
			}
			set {
				this.NewPOIField = value;
			}
		}
		
		[DataMember()]
		public NetworkArc OldArc {
			get {
				return this.OldArcField;
			}
			set {
				this.OldArcField = value;
			}
		}
		
		[DataMember()]
		public NetworkPOI OldPOI {
			get {
				return this.OldPOIField;
			}
			set {
				this.OldPOIField = value;
			}
		}
		
		[DataMember()]
		public string RoadClassCountryCode {
			get {
				return this.RoadClassCountryCodeField;
			}
			set {
				this.RoadClassCountryCodeField = value;
			}
		}
		
		[DataMember()]
		public MapSyncRoadClassLevel RoadClassLevel {
			get {
				return this.RoadClassLevelField;
			}
			set {
				this.RoadClassLevelField = value;
			}
		}
		
		[DataMember()]
		public Coordinate RoadClassLowerLeftCorner {
			get {
				return this.RoadClassLowerLeftCornerField;
			}
			set {
				this.RoadClassLowerLeftCornerField = value;
			}
		}
		
		[DataMember()]
		public MapSyncRoadClassMode RoadClassMode {
			get {
				return this.RoadClassModeField;
			}
			set {
				this.RoadClassModeField = value;
			}
		}
		
		[DataMember()]
		public MapSyncRoadClassOperation RoadClassOperation {
			get {
				return this.RoadClassOperationField;
			}
			set {
				this.RoadClassOperationField = value;
			}
		}
		
		[DataMember()]
		public bool RoadClassSpeedIsMetric {
			get {
				return this.RoadClassSpeedIsMetricField;
			}
			set {
				this.RoadClassSpeedIsMetricField = value;
			}
		}
		
		[DataMember()]
		public int RoadClassSpeedLowerLimit {
			get {
				return this.RoadClassSpeedLowerLimitField;
			}
			set {
				this.RoadClassSpeedLowerLimitField = value;
			}
		}
		
		[DataMember()]
		public int RoadClassSpeedUpperLimit {
			get {
				return this.RoadClassSpeedUpperLimitField;
			}
			set {
				this.RoadClassSpeedUpperLimitField = value;
			}
		}
		
		[DataMember()]
		public int RoadClassSpeedValue {
			get {
				return this.RoadClassSpeedValueField;
			}
			set {
				this.RoadClassSpeedValueField = value;
			}
		}
		
		[DataMember()]
		public string RoadClassStateName {
			get {
				return this.RoadClassStateNameField;
			}
			set {
				this.RoadClassStateNameField = value;
			}
		}
		
		[DataMember()]
		public Coordinate RoadClassUpperRightCorner {
			get {
				return this.RoadClassUpperRightCornerField;
			}
			set {
				this.RoadClassUpperRightCornerField = value;
			}
		}
		
		[DataMember()]
		public System.DateTime TimeOfChange {
			get {
				return this.TimeOfChangeField;
			}
			set {
				this.TimeOfChangeField = value;
			}
		}
		
		[DataMember()]
		public NetworkArc TurnPenaltyIncomingArc {
			get {
				return this.TurnPenaltyIncomingArcField;
			}
			set {
				this.TurnPenaltyIncomingArcField = value;
			}
		}
		
		[DataMember()]
		public Coordinate TurnPenaltyNodePoint {
			get {
				return this.TurnPenaltyNodePointField;
			}
			set {
				this.TurnPenaltyNodePointField = value;
			}
		}
		
		[DataMember()]
		public NetworkArc TurnPenaltyOutgoingArc {
			get {
				return this.TurnPenaltyOutgoingArcField;
			}
			set {
				this.TurnPenaltyOutgoingArcField = value;
			}
		}
		
		[DataMember()]
		public int TurnPenaltyValue {
			get {
				return this.TurnPenaltyValueField;
			}
			set {
				this.TurnPenaltyValueField = value;
			}
		}
		
		[DataMember()]
		public string UserID {
			get {
				return this.UserIDField;
			}
			set {
				this.UserIDField = value;
			}
		}
	}
	
	/// <summary>
	///Options for map synchronization calls.
	///</summary>
	[DataContract(Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts", Name="MapSyncOptions")]
	[Serializable()]
	public class MapSyncOptions : object, IExtensibleDataObject {
		
		/// <summary>
		/// MapSyncOptions declares no data members of its own. An instance carries only whatever
		/// extension data it received, which the data-contract serializer passes back out on
		/// resend.
		/// </summary>
		[NonSerialized()]
		private ExtensionDataObject extensionDataField;
		
		public ExtensionDataObject ExtensionData {
			get {
				return this.extensionDataField;
			}
			set {
				this.extensionDataField = value;
			}
		}
	}
}
