/*
 * Adds client-side behaviour to the serialized customer record: shared validation rules, display
 * metadata for the entity type, facility properties that resolve stored entity keys through
 * EntityLookupTool, and typed enum properties layered over the string fields the data contract
 * carries. Each enum property parses its backing string with Enum.TryParse on every read and
 * writes value.ToString() on every write. The string field therefore stays the only stored value,
 * and the typed view is recomputed on each access. A null or unrecognised string reads back as the
 * enum's default value instead of throwing.
 */
using Fenrario.Base.SystemExtensions;
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;

using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Base.TimeZone;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	public partial class Customer : IStandardDescribableEntity, IEntityTypeAttributesAware
	{
		/// <summary>
		/// Validation rules are static, so one instance is shared by every Customer; changing a
		/// setting such as Required here changes validation for all customers.
		/// </summary>
		public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();
		public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule() { Required = true};
		/// <summary>
		/// 2147483647 is int.MaxValue, so the upper bound only excludes values an int cannot hold;
		/// the effective constraints are the minimum and AllowNullValue.
		/// </summary>
		public static IntegerValidationRule VehiclesLicensedValidator = new IntegerValidationRule() { AllowNullValue = false, MinValue = 0, MaxValue = 2147483647 };
		/// <summary>
		/// Intended for VehicleLicenseCompliancePeriodDays; the minimum of 1 rules out a
		/// zero-length compliance period.
		/// </summary>
		public static IntegerValidationRule VehicleLicenseCompliancePeriodDaysValidator = new IntegerValidationRule() { AllowNullValue = false, MinValue = 1, MaxValue = 2147483647 };
		public static IntegerValidationRule AllowedVehicleLicenseViolationsValidator = new IntegerValidationRule() { AllowNullValue = false, MinValue = 0, MaxValue = 2147483647 };
		/// <summary>
		/// The only integer rule here that accepts null, matching the nullable MaximumDepots field;
		/// a value that is given must be at least 1.
		/// </summary>
		public static IntegerValidationRule MaximumDepotsValidator = new IntegerValidationRule() { AllowNullValue = true, MinValue = 1, MaxValue = 2147483647 };
		/// <summary>
		/// One required rule per facility key, and Required is the only setting each of them
		/// carries.
		/// </summary>
		public static RequiredValidationRule RoutingFacilityValidator = new RequiredValidationRule() { Required = true };
		public static RequiredValidationRule MapRenderingFacilityValidator = new RequiredValidationRule() { Required = true };
		public static RequiredValidationRule MappingFacilityValidator = new RequiredValidationRule() { Required = true };
		public static RequiredValidationRule QueryFacilityValidator = new RequiredValidationRule() { Required = true };
		public static RequiredValidationRule ActiveAlertWebAppFacilityValidator = new RequiredValidationRule() { Required = true };
		public static RequiredValidationRule TelematicsQueryFacilityValidator = new RequiredValidationRule() { Required = true };
		
        /// <summary>
        /// Static display metadata for the entity type: a 1x1 bitmap fills the small icon slot, and
        /// every capability flag is off.
        /// </summary>
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes()
        {
            TitlePlural = ProjectResources.CustomerEntityTitlePlural,
            TitleSingular = ProjectResources.CustomerEntityTitleSingular,
            IconImageSmall = new Bitmap(1, 1),
            
            HasImportOptions = false,
            HasPermissions = false,
            IsCacheable = false,
            HasDeletePermission = false,
            HasImportPermission = false,
            HasRelatedEntityDisplaySettings = false
        };

		/// <summary>
		/// Each facility getter looks the Facility up by key on every read instead of caching it,
		/// so it always follows the current key. The setter stores only value.EntityKey before
		/// raising the change notification, so it needs a non-null facility.
		/// </summary>
		public Facility QueryFacility { get { return EntityLookupTool.LookupEntityByKey<Facility>(QueryFacilityEntityKey); } set { QueryFacilityEntityKey = value.EntityKey; RaisePropertyChanged("QueryFacility"); } }
		public Facility RoutingFacility { get { return EntityLookupTool.LookupEntityByKey<Facility>(RoutingFacilityEntityKey); } set { RoutingFacilityEntityKey = value.EntityKey; RaisePropertyChanged("RoutingFacility"); } }
		public Facility MappingFacility { get { return EntityLookupTool.LookupEntityByKey<Facility>(MappingFacilityEntityKey); } set { MappingFacilityEntityKey = value.EntityKey; RaisePropertyChanged("MappingFacility"); } }
		public Facility MapRenderingFacility { get { return EntityLookupTool.LookupEntityByKey<Facility>(MapRenderingFacilityEntityKey); } set { MapRenderingFacilityEntityKey = value.EntityKey; RaisePropertyChanged("MapRenderingFacility"); } }
		public Facility ActiveAlertWebAppFacility { get { return EntityLookupTool.LookupEntityByKey<Facility>(ActiveAlertWebAppFacilityEntityKey); } set { ActiveAlertWebAppFacilityEntityKey = value.EntityKey; RaisePropertyChanged("ActiveAlertWebAppFacility"); } }
		public Facility DeviceMessageProcessingFacility { get { return EntityLookupTool.LookupEntityByKey<Facility>(DeviceMessageProcessingFacilityEntityKey); } set { DeviceMessageProcessingFacilityEntityKey = value.EntityKey; RaisePropertyChanged("DeviceMessageProcessingFacilityEntityKey"); } }
        /// <summary>
        /// Days view over the TimeSpan: reading returns TotalDays, and writing rebuilds the span
        /// with TimeSpan.FromDays. For example, setting 1.5 stores 1 day 12 hours, which reads back
        /// as 1.5.
        /// </summary>
        public double VehicleLicenseCompliancePeriodDays { get { return VehicleLicenseCompliancePeriod.TotalDays; } set { VehicleLicenseCompliancePeriod = TimeSpan.FromDays(value); RaisePropertyChanged("VehicleLicenseCompliancePeriodDays"); } }
	   
		public string TimeZoneDescription
		{ 
			// Relies on TimeZone parsing, so an empty or unknown WorldTimeZone_TimeZone string
			// yields the description of the enum's default value.
			get { return TimeZone.GetAttributes().Description; }
		}
        /// <summary>
        /// Marked as a data member like the string field it wraps, so the contract carries both
        /// forms of the value.
        /// </summary>
        [DataMember]
        public PrivacyPolicyMode PrivacyPolicyMode { get { PrivacyPolicyMode output; Enum.TryParse(PrivacyPolicyMode_PrivacyPolicyMode, out output); return output; } set { PrivacyPolicyMode_PrivacyPolicyMode = value.ToString(); } }
        [DataMember]
        public PurchasableModules PurchasedModules { get { PurchasableModules output; Enum.TryParse(PurchasableModules_PurchasedModules, out output); return output; } set { PurchasableModules_PurchasedModules = value.ToString(); } }
        [DataMember]
        public RttVendor RttVendor { get { RttVendor output; Enum.TryParse(RttVendor_RttVendor, out output); return output; } set { RttVendor_RttVendor = value.ToString(); } }
        [DataMember]
        public ShadowCopiedState IsShadowCopied { get { ShadowCopiedState output; Enum.TryParse(ShadowCopiedState_IsShadowCopied, out output); return output; } set { ShadowCopiedState_IsShadowCopied = value.ToString(); } }
        [DataMember]
        public SingleSignOnMode SingleSignOnMode { get { SingleSignOnMode output; Enum.TryParse(SingleSignOnMode_SingleSignOnMode, out output); return output; } set { SingleSignOnMode_SingleSignOnMode = value.ToString(); } }
        [DataMember]
        public BrimetoMobileDeviceProductIds BrimetoMobileDeviceProductIdSelected { get { BrimetoMobileDeviceProductIds output; Enum.TryParse(BrimetoMobileDeviceProductIds_BrimetoMobileDeviceProductIdSelected, out output); return output; } set { BrimetoMobileDeviceProductIds_BrimetoMobileDeviceProductIdSelected = value.ToString(); } }
        /// <summary>
        /// Round trip: setting a value writes its name into WorldTimeZone_TimeZone, and the next
        /// read parses that name back to the same value. The return value of Enum.TryParse is
        /// ignored, so a failed parse is silent.
        /// </summary>
        [DataMember]
        public WorldTimeZone TimeZone { get { WorldTimeZone output; Enum.TryParse(WorldTimeZone_TimeZone, out output); return output; } set { WorldTimeZone_TimeZone = value.ToString(); } }
        [DataMember]
        public QuavitecIntegrationType ComplianceIntegrationType { get { QuavitecIntegrationType output; Enum.TryParse(QuavitecIntegrationType_ComplianceIntegrationType, out output); return output; } set { QuavitecIntegrationType_ComplianceIntegrationType = value.ToString(); } }
        [DataMember]
        public LicenseComplianceState VehicleLicenseComplianceState { get { LicenseComplianceState output; Enum.TryParse(LicenseComplianceState_VehicleLicenseComplianceState, out output); return output; } set { LicenseComplianceState_VehicleLicenseComplianceState = value.ToString(); } }
        /// <summary>
        /// The text form comes from EntityDescriber, not from any field of this class.
        /// </summary>
        public override string ToString()
		{
			return EntityDescriber.Describe(this);
		}

	    [DataMember]
	    public PurchasableFeaturesEx[] CalculatedPurchasedFeatures
	    {
	        // Null stays null. Otherwise each stored string is parsed in order, so the result has
	        // the same length and order as the string array, and unparseable entries become the
	        // enum's default value.
	        get
	        {
	            if (ListOfPurchasableFeaturesEx_CalculatedPurchasedFeatures == null)
	            {
	                return null;
	            }
	            // temp is shared by every lambda call. This works because ToArray runs the
	            // projection one element at a time, and each call returns temp right after setting
	            // it.
	            PurchasableFeaturesEx temp;
	            // A new array is built on each read, so editing its elements leaves the stored
	            // strings unchanged; assign the property to persist a change.
	            return ListOfPurchasableFeaturesEx_CalculatedPurchasedFeatures.Select(a =>
	                                                                        {
	                                                                            Enum.TryParse(a, out temp);
	                                                                            return temp;
	                                                                        }).ToArray();
	        }

            set
            {
                if (value == null)
                {
                    ListOfPurchasableFeaturesEx_CalculatedPurchasedFeatures = null;
                }
                else
                {
                    // Stores each element's name via ToString, which is the form the getter's
                    // TryParse reads back.
                    ListOfPurchasableFeaturesEx_CalculatedPurchasedFeatures = value.Select(a => a.ToString()).ToArray();
                }
            }
	    }

	    [DataMember]
	    public PurchasableFeaturesEx[] PurchasedFeatures
	    {
	        // Same null pass-through and per-element parsing as CalculatedPurchasedFeatures,
	        // applied to the purchased-features string array.
	        get
	        {
	            if (ListOfPurchasableFeaturesEx_PurchasedFeatures == null)
	            {
	                return null;
	            }
	            PurchasableFeaturesEx temp;
	            return ListOfPurchasableFeaturesEx_PurchasedFeatures.Select(a =>
	                                                                        {
	                                                                            Enum.TryParse(a, out temp);
	                                                                            return temp;
	                                                                        }).ToArray();
	        }

            set
            {
                if (value == null)
                {
                    ListOfPurchasableFeaturesEx_PurchasedFeatures = null;
                }
                else
                {
                    ListOfPurchasableFeaturesEx_PurchasedFeatures = value.Select(a => a.ToString()).ToArray();
                }
            }
	    }

        /// <summary>
        /// Converted independently of LoggingLevelSpecified; reading it while the string is unset
        /// returns the enum's default value whatever that flag holds.
        /// </summary>
        [DataMember]
        public LoggingLevel LoggingLevel { get { LoggingLevel output; Enum.TryParse(LoggingLevel_LoggingLevel, out output); return output; } set { LoggingLevel_LoggingLevel = value.ToString(); } }
        [DataMember]
        public BelbemexOneOptions BelbemexOneConfiguration { get { BelbemexOneOptions output; Enum.TryParse(BelbemexOneOptions_BelbemexOneConfiguration, out output); return output; } set { BelbemexOneOptions_BelbemexOneConfiguration = value.ToString(); } }
        [DataMember]
        public CreationMethod DatabaseSource { get { CreationMethod output; Enum.TryParse(CreationMethod_DatabaseSource, out output); return output; } set { CreationMethod_DatabaseSource = value.ToString(); } }
        /// <summary>
        /// As with every wrapper here, writing State overwrites CustomerState_State, so the string
        /// view and the enum view cannot disagree.
        /// </summary>
        [DataMember]
        public CustomerState State { get { CustomerState output; Enum.TryParse(CustomerState_State, out output); return output; } set { CustomerState_State = value.ToString(); } }
        [DataMember]
        public DataObfuscatedState IsDataObfuscated { get { DataObfuscatedState output; Enum.TryParse(DataObfuscatedState_IsDataObfuscated, out output); return output; } set { DataObfuscatedState_IsDataObfuscated = value.ToString(); } }
        [DataMember]
        public GeocoderVendor GeocoderVendor { get { GeocoderVendor output; Enum.TryParse(GeocoderVendor_GeocoderVendor, out output); return output; } set { GeocoderVendor_GeocoderVendor = value.ToString(); } }
    }
}
