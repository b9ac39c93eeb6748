/*
 * Client-side model of a piece of equipment that is serialized as a data contract, bound to WPF
 * views, and carries the static validation rules those views use. Related entities are stored as
 * nullable keys alongside copied identifier and description strings. The object-typed properties
 * resolve those keys through EntityLookupTool on each read, and their setters write back only the
 * key and raise a property-changed notification. Enumerated states are held twice: as a raw string
 * field with an underscore in its name, and as a typed property that parses that string on each
 * read and stores the member name on each write. The constructor and several rules read
 * UserPermissions.HasCompliance, so the same class yields stricter patterns and lengths when that
 * permission is present.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Base.QueryExpressions;
using Fenrario.Base.SystemExtensions;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// The contract name and namespace decide how the data contract serializer matches this type on
	/// the wire, so changing either breaks agreement with payloads that use the current values.
	/// </summary>
	[DataContract(Name = "Equipment", Namespace = "http://fenrario.example/apex/DataContracts/")]
	public class Equipment : VisibleInMultipleRegionsAggregateRootEntity, IStandardDescribableEntity, IEntityTypeAttributesAware, IDepotContextAwareEntity, IDeletableInUseEntity
	{
		/// <summary>
		/// Raw string behind the typed AcceleratorState property further down. Any text here that
		/// Enum.TryParse cannot read, including null, comes back from that property as the enum's
		/// zero value.
		/// </summary>
		[DataMember]
		public string AcceleratorState_AcceleratorState {get; set;}

		/// <summary>
		/// This array and the key array below are serialized independently, and nothing in this
		/// class keeps them the same length or in the same order.
		/// </summary>
		[DataMember]
		public EquipmentDisplayInfo[] AssociatedNonPowerUnitEquipmentDisplayInfo {get; set;}

		[DataMember]
		public long[] AssociatedNonPowerUnitEquipmentKeys {get; set;}

		[DataMember]
		public EquipmentDisplayInfo[] AssociatedPowerUnitEquipmentDisplayInfo {get; set;}

		[DataMember]
		public long[] AssociatedPowerUnitEquipmentKeys {get; set;}

		[DataMember]
		public string AuxPowerUnitType {get; set;}

		/// <summary>
		/// The buddy's description and identifier travel with its key. The BuddyEquipment setter
		/// changes only the key, so these strings keep their old values until they are reloaded.
		/// </summary>
		[DataMember]
		public string BuddyEquipmentDescription {get; set;}

		[DataMember]
		public long? BuddyEquipmentEntityKey {get; set;}

		[DataMember]
		public string BuddyEquipmentIdentifier {get; set;}

		[DataMember]
		public Distance CalculatedOdometer {get; set;}

		[DataMember]
		public long[] CameraEntityKeys {get; set;}

		[DataMember]
		public string ComplianceCountryISO3Abbr {get; set;}

		[DataMember]
		public string ComplianceState {get; set;}

		[DataMember]
		public string CurrentRegionDescription {get; set;}

		/// <summary>
		/// Not nullable, unlike most related keys here, so an unset region reads as 0.
		/// </summary>
		[DataMember]
		public long CurrentRegionEntityKey {get; set;}

		[DataMember]
		public string CurrentRegionIdentifier {get; set;}

		[DataMember]
		public string DepotDescription {get; set;}

		/// <summary>
		/// Null means no depot. The Depot property resolves this key on each read, and
		/// GetDepotContextServerFilterExpression filters on the same relation.
		/// </summary>
		[DataMember]
		public long? DepotEntityKey {get; set;}

		[DataMember]
		public string DepotIdentifier {get; set;}

		[DataMember]
		public string Description {get; set;}

		[DataMember]
		public bool EldVehicle {get; set;}

		[DataMember]
		public string EquipmentManufacturerDescription {get; set;}

		[DataMember]
		public long? EquipmentManufacturerEntityKey {get; set;}

		[DataMember]
		public string EquipmentManufacturerIdentifier {get; set;}

		[DataMember]
		public string EquipmentProfileDescription {get; set;}

		[DataMember]
		public long? EquipmentProfileEntityKey {get; set;}

		[DataMember]
		public string EquipmentProfileIdentifier {get; set;}

		[DataMember]
		public string EquipmentTypeDescription {get; set;}

		/// <summary>
		/// Not nullable. The constructor fills it from the region context's default type when there
		/// is one; otherwise it stays 0, and the EquipmentType getter then looks up key 0.
		/// </summary>
		[DataMember]
		public long EquipmentTypeEntityKey {get; set;}

		[DataMember]
		public string EquipmentTypeIdentifier {get; set;}

		[DataMember]
		public Guid? EquipmentTypeBelbemexOneGuid {get; set;}

		[DataMember]
		public DateTime? FirstDateOperatedByCarrier {get; set;}

		[DataMember]
		public int? FuelDrawCapacity {get; set;}

		[DataMember]
		public string GeneratedRouteDisplayNameOverride {get; set;}

		[DataMember]
		public string HarshDrivingBuzzerState_HarshDrivingBuzzerOverride {get; set;}

		[DataMember]
		public HarshDrivingThreshold HarshDrivingThresholdOverrides {get; set;}

		[DataMember]
		public bool? HasBerth {get; set;}

		[DataMember]
		public bool? HasElectronicEngine {get; set;}

		[DataMember]
		public bool? HighwayUseTax {get; set;}

		[DataMember]
		public int? Horsepower {get; set;}

		[DataMember]
		public bool HosExempt {get; set;}

		[DataMember]
		public bool? IFTAQualified {get; set;}

		[DataMember]
		public string Identifier {get; set;}

		[DataMember]
		public string IgnitionKillSwitchState_IgnitionKillSwitchState {get; set;}

		[DataMember]
		public string IgnitionState_IgnitionState {get; set;}

		[DataMember]
		public bool IsActive {get; set;}

		[DataMember]
		public bool IsDeleted {get; set;}

		[DataMember]
		public bool IsPowerUnit {get; set;}

		[DataMember]
		public bool? IsTopLevelComplianceEntity {get; set;}

		[DataMember]
		public bool IsVinFromEcm {get; set;}

		[DataMember]
		public string KeyFobAuthenticationBuzzerState_KeyFobAuthenticationBuzzerOverride {get; set;}

		[DataMember]
		public DateTime? LastDateOperatedByCarrier {get; set;}

		[DataMember]
		public int? LastDoorLockEvent {get; set;}

		[DataMember]
		public long? LastDoorLockEventByUserEntityKey {get; set;}

		[DataMember]
		public PersonName LastDoorLockEventByUserName {get; set;}

		[DataMember]
		public DateTime? LastDoorLockEventDate {get; set;}

		[DataMember]
		public Coordinate LastKnownPosition {get; set;}

		[DataMember]
		public bool Leased {get; set;}

		[DataMember]
		public DateTime? LeasedDate {get; set;}

		[DataMember]
		public string LicensePlateNumber {get; set;}

		[DataMember]
		public DateTime? ManufacturedDate {get; set;}

		[DataMember]
		public string Manufacturer {get; set;}

		[DataMember]
		public string Model {get; set;}

		[DataMember]
		public string ModelYear {get; set;}

		[DataMember]
		public string MotionState_LastKnownMotionState {get; set;}

		[DataMember]
		public int? NumberOfPowerAxles {get; set;}

		/// <summary>
		/// OdometerDisplay reads and replaces this object; null means there is no reading.
		/// </summary>
		[DataMember]
		public Distance Odometer {get; set;}

		[DataMember]
		public Distance OdometerOffset {get; set;}

		[DataMember]
		public bool OdometerSourceIsUserLocked {get; set;}

		[DataMember]
		public string OdometerSource_OdometerSource {get; set;}

		[DataMember]
		public Guid? BelbemexOneGuid {get; set;}

		[DataMember]
		public string BelbemexOneSystem_BelbemexOneSystemOfOrigin {get; set;}

		[DataMember]
		public string OwnedBy {get; set;}

		[DataMember]
		public bool? OwnerOperated {get; set;}

		[DataMember]
		public string PanicButtonState_PanicButtonState {get; set;}

		[DataMember]
		public long? PreferredWorkerEntityKey {get; set;}

		[DataMember]
		public string PreferredWorkerIdentifier {get; set;}

		[DataMember]
		public PersonName PreferredWorkerName {get; set;}

		[DataMember]
		public bool RemoteConfig {get; set;}

		[DataMember]
		public string RemoteShutdownState_RemoteShutdownState {get; set;}

		[DataMember]
		public bool RetainManualVin {get; set;}

		[DataMember]
		public Speed SpeedBuzzerThresholdOverride {get; set;}

		[DataMember]
		public string TelematicsDeviceDescription {get; set;}

		/// <summary>
		/// Feeds the lazily built TelematicsDevice stub, together with the identifier and
		/// description below.
		/// </summary>
		[DataMember]
		public long? TelematicsDeviceEntityKey {get; set;}

		[DataMember]
		public string TelematicsDeviceIdentifier {get; set;}

		[DataMember]
		public DateTime? TelematicsDeviceInstallDate {get; set;}

		[DataMember]
		public Distance TelematicsDeviceReportedOdometer {get; set;}

		[DataMember]
		public Distance TelematicsDeviceReportedOdometerOffset {get; set;}

		[DataMember]
		public TimeSpan? TelematicsDeviceReportedTotalEngineRunTime {get; set;}

		[DataMember]
		public Temperature TemperatureSensor2Value {get; set;}

		[DataMember]
		public Temperature TemperatureSensor3Value {get; set;}

		[DataMember]
		public Temperature TemperatureSensorValue {get; set;}

		/// <summary>
		/// TotalEngineHoursDisplay converts this to fractional hours for display.
		/// </summary>
		[DataMember]
		public TimeSpan? TotalEngineRunTime {get; set;}

		[DataMember]
		public bool TotalEngineRuntimeSourceIsUserLocked {get; set;}

		[DataMember]
		public string TotalEngineRuntimeSource_TotalEngineRuntimeSource {get; set;}

		[DataMember]
		public string TransmissionManufacturer {get; set;}

		[DataMember]
		public string TransmissionType {get; set;}

		[DataMember]
		public DateTime? BrimetoLastSyncTime {get; set;}

		[DataMember]
		public Distance VehicleBusReportedOdometer {get; set;}

		[DataMember]
		public Distance VehicleBusReportedOdometerOffset {get; set;}

		[DataMember]
		public string VehicleIdentificationNumber {get; set;}

		[DataMember]
		public long? QuavitecSid {get; set;}

		[DataMember]
		public long? QuavitecVehicleSid {get; set;}
		/// <summary>
		/// Cache for the TelematicsDevice property. It is filled on first read from the flat
		/// telematics fields, or by the setter, and is not rebuilt when TelematicsDeviceEntityKey
		/// later changes directly.
		/// </summary>
		private TelematicsDevice _telematicsDevice;

		public Equipment()
		{
			// Reads the default type from the current region context once, so a new instance
			// starts with that type selected when the context provides one.
			long? currentDefaultEquipmentTypePkey = SingleRegionContext.CurrentDefaultEquipmentTypePkey;

			if(currentDefaultEquipmentTypePkey != null)
			{
				EquipmentTypeEntityKey = (long)currentDefaultEquipmentTypePkey;
			}

			// LicensePlateNumberValidator is static, so this assignment changes the limit for
			// every instance and every view using that rule. Each new Equipment resets it from the
			// current permission: 25 characters with compliance, 50 without.
			LicensePlateNumberValidator.MaxLength = UserPermissions.HasCompliance ? 25 : 50;

			// Nullable flags get concrete starting values so a new record shows definite choices
			// instead of an indeterminate state.
			HasBerth = false;
			HasElectronicEngine = true;
			HighwayUseTax = false;
			OwnerOperated = false;
			IFTAQualified = true;
		}

		public override string ToString()
		{
			// The display text comes from EntityDescriber rather than being built here, so
			// bindings that fall back to ToString show that shared description.
			return EntityDescriber.Describe(this);
		}

		public Depot Depot
		{
			get
			{
				// No caching: each read performs a fresh lookup by key. A null key is passed
				// through to the lookup as is.
				return EntityLookupTool.LookupEntityByKey<Depot>(DepotEntityKey);
			}
			set
			{
				// Only the key is stored. Setting null clears the depot, and DepotIdentifier and
				// DepotDescription are left unchanged.
				DepotEntityKey = value == null ? (long?)null : value.EntityKey;
				RaisePropertyChanged("Depot");
			}
		}

		public EquipmentType EquipmentType
		{
			get
			{
			    // Syncing related entities by id is allowed only when both checks pass. The user
			    // needs the permission, and the current business unit must exist and opt in. If
			    // either is missing, false is passed to the lookup.
			    var allowSyncRelatedEntitiesById = false;
			    if (UserPermissions.HasSyncRelatedEntitiesById &&
			        SingleRegionContext.Current.BusinessUnit != null)
			    {
			        allowSyncRelatedEntitiesById = SingleRegionContext.Current.BusinessUnit.AllowRelatedEntityIdentifierSyncing;
			    }

				return EntityLookupTool.LookupEntityByKey<EquipmentType>(EquipmentTypeEntityKey, false, allowSyncRelatedEntitiesById);
			}
			set
			{
				// The value is dereferenced without a null branch, unlike the other relation
				// setters.
				EquipmentTypeEntityKey = value.EntityKey;
				RaisePropertyChanged("EquipmentType");
				// ComplianceEntityType is derived from the equipment type, so bindings to it are
				// told to refresh whenever the type changes.
				RaisePropertyChanged("ComplianceEntityType");
			}
		}

		public EquipmentProfile EquipmentProfile
		{
			get
			{
				return EntityLookupTool.LookupEntityByKey<EquipmentProfile>(EquipmentProfileEntityKey);
			}
			set
			{
				EquipmentProfileEntityKey = value == null ? (long?)null : value.EntityKey;
				RaisePropertyChanged("EquipmentProfile");
			}
		}

		public string ComplianceEntityType
		{
			get
			{
				// Each use of EquipmentType here runs a separate lookup through its getter.
				if(EquipmentType == null)
				{
					return ProjectResources.UnknownCaption;
				}
				// Power-unit types are labelled as vehicles and all other resolved types as
				// trailers. An unresolved type falls back to the unknown caption above.
				return EquipmentType.PowerUnit ?
					ProjectResources.ComplianceEntityTypeVehicle :
					ProjectResources.ComplianceEntityTypeTrailer;
			}
		}

		public Equipment BuddyEquipment
		{
			get
			{
				// Resolves another Equipment by key, so a buddy is itself an Equipment looked up
				// through the same tool.
				return EntityLookupTool.LookupEntityByKey<Equipment>(BuddyEquipmentEntityKey);
			}
			set
			{
				BuddyEquipmentEntityKey = value == null ? (long?)null : value.EntityKey;
				RaisePropertyChanged("BuddyEquipment");
			}
		}

		public Worker PreferredWorker
		{
			get
			{
				return EntityLookupTool.LookupEntityByKey<Worker>(PreferredWorkerEntityKey);
			}
			set
			{
				// Null clears the preferred worker key. PreferredWorkerIdentifier and
				// PreferredWorkerName are not touched.
				PreferredWorkerEntityKey = value == null ? (long?)null : value.EntityKey;
				RaisePropertyChanged("PreferredWorker");
			}
		}

		public TelematicsDevice TelematicsDevice
		{
			get
			{
				// The stub is built only once, and only when a key is present. Without a key the
				// getter returns null and tries again on the next read.
				if(_telematicsDevice == null)
				{
					if(TelematicsDeviceEntityKey.HasValue)
					{
						// The stub holds just the key, identifier and description copied from this
						// record, not a looked-up device.
						_telematicsDevice = new TelematicsDevice
						{
							EntityKey = TelematicsDeviceEntityKey.Value,
							Identifier = TelematicsDeviceIdentifier,
							Description = TelematicsDeviceDescription
						};
					}
				}
				return _telematicsDevice;
			}
			set
			{
				// Assigning null is ignored: the cached device, the key and the notification all
				// stay as they were. A non-null device replaces the cache and the key, but not the
				// flat identifier and description strings.
				if(value != null)
				{
					_telematicsDevice = value;
					TelematicsDeviceEntityKey = _telematicsDevice.EntityKey;
					RaisePropertyChanged("TelematicsDevice");
				}
			}
		}

		public EquipmentManufacturer EquipmentManufacturer
		{
			get
			{
				return EntityLookupTool.LookupEntityByKey<EquipmentManufacturer>(EquipmentManufacturerEntityKey);
			}
			set
			{
				// Same key-only pattern as the other relations; null clears the manufacturer key.
				EquipmentManufacturerEntityKey = value == null ? (long?)null : value.EntityKey;
				RaisePropertyChanged("EquipmentManufacturer");
			}
		}

		public string DisplayManufacturedDate
		{
			get
			{
				if (!ManufacturedDate.HasValue)
				{
					return string.Empty;
				}

				// Formatted with the current culture's short date pattern, and the setter parses
				// with the current culture as well, so round trips depend on both using the same
				// culture.
				return ManufacturedDate.Value.ToShortDateString();
			}
			set
			{
				// Text that does not parse, including empty or null, clears ManufacturedDate
				// instead of keeping the previous date.
				var manufactured = DateTime.TryParse(value, out var validDate);
				ManufacturedDate = manufactured ? validDate : (DateTime?) null;
			}
		}

		public double? OdometerDisplay
		{
			get
			{
				// Exposes only the numeric Value of the Distance. For a null Odometer it returns
				// null, which the validator below accepts.
				if(Odometer != null)
				{
					return Odometer.Value;
				}
				return null;
			}
			set
			{
				if(value.HasValue)
				{
					// A new Distance is created with only Value set, so anything else carried by
					// the previous Odometer object is not kept.
					Odometer = new Distance {Value = value.Value};
				}
				else
				{
					Odometer = null;
				}
			}
		}

		public double? TemperatureSensorDisplayValue
		{
			get
			{
				// Null when there is no sensor reading; otherwise the raw numeric value.
				return TemperatureSensorValue == null ? (double?)null : TemperatureSensorValue.Value;
			}
		}

		public double? TotalEngineHoursDisplay
		{
			get
			{
				// Converts the run time to fractional hours. For example, 1 day 6 hours gives
				// 30.0, and 90 minutes gives 1.5.
				return TotalEngineRunTime == null ? (double?)null : TotalEngineRunTime.Value.TotalHours;
			}
		}

		/// <summary>
		/// Shared type-level metadata. It is static, so every Equipment reports the same titles,
		/// icons and flags.
		/// </summary>
		public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
		{
			TitlePlural = ProjectResources.EquipmentEntityTitlePlural,
			TitleSingular = ProjectResources.EquipmentEntityTitleSingular,
			IconImageSmall = ProjectResources.EquipmentIconImageSmall,
			ImportIconImage = ProjectResources.EquipmentImportIconImage,
			FunctionalGroup = EntityFunctionalGroup.Resources,
			HasPermissions = true,
			HasImportOptions = false,
			IsCacheable = true,
			IsSmartSearchable = true

		};
		/// <summary>
		/// Builds a server-side filter "Depot.EntityKey equals the given key". For example, 42
		/// selects equipment whose depot key is 42. The instance's own data is not used.
		/// </summary>
		public SimpleExpressionBase GetDepotContextServerFilterExpression(long depotContextEntityKey)
		{
			return new EqualToExpression
			{
				Left = new PropertyExpression
				{
					Name = "Depot.EntityKey"
				},
				Right = new ValueExpression
				{
					Value = depotContextEntityKey
				}
			};
		}

		/// <summary>
		/// Uses the nested rule below, whose pattern becomes stricter when the user has the
		/// compliance permission.
		/// </summary>
		public static IdentifierValidationRule IdentifierValidator = new EquipmentIdentifierValidationRule();
		public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();

		/// <summary>
		/// Depot, profile, buddy, worker and telematics device are optional. Equipment type is the
		/// only relation rule here with Required set to true.
		/// </summary>
		public static RequiredValidationRule DepotValidator = new RequiredValidationRule
		{
			Required = false,
			ValidatedProperty = ProjectResources.DepotTitle,
		};

		public static RequiredValidationRule EquipmentTypeValidator = new RequiredValidationRule
		{
			Required = true,
			ValidatedProperty = ProjectResources.EquipmentTypeTitle,
		};

		public static RequiredValidationRule EquipmentProfileValidator = new RequiredValidationRule
		{
			Required = false,
			ValidatedProperty = ProjectResources.EquipmentProfileTitle,
		};

		public static RequiredValidationRule BuddyEquipmentValidator = new RequiredValidationRule
		{
			Required = false,
			ValidatedProperty = ProjectResources.BuddyEquipmentTitle,
		};

		public static RequiredValidationRule PreferredWorkerValidator = new RequiredValidationRule
		{
			Required = false,
			ValidatedProperty = ProjectResources.PreferredWorkerTitle,
		};

		public static RequiredValidationRule TelematicsDeviceValidator = new RequiredValidationRule
		{
			Required = false,
			ValidatedProperty = ProjectResources.TelematicsDeviceTitle,
		};

		/// <summary>
		/// The nested rule's Validate only checks for emptiness when Required is true; it never
		/// applies its Expression.
		/// </summary>
		public static StringValidationRule TelematicsDeviceInstallDateValidator = new TelematicDeviceInstallationDateValidationRule
		{
			IsRequiredDynamic = true,
			ValidatedProperty = ProjectResources.TelematicsDeviceInstallDateTitle,
		};

		public static RequiredValidationRule ManufacturerValidator = new RequiredValidationRule
		{
			Required = false,
			ValidatedProperty = ProjectResources.ManufacturerTitle
		};

		/// <summary>
		/// Accepts 0 through 9999999.9 with one decimal place, and null because OdometerDisplay can
		/// be null.
		/// </summary>
		public static DoubleValidationRule OdometerDisplayValidator = new DoubleValidationRule
		{
			ValidatedProperty = ProjectResources.OdometerTitle,
			Precision = 1,
			MaxValue = 9999999.9,
			MinValue = 0,
			AllowNullValue = true
		};

		/// <summary>
		/// Accepts 0 through 499.9 with one decimal place. AllowNullValue is not set here, unlike
		/// the odometer rule.
		/// </summary>
		public static DoubleValidationRule SpeedBuzzerThresholdDisplayValidator = new DoubleValidationRule
		{
			ValidatedProperty = ProjectResources.SpeedBuzzerThresholdTitle,
			Precision = 1,
			MaxValue = 499.9,
			MinValue = 0,
		};

		/// <summary>
		/// Accepts 0 through 24 with one decimal place. No ValidatedProperty is given, so messages
		/// have no field title.
		/// </summary>
		public static DoubleValidationRule EquipmentHoursPerDayValidator = new DoubleValidationRule
		{
			Precision = 1,
			MaxValue = 24,
			MinValue = 0
		};

		public static ShortDateValidationRule ManufacturedDateValidator = new ShortDateValidationRule
		{
			Required = false,
			ValidatedProperty = ProjectResources.ManufacturedDateTitle
		};

		public static StringValidationRule ModelValidator = new StringValidationRule
		{
			MaxLength = 255
		};

		public static StringValidationRule OwnedByValidator = new StringValidationRule
		{
			MaxLength = 255
		};

		public static ShortDateValidationRule LeasedDateValidator = new ShortDateValidationRule
		{
			Required = false,
			ValidatedProperty = ProjectResources.LeasedDateTitle
		};

		public static ShortDateValidationRule FirstDateOperatedValidator = new ShortDateValidationRule
		{
			Required = false,
			ValidatedProperty = ProjectResources.FirstDateOperatedByCarrierTitle
		};

		public static ShortDateValidationRule LastDateOperatedValidator = new ShortDateValidationRule
		{
			Required = false,
			ValidatedProperty = ProjectResources.LastDateOperatedByCarrierTitle
		};

		/// <summary>
		/// Its MaxLength is not set here; each Equipment constructor assigns it, and the nested
		/// rule builds its pattern from that value.
		/// </summary>
		public static StringValidationRule LicensePlateNumberValidator = new LicensePlateNumberValidationRule
		{
			AllowNullValue = true,
			ValidatedProperty = ProjectResources.LicensePlateNumberTitle
		};

		/// <summary>
		/// Up to 17 characters, no spaces, and may be empty.
		/// </summary>
		public static StringValidationRule VehicleIdentificationNumberValidator = new StringValidationRule
		{
			MaxLength = 17,
			AllowNullValue = true,
			AllowSpaces = false,
			ValidatedProperty = ProjectResources.VehicleIdentificationNumberTitle
		};

		/// <summary>
		/// Stricter form of the rule above: required, alphanumeric only, upper-cased input.
		/// ValidationStep.UpdatedValue makes WPF run it after the new value has been written to the
		/// source.
		/// </summary>
		public static StringValidationRule ComplianceVehicleIdentificationNumberValidator = new StringValidationRule
		{
			Required = true,
			MaxLength = 17,
			AllowSpaces = false,
			AllowNullValue = false,
			AlphaNumeric = true,
			ValidationStep = ValidationStep.UpdatedValue,
			CharacterCasing = CharacterCasing.Upper,
			ValidatedProperty = ProjectResources.VehicleIdentificationNumberTitle
		};

		/// <summary>
		/// Both integer rules accept 0 through Int32.MaxValue and reject null, even though the
		/// bound properties are nullable ints.
		/// </summary>
		public static IntegerValidationRule FuelDrawCapacityValidator = new IntegerValidationRule
		{
			MinValue = 0,
			MaxValue = Int32.MaxValue,
			AllowNullValue = false,
			ValidatedProperty = ProjectResources.FuelDrawCapacityTitle
		};
		public static IntegerValidationRule HorsepowerValidator = new IntegerValidationRule
		{
			MinValue = 0,
			MaxValue = Int32.MaxValue,
			AllowNullValue = false,
			ValidatedProperty = ProjectResources.HorsepowerTitle
		};
		/// <summary>
		/// Transmission fields allow up to 20 characters including spaces, and may be empty.
		/// </summary>
		public static StringValidationRule TransmissionTypeValidator = new StringValidationRule
		{
			MaxLength = 20,
			AllowNullValue = true,
			AllowSpaces = true,
			ValidatedProperty = ProjectResources.TransmissionTypeTitle
		};
		public static StringValidationRule TransmissionManufacturerValidator = new StringValidationRule
		{
			MaxLength = 20,
			AllowNullValue = true,
			AllowSpaces = true,
			ValidatedProperty = ProjectResources.TransmissionManufacturerTitle
		};

		/// <summary>
		/// Required and non-required variants of the compliance country and state rules share
		/// titles, so a view can choose one set or the other.
		/// </summary>
		public static StringValidationRule ComplianceCountryValidator = new StringValidationRule
		{
			ValidatedProperty = ProjectResources.ComplianceCountryTitle,
			Required = true,
		};

		public static StringValidationRule ComplianceStateValidator = new StringValidationRule
		{
			ValidatedProperty = ProjectResources.ComplianceStateTitle,
			Required = true,
		};

		public static StringValidationRule NonRequiredComplianceCountryValidator = new StringValidationRule
		{
			ValidatedProperty = ProjectResources.ComplianceCountryTitle
		};

		public static StringValidationRule NonRequiredComplianceStateValidator = new StringValidationRule
		{
			ValidatedProperty = ProjectResources.ComplianceStateTitle
		};

		/// <summary>
		/// Accepts 0 through 999999.99 hours with two decimals, matching the fractional hours from
		/// TotalEngineHoursDisplay.
		/// </summary>
		public static DoubleValidationRule TotalEngineHoursDisplayValidator = new DoubleValidationRule
		{
			ValidatedProperty = ProjectResources.TotalEngineHoursDisplayTitle,
			Precision = 2,
			MaxValue = 999999.99,
			MinValue = 0,
			AllowNullValue = true
		};


		private class LicensePlateNumberValidationRule : StringValidationRule
		{
			public override string Expression
			{
				get
				{
					// The doubled braces are literal braces in string.Format. With MaxLength 25
					// the result is "[a-zA-Z0-9_-]{0,25}": letters, digits, underscore and hyphen,
					// up to 25 characters.
					return string.Format("[a-zA-Z0-9_-]{{0,{0}}}", MaxLength);
				}
			}
		}
		private class EquipmentIdentifierValidationRule : IdentifierValidationRule
		{
			public override string Expression
			{
				get
				{
					// With compliance, only upper-case letters, digits, underscore and hyphen are
					// allowed, from 3 up to MaxLength characters. For example, MaxLength 20 gives
					// "[A-Z0-9_-]{3,20}". Without compliance, the base rule's pattern applies.
					if (UserPermissions.HasCompliance)
					{
						int minLength = 3;
						return string.Format("[A-Z0-9_-]{{{0},{1}}}", minLength, MaxLength);
					}
					return base.Expression;
				}
			}
		}

		private class TelematicDeviceInstallationDateValidationRule : StringValidationRule
		{
			public override string Expression
			{
				get
				{
					// Returns the literal pattern "d" with compliance and the base pattern
					// otherwise. Validate below does not use it.
					return UserPermissions.HasCompliance ? "d" : base.Expression;
				}
			}

			public override ValidationResult Validate(object value, CultureInfo cultureInfo)
			{
				// Only emptiness is checked: a null value or empty text fails when Required, and
				// anything else passes without format checks.
				if (Required && string.IsNullOrEmpty(value?.ToString()))
				{
					var error = string.Format(ProjectResources.CannotBeEmpty, ValidatedProperty);
					return new ValidationResult(false, error);
				}

				return new ValidationResult(true, null);
			}
		}
		private class NumericValidationRule : StringValidationRule
		{
			public override string Expression
			{
				get
				{
					// Digits only, up to MaxLength. For example, MaxLength 5 gives "[0-9]{0,5}".
					return string.Format("[0-9]{{0,{0}}}", MaxLength);
				}
			}
		}

        /// <summary>
        /// Both this typed property and its raw string are data members, so both are serialized.
        /// Enum.TryParse's result is ignored, so null or unrecognized text yields the enum's zero
        /// value.
        /// </summary>
        [DataMember]
        public TotalEngineRuntimeSource TotalEngineRuntimeSource
        {
            get
            {
                TotalEngineRuntimeSource totalEngineRuntimeSource;
                Enum.TryParse(TotalEngineRuntimeSource_TotalEngineRuntimeSource, out totalEngineRuntimeSource);
                return totalEngineRuntimeSource;
            }
            // Stores the member name, or the number as text for a value that matches no member,
            // which the getter can parse back.
            set { TotalEngineRuntimeSource_TotalEngineRuntimeSource = value.ToString(); }
        }

        [DataMember]
        public IgnitionKillSwitchState IgnitionKillSwitchState
        {
            get
            {
                IgnitionKillSwitchState ignitionKillSwitchState;
                // Same parse-on-read pattern: unreadable text falls back to the zero value.
                Enum.TryParse(IgnitionKillSwitchState_IgnitionKillSwitchState, out ignitionKillSwitchState);
                return ignitionKillSwitchState;
            }
            set { IgnitionKillSwitchState_IgnitionKillSwitchState = value.ToString(); }
        }

        [DataMember]
        public IgnitionState IgnitionState
        {
            get
            {
                IgnitionState ignitionState;
                Enum.TryParse(IgnitionState_IgnitionState, out ignitionState);
                return ignitionState;
            }
            set { IgnitionState_IgnitionState = value.ToString(); }
        }

        [DataMember]
        public KeyFobAuthenticationBuzzerState KeyFobAuthenticationBuzzerOverride
        {
            get
            {
                KeyFobAuthenticationBuzzerState keyFobAuthenticationBuzzerState;
                // Unlike most pairs, this property's name differs from its string field's suffix,
                // so both names have to be changed together.
                Enum.TryParse(KeyFobAuthenticationBuzzerState_KeyFobAuthenticationBuzzerOverride, out keyFobAuthenticationBuzzerState);
                return keyFobAuthenticationBuzzerState;
            }
            set { KeyFobAuthenticationBuzzerState_KeyFobAuthenticationBuzzerOverride = value.ToString(); }
        }

        [DataMember]
        public MotionState LastKnownMotionState
        {
            get
            {
                MotionState motionState;
                // The typed name is LastKnownMotionState, while the raw field starts with
                // MotionState_.
                Enum.TryParse(MotionState_LastKnownMotionState, out motionState);
                return motionState;
            }
            set { MotionState_LastKnownMotionState = value.ToString(); }
        }

        [DataMember]
        public OdometerSource OdometerSource
        {
            get
            {
                OdometerSource odometerSource;
                // Parsing is case-sensitive with this overload of Enum.TryParse, so text differing
                // only in case falls back to the zero value.
                Enum.TryParse(OdometerSource_OdometerSource, out odometerSource);
                return odometerSource;
            }
            set { OdometerSource_OdometerSource = value.ToString(); }
        }

        [DataMember]
        public BelbemexOneSystem BelbemexOneSystemOfOrigin
        {
            get
            {
                BelbemexOneSystem belbemexOneSystem;
                // Same pattern for the system of origin; the default comes back when the raw
                // string is null.
                Enum.TryParse(BelbemexOneSystem_BelbemexOneSystemOfOrigin, out belbemexOneSystem);
                return belbemexOneSystem;
            }
            set { BelbemexOneSystem_BelbemexOneSystemOfOrigin = value.ToString(); }
        }

        [DataMember]
        public PanicButtonState PanicButtonState
        {
            get
            {
                PanicButtonState panicButtonState;
                // Reads parse the string every time; nothing is cached between reads.
                Enum.TryParse(PanicButtonState_PanicButtonState, out panicButtonState);
                return panicButtonState;
            }
            set { PanicButtonState_PanicButtonState = value.ToString(); }
        }

        [DataMember]
        public RemoteShutdownState RemoteShutdownState
        {
            get
            {
                RemoteShutdownState remoteShutdownState;
                // Setting the typed property overwrites the raw string, so the last write to
                // either one wins.
                Enum.TryParse(RemoteShutdownState_RemoteShutdownState, out remoteShutdownState);
                return remoteShutdownState;
            }
            set { RemoteShutdownState_RemoteShutdownState = value.ToString(); }
        }

        [DataMember]
        public AcceleratorState AcceleratorState
        {
            get
            {
                AcceleratorState acceleratorState;
                // Backed by AcceleratorState_AcceleratorState at the top of the class.
                Enum.TryParse(AcceleratorState_AcceleratorState, out acceleratorState);
                return acceleratorState;
            }
            set { AcceleratorState_AcceleratorState = value.ToString(); }
        }

        [DataMember]
        public HarshDrivingBuzzerState HarshDrivingBuzzerOverride
        {
            get
            {
                HarshDrivingBuzzerState harshDrivingBuzzerState;
                // Backed by HarshDrivingBuzzerState_HarshDrivingBuzzerOverride, whose suffix
                // matches this property's name.
                Enum.TryParse(HarshDrivingBuzzerState_HarshDrivingBuzzerOverride, out harshDrivingBuzzerState);
                return harshDrivingBuzzerState;
            }
            set { HarshDrivingBuzzerState_HarshDrivingBuzzerOverride = value.ToString(); }
        }
    }
}
