/*
 * Defines data-contract search result rows for serviceable stops, stop templates, sharing user
 * groups, SKUs, telematics devices, unassigned order groups, users and workers, and a Country
 * contract. Each row keeps its values in private fields behind public properties. Most result
 * types override PopulateDomainEntity to build a richer model from those flat values and store it
 * in the inherited Entity property. Three of them override Information to build a display string
 * from resource formats, reading either from Entity or from their own properties. Enum-valued
 * members are kept as strings and parsed again on every read, so the string field is the only
 * state behind both the string and the enum property.
 */
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
namespace Fenrario.Apex.Client.Common.Core.Models {
	/// <summary>
	/// Search row for one stop on a route. PopulateDomainEntity turns it into a ServiceableStop
	/// with a Route stub and time pairs. Information then reads that built entity, not these
	/// fields, to render state, arrival and departure.
	/// </summary>
	[global::System.Serializable()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[global::System.Runtime.Serialization.DataContractAttribute(Name="ServiceableStopSearchResult", Namespace="http://contracts.example/apex/DataContracts/")]
	public class ServiceableStopSearchResult : Fenrario.Apex.Client.Common.Core.Models.SearchResult {
		
		/// <summary>
		/// OptionalField lets classic [Serializable] deserialization accept a stream that lacks
		/// this field and leave it at its default; the same attribute is on every backing field in
		/// this file.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private System.DateTime ArrivalTimeField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private System.DateTime DepartureTimeField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private long EntityKeyField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool IsCancelledField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool IsUnserviceableField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string RouteDescriptionField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private long RouteEntityKeyField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string RouteIdentifierField;
		
		/// <summary>
		/// Nullable here, and passed to the stop entity unchanged, null included; the template row
		/// maps null to -1 instead.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private System.Nullable<int> SequenceNumberField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ServiceLocationDescriptionField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ServiceLocationIdentifierField;
		
		/// <summary>
		/// Holds the enum name written by the State setter; State parses this string again on every
		/// read.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string StopState_StateField;
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.DateTime ArrivalTime {
			get {
				return this.ArrivalTimeField;
			}
			set {
				this.ArrivalTimeField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.DateTime DepartureTime {
			get {
				return this.DepartureTimeField;
			}
			set {
				this.DepartureTimeField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public long EntityKey {
			get {
				return this.EntityKeyField;
			}
			set {
				this.EntityKeyField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool IsCancelled {
			get {
				return this.IsCancelledField;
			}
			set {
				this.IsCancelledField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool IsUnserviceable {
			get {
				return this.IsUnserviceableField;
			}
			set {
				this.IsUnserviceableField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string RouteDescription {
			get {
				return this.RouteDescriptionField;
			}
			set {
				this.RouteDescriptionField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public long RouteEntityKey {
			get {
				return this.RouteEntityKeyField;
			}
			set {
				this.RouteEntityKeyField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string RouteIdentifier {
			get {
				return this.RouteIdentifierField;
			}
			set {
				this.RouteIdentifierField = value;
			}
		}
		
		/// <summary>
		/// A missing or null sequence stays null on the built ServiceableStop.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<int> SequenceNumber {
			get {
				return this.SequenceNumberField;
			}
			set {
				this.SequenceNumberField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string ServiceLocationDescription {
			get {
				return this.ServiceLocationDescriptionField;
			}
			set {
				this.ServiceLocationDescriptionField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string ServiceLocationIdentifier {
			get {
				return this.ServiceLocationIdentifierField;
			}
			set {
				this.ServiceLocationIdentifierField = value;
			}
		}
		
		/// <summary>
		/// Raw string form of State. Both properties are data members and write the same field, so
		/// whichever one the serializer sets last decides the stored value.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string StopState_State {
			get {
				return this.StopState_StateField;
			}
			set {
				this.StopState_StateField = value;
			}
		}
		
		/// <summary>
		/// Builds the text from the entity that PopulateDomainEntity stored, so it returns an empty
		/// string until Entity holds a ServiceableStop. The three placeholders of the resource
		/// format receive a caption, the arrival through FormatDateTime and the departure through
		/// FormatTime.
		/// </summary>
		public override string Information {
			get {
				// Both times are rendered in the time zone of the current region context, not the
				// zone the values were captured in; the same zone object serves both calls.
				Fenrario.Base.TimeZone.WorldTimeZone zone = WorldTimeZoneExtensions.ToBaseWorldTimeZone(SingleRegionContext.CurrentRegionTimeZone);
				Fenrario.Apex.Client.Common.Core.Models.ServiceableStop ss = this.Entity as Fenrario.Apex.Client.Common.Core.Models.ServiceableStop;
				// An Entity that is null or of another type makes the as-cast yield null, and the
				// text is empty.
				if ((ss == null)) {
					return string.Empty;
				}
				// Cancellation is checked first, so a stop flagged both cancelled and
				// unserviceable shows only the canceled caption with no times.
				if (ss.IsCancelled) {
					return Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.CanceledCaption;
				}
				// An unserviceable stop puts the unserviceable caption in the first slot in place
				// of the localized stop state; the times are formatted the same way as on the
				// normal path.
				if (ss.IsUnserviceable) {
					return string.Format(Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.ServiceableStopSearchResultInformationStringFormat, Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.UnserviceableCaption, Fenrario.Base.TimeZone.WorldTimeZoneExtensions.FormatDateTime(zone, ss.ArrivalTime.Value, false, null), Fenrario.Base.TimeZone.WorldTimeZoneExtensions.FormatTime(zone, ss.DepartureTime.Value, false, null));
				}
				// Normal path: the first slot gets the localized name of the entity's State, which
				// traces back through PopulateDomainEntity to the StopState_State string.
				return string.Format(Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.ServiceableStopSearchResultInformationStringFormat, Fenrario.Apex.Client.Common.Core.Models.StopStateExtensions.ToLocalizedString(ss.State), Fenrario.Base.TimeZone.WorldTimeZoneExtensions.FormatDateTime(zone, ss.ArrivalTime.Value, false, null), Fenrario.Base.TimeZone.WorldTimeZoneExtensions.FormatTime(zone, ss.DepartureTime.Value, false, null));
			}
		}
		
		/// <summary>
		/// Builds the ServiceableStop entity. The Route carries only RouteEntityKey. Each DateTime
		/// is wrapped in a QualityPairedDateTime with quality NotSet, because the row has no
		/// quality value. State goes through the enum property, so an unparsable StopState_State
		/// arrives as the enum's zero value.
		/// </summary>
		protected override void PopulateDomainEntity() {
			this.Entity = new Fenrario.Apex.Client.Common.Core.Models.ServiceableStop() {
					ServiceLocationIdentifier = this.ServiceLocationIdentifier,  
					ServiceLocationDescription = this.ServiceLocationDescription,  
					SequenceNumber = this.SequenceNumber,  
					EntityKey = this.EntityKey,  
					Route = new Fenrario.Apex.Client.Common.Core.Models.Route() {
							EntityKey = this.RouteEntityKey}, 
					State = this.State,  
					ArrivalTime = new Fenrario.Apex.Client.Common.Core.Models.QualityPairedDateTime() {
							Value = this.ArrivalTime,  Quality = DataQuality.NotSet}, 
					DepartureTime = new Fenrario.Apex.Client.Common.Core.Models.QualityPairedDateTime() {
							Value = this.DepartureTime,  Quality = DataQuality.NotSet}, 
					IsCancelled = this.IsCancelled,  IsUnserviceable = this.IsUnserviceable};
		}

		/// <summary>
		/// Enum view over StopState_State. Reads parse the string, and writes store
		/// value.ToString(). Any value written this way parses back to the same value, whether it
		/// is a named member, a combination or an undefined number.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.StopState State {
			get {
				Fenrario.Apex.Client.Common.Core.Models.StopState enumType;
				// The TryParse result is ignored. On a null, empty or unknown string it sets
				// enumType to default(StopState), so the getter never throws and falls back to the
				// zero value.
				System.Enum.TryParse(this.StopState_State, out enumType);
				return enumType;
			}
			set {
				// ToString gives the member name for a defined value and a digit string for an
				// undefined one, and TryParse accepts both forms.
				this.StopState_State = value.ToString();
			}
		}
	}
	
	/// <summary>
	/// Search row for a stop template. It has no times, state or flags. PopulateDomainEntity builds
	/// a ServiceableStopTemplate that hangs off a RouteTemplate stub carrying only RouteEntityKey.
	/// </summary>
	[global::System.Serializable()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[global::System.Runtime.Serialization.DataContractAttribute(Name="ServiceableStopTemplateSearchResult", Namespace="http://contracts.example/apex/DataContracts/")]
	public class ServiceableStopTemplateSearchResult : Fenrario.Apex.Client.Common.Core.Models.SearchResult {
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private long EntityKeyField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string RouteDescriptionField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private long RouteEntityKeyField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string RouteIdentifierField;
		
		/// <summary>
		/// Stays nullable on the wire. The entity gets a plain int, with -1 standing for no value.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private System.Nullable<int> SequenceNumberField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ServiceLocationDescriptionField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ServiceLocationIdentifierField;
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public long EntityKey {
			get {
				return this.EntityKeyField;
			}
			set {
				this.EntityKeyField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string RouteDescription {
			get {
				return this.RouteDescriptionField;
			}
			set {
				this.RouteDescriptionField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public long RouteEntityKey {
			get {
				return this.RouteEntityKeyField;
			}
			set {
				this.RouteEntityKeyField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string RouteIdentifier {
			get {
				return this.RouteIdentifierField;
			}
			set {
				this.RouteIdentifierField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<int> SequenceNumber {
			get {
				return this.SequenceNumberField;
			}
			set {
				this.SequenceNumberField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string ServiceLocationDescription {
			get {
				return this.ServiceLocationDescriptionField;
			}
			set {
				this.ServiceLocationDescriptionField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string ServiceLocationIdentifier {
			get {
				return this.ServiceLocationIdentifierField;
			}
			set {
				this.ServiceLocationIdentifierField = value;
			}
		}

		/// <summary>
		/// Null SequenceNumber becomes -1 on the entity. For example, a row with SequenceNumber
		/// null yields a template with SequenceNumber -1, and a row with 4 yields 4. Only the route
		/// key reaches the RouteTemplate; the route description and identifier stay on this row.
		/// </summary>
		protected override void PopulateDomainEntity() {
			this.Entity = new Fenrario.Apex.Client.Common.Core.Models.ServiceableStopTemplate() {
					ServiceLocationIdentifier = this.ServiceLocationIdentifier,  
					ServiceLocationDescription = this.ServiceLocationDescription,  
					SequenceNumber = this.SequenceNumber == null ? -1 : this.SequenceNumber.Value,  
					EntityKey = this.EntityKey,  RouteTemplate = new Fenrario.Apex.Client.Common.Core.Models.RouteTemplate() {
							EntityKey = this.RouteEntityKey}};
		}
	}
	
	/// <summary>
	/// Search row for a sharing user group. It has no PopulateDomainEntity or Information override
	/// here, so its values are reached only through these properties and the inherited members.
	/// </summary>
	[global::System.Serializable()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[global::System.Runtime.Serialization.DataContractAttribute(Name="SharingUserGroupSearchResult", Namespace="http://contracts.example/apex/DataContracts/")]
	public class SharingUserGroupSearchResult : Fenrario.Apex.Client.Common.Core.Models.SearchResult {
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private long EntityKeyField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string NameField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private long OwnerEntityKeyField;
		
		/// <summary>
		/// String storage behind AccessType, holding the enum member name written by that setter.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string SharingUserGroup_SharingUserGroupAccessType_AccessTypeField;
		
		/// <summary>
		/// Member user keys as a plain array. It may be null when the field is absent from the
		/// incoming data.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private long[] UserEntityKeysField;

		/// <summary>
		/// Version value carried by the row; nothing in this type reads it.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private long VersionField;
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public long EntityKey {
			get {
				return this.EntityKeyField;
			}
			set {
				this.EntityKeyField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Name {
			get {
				return this.NameField;
			}
			set {
				this.NameField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public long OwnerEntityKey {
			get {
				return this.OwnerEntityKeyField;
			}
			set {
				this.OwnerEntityKeyField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string SharingUserGroup_SharingUserGroupAccessType_AccessType {
			get {
				return this.SharingUserGroup_SharingUserGroupAccessType_AccessTypeField;
			}
			set {
				this.SharingUserGroup_SharingUserGroupAccessType_AccessTypeField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public long[] UserEntityKeys {
			get {
				return this.UserEntityKeysField;
			}
			set {
				this.UserEntityKeysField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public long Version {
			get {
				return this.VersionField;
			}
			set {
				this.VersionField = value;
			}
		}

		/// <summary>
		/// Enum view over the access-type string. An unparsable or null string reads as the enum's
		/// zero value, and writes store the ToString form.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.SharingUserGroup.SharingUserGroupAccessType AccessType {
			get {
				Fenrario.Apex.Client.Common.Core.Models.SharingUserGroup.SharingUserGroupAccessType enumType;
				// TryParse sets enumType to default on failure, and its boolean result is not
				// checked.
				System.Enum.TryParse(this.SharingUserGroup_SharingUserGroupAccessType_AccessType, out enumType);
				return enumType;
			}
			set {
				this.SharingUserGroup_SharingUserGroupAccessType_AccessType = value.ToString();
			}
		}
	}
	
	/// <summary>
	/// Search row for a SKU. PopulateDomainEntity builds a SKU from the description, key,
	/// identifier and the package-type and product-type fields. Hazmat flags are kept as a string
	/// and exposed through HazmatTypeFlags.
	/// </summary>
	[global::System.Serializable()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[global::System.Runtime.Serialization.DataContractAttribute(Name="SkuSearchResult", Namespace="http://contracts.example/apex/DataContracts/")]
	public class SkuSearchResult : Fenrario.Apex.Client.Common.Core.Models.SearchResult {
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string DescriptionField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private long EntityKeyField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string IdentifierField;
		
		/// <summary>
		/// String storage behind HazmatTypeFlags. It holds whatever ToString produced for the flags
		/// value.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string NetworkHazmatTypeFlags_HazmatTypeFlagsField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string PackageTypeDescriptionField;
		
		/// <summary>
		/// The package-type key is a plain long, while the product-type key below is nullable, so
		/// only the product type can be absent on the row and on the SKU.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private long PackageTypeEntityKeyField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string PackageTypeIdentifierField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ProductTypeDescriptionField;
		
		/// <summary>
		/// Null means no product type; it is passed to the SKU unchanged.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private System.Nullable<long> ProductTypeEntityKeyField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ProductTypeIdentifierField;

		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private long VersionField;
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Description {
			get {
				return this.DescriptionField;
			}
			set {
				this.DescriptionField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public long EntityKey {
			get {
				return this.EntityKeyField;
			}
			set {
				this.EntityKeyField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Identifier {
			get {
				return this.IdentifierField;
			}
			set {
				this.IdentifierField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string NetworkHazmatTypeFlags_HazmatTypeFlags {
			get {
				return this.NetworkHazmatTypeFlags_HazmatTypeFlagsField;
			}
			set {
				this.NetworkHazmatTypeFlags_HazmatTypeFlagsField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string PackageTypeDescription {
			get {
				return this.PackageTypeDescriptionField;
			}
			set {
				this.PackageTypeDescriptionField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public long PackageTypeEntityKey {
			get {
				return this.PackageTypeEntityKeyField;
			}
			set {
				this.PackageTypeEntityKeyField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string PackageTypeIdentifier {
			get {
				return this.PackageTypeIdentifierField;
			}
			set {
				this.PackageTypeIdentifierField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string ProductTypeDescription {
			get {
				return this.ProductTypeDescriptionField;
			}
			set {
				this.ProductTypeDescriptionField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<long> ProductTypeEntityKey {
			get {
				return this.ProductTypeEntityKeyField;
			}
			set {
				this.ProductTypeEntityKeyField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string ProductTypeIdentifier {
			get {
				return this.ProductTypeIdentifierField;
			}
			set {
				this.ProductTypeIdentifierField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public long Version {
			get {
				return this.VersionField;
			}
			set {
				this.VersionField = value;
			}
		}

		/// <summary>
		/// Copies the row into a new SKU. The package and product keys, identifiers and
		/// descriptions are set as flat values on the SKU itself, not as nested objects.
		/// </summary>
		protected override void PopulateDomainEntity() {
			this.Entity = new Fenrario.Apex.Client.Common.Core.Models.SKU() {
					Description = this.Description,  
					EntityKey = this.EntityKey,  
					Identifier = this.Identifier,  
					PackageTypeDescription = this.PackageTypeDescription,  
					PackageTypeEntityKey = this.PackageTypeEntityKey,  
					PackageTypeIdentifier = this.PackageTypeIdentifier,  
					ProductTypeEntityKey = this.ProductTypeEntityKey,  
					ProductTypeIdentifier = this.ProductTypeIdentifier,  
					ProductTypeDescription = this.ProductTypeDescription};
		}

		/// <summary>
		/// Flags view over the hazmat string. A value written through the setter reads back equal:
		/// a combined value stored as a comma-separated name list or as a number parses back to the
		/// same bits.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.NetworkHazmatTypeFlags HazmatTypeFlags {
			get {
				Fenrario.Apex.Client.Common.Core.Models.NetworkHazmatTypeFlags enumType;
				// A null or unrecognized string leaves enumType at default, the zero value with no
				// bits set.
				System.Enum.TryParse(this.NetworkHazmatTypeFlags_HazmatTypeFlags, out enumType);
				return enumType;
			}
			set {
				this.NetworkHazmatTypeFlags_HazmatTypeFlags = value.ToString();
			}
		}
	}
	
	/// <summary>
	/// Search row for a telematics device. It adds only plain properties to SearchResult and has no
	/// conversion or display override here.
	/// </summary>
	[global::System.Serializable()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[global::System.Runtime.Serialization.DataContractAttribute(Name="TelematicsDeviceSearchResult", Namespace="http://contracts.example/apex/DataContracts/")]
	public class TelematicsDeviceSearchResult : Fenrario.Apex.Client.Common.Core.Models.SearchResult {
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string DescriptionField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private long EntityKeyField;
		
		/// <summary>
		/// Nullable, so a device row can exist with no equipment key.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private System.Nullable<long> EquipmentEntityKeyField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string IdentifierField;
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Description {
			get {
				return this.DescriptionField;
			}
			set {
				this.DescriptionField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public long EntityKey {
			get {
				return this.EntityKeyField;
			}
			set {
				this.EntityKeyField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<long> EquipmentEntityKey {
			get {
				return this.EquipmentEntityKeyField;
			}
			set {
				this.EquipmentEntityKeyField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Identifier {
			get {
				return this.IdentifierField;
			}
			set {
				this.IdentifierField = value;
			}
		}
	}
	
	/// <summary>
	/// Search row for a group of unassigned orders at a location. PopulateDomainEntity builds an
	/// UnassignedOrderGroup from the location fields, the key and the order keys.
	/// </summary>
	[global::System.Serializable()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[global::System.Runtime.Serialization.DataContractAttribute(Name="UnassignedOrderGroupSearchResult", Namespace="http://contracts.example/apex/DataContracts/")]
	public class UnassignedOrderGroupSearchResult : Fenrario.Apex.Client.Common.Core.Models.SearchResult {
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private long EntityKeyField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string LocationDescriptionField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string LocationIdentifierField;
		
		/// <summary>
		/// Keys of the orders in the group. The array reference itself is what PopulateDomainEntity
		/// hands to the entity.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private long[] OrderEntityKeysField;

		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private long VersionField;
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public long EntityKey {
			get {
				return this.EntityKeyField;
			}
			set {
				this.EntityKeyField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string LocationDescription {
			get {
				return this.LocationDescriptionField;
			}
			set {
				this.LocationDescriptionField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string LocationIdentifier {
			get {
				return this.LocationIdentifierField;
			}
			set {
				this.LocationIdentifierField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public long[] OrderEntityKeys {
			get {
				return this.OrderEntityKeysField;
			}
			set {
				this.OrderEntityKeysField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public long Version {
			get {
				return this.VersionField;
			}
			set {
				this.VersionField = value;
			}
		}

		/// <summary>
		/// Version is the only row value the built entity does not receive.
		/// </summary>
		protected override void PopulateDomainEntity() {
			this.Entity = new Fenrario.Apex.Client.Common.Core.Models.UnassignedOrderGroup() {
					LocationIdentifier = this.LocationIdentifier,  
					LocationDescription = this.LocationDescription,  
					EntityKey = this.EntityKey,  
					OrderEntityKeys = this.OrderEntityKeys};
		}
	}
	
	/// <summary>
	/// Search row for a user. Information is built from this row's own Name and EmailAddress, not
	/// from Entity, so it works before PopulateDomainEntity runs. The user type is kept as a string
	/// and exposed through Type.
	/// </summary>
	[global::System.Serializable()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[global::System.Runtime.Serialization.DataContractAttribute(Name="UserSearchResult", Namespace="http://contracts.example/apex/DataContracts/")]
	public class UserSearchResult : Fenrario.Apex.Client.Common.Core.Models.SearchResult {
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string EmailAddressField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private long EntityKeyField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool IsDisabledField;
		
		/// <summary>
		/// Structured name object, not a string. Information relies on its ToString form to decide
		/// whether a name line is shown.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private Fenrario.Apex.Client.Common.Core.Models.PersonName NameField;
		
		/// <summary>
		/// String storage behind Type, holding the enum name written by that setter.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string UserType_TypeField;

		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private long VersionField;
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string EmailAddress {
			get {
				return this.EmailAddressField;
			}
			set {
				this.EmailAddressField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public long EntityKey {
			get {
				return this.EntityKeyField;
			}
			set {
				this.EntityKeyField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool IsDisabled {
			get {
				return this.IsDisabledField;
			}
			set {
				this.IsDisabledField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.PersonName Name {
			get {
				return this.NameField;
			}
			set {
				this.NameField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string UserType_Type {
			get {
				return this.UserType_TypeField;
			}
			set {
				this.UserType_TypeField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public long Version {
			get {
				return this.VersionField;
			}
			set {
				this.VersionField = value;
			}
		}

        /// <summary>
        /// Appends one line per present value, each ending in Environment.NewLine, then removes the
        /// last newline. For example, a name and an email give "name line", newline, "email line".
        /// An email alone gives just the email line, and neither gives an empty string.
        /// </summary>
        public override string Information {
            get {
				string result = string.Empty;
				// Name is dereferenced before the check, so Name must be non-null here. An empty
				// ToString result skips the name line.
				if(!string.IsNullOrEmpty(Name.ToString())) {
					result = result + string.Format(Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.NameFormat, Name) + System.Environment.NewLine;
				}
				if(!string.IsNullOrEmpty(EmailAddress)) {
					// A null or empty email adds no line.
					result = result + string.Format(Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.EmailAddressFormat, EmailAddress) + System.Environment.NewLine;
				}
				// Removes only the final separator, so lines stay separated with no trailing
				// newline. When nothing was added, the text is empty and this branch does not run.
				if(result.EndsWith(System.Environment.NewLine)) {
					result = result.Substring(0, result.Length - System.Environment.NewLine.Length);
				}
				return result;
            }
        }

		/// <summary>
		/// The User entity gets only the email, name and key. Type, IsDisabled and Version stay on
		/// the row.
		/// </summary>
		protected override void PopulateDomainEntity() {
			this.Entity = new Fenrario.Apex.Client.Common.Core.Models.User() {
					EmailAddress = this.EmailAddress,  
					Name = this.Name,  
					EntityKey = this.EntityKey};
		}

		/// <summary>
		/// Enum view over UserType_Type. An unparsable or null string reads as the enum's zero
		/// value, and writes store the ToString form.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.UserType Type {
			get {
				Fenrario.Apex.Client.Common.Core.Models.UserType enumType;
				// The TryParse result is ignored, and enumType falls back to default on failure.
				System.Enum.TryParse(this.UserType_Type, out enumType);
				return enumType;
			}
			set {
				this.UserType_Type = value.ToString();
			}
		}
	}
	
	/// <summary>
	/// Search row for a worker. PopulateDomainEntity builds a Worker entity, and Information reads
	/// that entity back and looks up its worker type by key to render a multi-line summary.
	/// </summary>
	[global::System.Serializable()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[global::System.Runtime.Serialization.DataContractAttribute(Name="WorkerSearchResult", Namespace="http://contracts.example/apex/DataContracts/")]
	public class WorkerSearchResult : Fenrario.Apex.Client.Common.Core.Models.SearchResult {
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ContactNumberField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private long EntityKeyField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string IdentifierField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private Fenrario.Apex.Client.Common.Core.Models.PersonName NameField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private long VersionField;
		
		/// <summary>
		/// Only a key is stored here. Information resolves it to a WorkerType object through
		/// EntityLookupTool when it builds the text.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private long WorkerTypeEntityKeyField;
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string ContactNumber {
			get {
				return this.ContactNumberField;
			}
			set {
				this.ContactNumberField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public long EntityKey {
			get {
				return this.EntityKeyField;
			}
			set {
				this.EntityKeyField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Identifier {
			get {
				return this.IdentifierField;
			}
			set {
				this.IdentifierField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.PersonName Name {
			get {
				return this.NameField;
			}
			set {
				this.NameField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public long Version {
			get {
				return this.VersionField;
			}
			set {
				this.VersionField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public long WorkerTypeEntityKey {
			get {
				return this.WorkerTypeEntityKeyField;
			}
			set {
				this.WorkerTypeEntityKeyField = value;
			}
		}
		
		/// <summary>
		/// Builds up to three lines (name, contact number, worker type), each from a resource
		/// format, and then trims the trailing newline the same way UserSearchResult does. It reads
		/// the Worker in Entity, so it returns empty until PopulateDomainEntity or another writer
		/// has stored one.
		/// </summary>
		public override string Information {
			get {
				string result = string.Empty;
				Worker worker = this.Entity as Worker;
				// An Entity that is not a Worker, or is null, gives an empty result.
				if(worker == null) {
					return result;
				}
				// worker.Name must be non-null, because ToString is called on it. A name that
				// renders empty adds no line.
				if(!string.IsNullOrEmpty(worker.Name.ToString())) {
					result = result + string.Format(Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.NameFormat, worker.Name) + System.Environment.NewLine;
				}
				if(!string.IsNullOrEmpty(worker.ContactNumber)) {
					result = result + string.Format(Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.ContactNumberFormat, worker.ContactNumber) + System.Environment.NewLine;
				}
				// Looks up the worker type by the entity's key, with both flags passed as false. A
				// null result just omits the worker-type line, so a key that matches nothing does
				// not stop the other lines.
				Fenrario.Apex.Client.Common.Core.Models.WorkerType workerType = Fenrario.Apex.Client.Common.Core.Tools.EntityLookupTool.LookupEntityByKey<Fenrario.Apex.Client.Common.Core.Models.WorkerType>(worker.WorkerTypeEntityKey, false, false);
				if(workerType != null) {
					// The format receives the WorkerType object itself, so the line shows that
					// object's string form.
					result = result + string.Format(Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.WorkerTypeFormat, workerType) + System.Environment.NewLine;
				}
				// Strips the single trailing separator. For example, name and contact lines with
				// no type found end as two lines with no final newline.
				if(result.EndsWith(System.Environment.NewLine)) {
					result = result.Substring(0, result.Length - System.Environment.NewLine.Length);
				}
				return result;
			}
		}

		/// <summary>
		/// Builds the Worker from the identifier, key, contact number, name and worker-type key.
		/// Version stays on the row.
		/// </summary>
		protected override void PopulateDomainEntity() {
			this.Entity = new Fenrario.Apex.Client.Common.Core.Models.Worker() {
					Identifier = this.Identifier, 
					EntityKey = this.EntityKey,  ContactNumber = this.ContactNumber, 
					Name = this.Name, WorkerTypeEntityKey = this.WorkerTypeEntityKey};
		}
	}
	
	/// <summary>
	/// Country data contract. It shows as and sorts by NameLabel, and it carries the fields that
	/// drive postal codes and administrative divisions. It derives from DataTransferObject rather
	/// than SearchResult, so it has no Entity conversion.
	/// </summary>
	[global::System.Serializable()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[global::System.Runtime.Serialization.DataContractAttribute(Name="Country", Namespace="http://contracts.example/apex/DataContracts/")]
	public class Country : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject, System.IComparable {
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private int AdminDivisionCityIndexField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string[] AdminDivisionLabelsField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private int BasePostalCodeWidthField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private int DetailPostalCodeWidthField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool HasPostalCodesField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ISO2AbbrField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ISO3AbbrField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private int ISOCodeField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string NameField;
		
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string NameLabelField;

		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string PostalCodeLabelField;
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int AdminDivisionCityIndex {
			get {
				return this.AdminDivisionCityIndexField;
			}
			set {
				this.AdminDivisionCityIndexField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string[] AdminDivisionLabels {
			get {
				return this.AdminDivisionLabelsField;
			}
			set {
				this.AdminDivisionLabelsField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int BasePostalCodeWidth {
			get {
				return this.BasePostalCodeWidthField;
			}
			set {
				this.BasePostalCodeWidthField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int DetailPostalCodeWidth {
			get {
				return this.DetailPostalCodeWidthField;
			}
			set {
				this.DetailPostalCodeWidthField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public bool HasPostalCodes {
			get {
				return this.HasPostalCodesField;
			}
			set {
				this.HasPostalCodesField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string ISO2Abbr {
			get {
				return this.ISO2AbbrField;
			}
			set {
				this.ISO2AbbrField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string ISO3Abbr {
			get {
				return this.ISO3AbbrField;
			}
			set {
				this.ISO3AbbrField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public int ISOCode {
			get {
				return this.ISOCodeField;
			}
			set {
				this.ISOCodeField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string Name {
			get {
				return this.NameField;
			}
			set {
				this.NameField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string NameLabel {
			get {
				return this.NameLabelField;
			}
			set {
				this.NameLabelField = value;
			}
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public string PostalCodeLabel {
			get {
				return this.PostalCodeLabelField;
			}
			set {
				this.PostalCodeLabelField = value;
			}
		}

		/// <summary>
		/// Shows the label, not Name, so lists and bindings that call ToString display NameLabel. A
		/// null NameLabel yields null.
		/// </summary>
		public override string ToString() {
			return this.NameLabel;
		}

		/// <summary>
		/// Plain auto-properties without DataMember. Under the DataContract attribute,
		/// DataContractSerializer only sends DataMember-marked members, so these two lists are not
		/// part of the wire contract and must be filled on the client.
		/// </summary>
		public System.Collections.Generic.List<string> ComplianceStatesNames { get; set; }

		public System.Collections.Generic.List<string> IftaStatesNames { get; set; }

		/// <summary>
		/// Orders countries by NameLabel using string.CompareTo, which compares by the current
		/// culture, so sort order can differ between cultures. The receiver's NameLabel must be
		/// non-null, because CompareTo is called on it.
		/// </summary>
		public int CompareTo(object obj){
			Country c = obj as Country;
			// A null argument or any non-Country object fails this test and throws
			// ArgumentException, rather than sorting first the way many comparers place null.
			if(c is Country) {
				// A negative result places this country first. For example, NameLabel "Austria"
				// compared with "Brazil" gives a negative value, and equal labels give 0.
				return this.NameLabel.CompareTo(c.NameLabel);
			} else {
				throw new ArgumentException("Object is not a Country");
			}
		}
	}
}
