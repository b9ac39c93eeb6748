using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models 
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "Worker", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public class Worker : VisibleInMultipleRegionsAggregateRootEntity, IStandardDescribableEntity, IEntityTypeAttributesAware, IDepotContextAwareEntity, IDeletableInUseEntity
    {
        [OptionalField]
        private bool ActiveField;
        [OptionalField]
        private double AdjustServiceTimePercentField;
        [OptionalField]
        private bool AllowDriverToChangeCarrierField;
        [OptionalField]
        private string CanadianRegistrationNumberField;
        [OptionalField]
        private long? CarrierEntityKeyField;
        [OptionalField]
        private string CarrierNameField;
        [OptionalField]
        private string CdlEndorsementsField;
        [OptionalField]
        private DateTime? CdlExpirationField;
        [OptionalField]
        private string CdlIssuingCountryISO3AbbrField;
        [OptionalField]
        private string CdlIssuingStateField;
        [OptionalField]
        private string CdlNumberField;
        [OptionalField]
        private Color ColorField;
        [OptionalField]
        private string ContactNumberField;
        [OptionalField]
        private WorkerCosts CostsField;
        [OptionalField]
        private string CurrentRegionDescriptionField;
        [OptionalField]
        private long CurrentRegionEntityKeyField;
        [OptionalField]
        private string CurrentRegionIdentifierField;
        [OptionalField]
        private string DepotDescriptionField;
        [OptionalField]
        private long? DepotEntityKeyField;
        [OptionalField]
        private string DepotIdentifierField;
        [OptionalField]
        private long? DispatcherEntityKeyField;
        [OptionalField]
        private PersonName DispatcherNameField;
        [OptionalField]
        private string DotNumberField;
        [OptionalField]
        private bool EnableAutoArriveDepartField;
        [OptionalField]
        private bool EnableStopResequencingField;
        [OptionalField]
        private bool EnhancedMessagingEnabledField;
        [OptionalField]
        private string EnhancedMessagingUserIdField;
        [OptionalField]
        private string EquipmentDescriptionField;
        [OptionalField]
        private long? EquipmentEntityKeyField;
        [OptionalField]
        private string EquipmentIdentifierField;
        [OptionalField]
        private string FCMDeviceRegistrationIdField;
        [OptionalField]
        private DateTime? FCMDeviceRegistrationTimeStampField;
        [OptionalField]
        private string FaxField;
        [OptionalField]
        private WorkerCosts HelperCostsField;
        [OptionalField]
        private bool HosAllowSplitPairingsField;
        [OptionalField]
        private string HosDefaultReportingLocationDescriptionField;
        [OptionalField]
        private long? HosDefaultReportingLocationEntityKeyField;
        [OptionalField]
        private string HosDefaultReportingLocationIdentifierField;
        [OptionalField]
        private string HosDefaultRuleField;
        [OptionalField]
        private string HosDefaultRuleCanadaField;
        [OptionalField]
        private string HosDefaultRuleCanadaPreviousField;
        [OptionalField]
        private string HosDefaultRuleUsaField;
        [OptionalField]
        private string HosEldExemptExplanationField;
        [OptionalField]
        private bool HosEnableAdverseWeatherField;
        [OptionalField]
        private bool HosEnableBigDayField;
        [OptionalField]
        private bool HosEnablePersonalConveyanceField;
        [OptionalField]
        private bool HosEnablePromptForYardMoveField;
        [OptionalField]
        private bool HosEnableRestrictYardMoveField;
        [OptionalField]
        private bool HosEnableYardMoveField;
        [OptionalField]
        private bool HosEnableYardMoveGeoFenceField;
        [OptionalField]
        private bool HosEnableYardMovePowerCycleField;
        [OptionalField]
        private bool HosEnableYardMoveSpeedField;
        [OptionalField]
        private string HosEnabledRulesField;
        [OptionalField]
        private bool HosIsEldExemptField;
        [OptionalField]
        private double HosMaxConveyanceDistanceField;
        [OptionalField]
        private WorkerHosStatus HosStatusField;
        [OptionalField]
        private bool HosUseOrganizationSettingsField;
        [OptionalField]
        private bool HosWillPairField;
        [OptionalField]
        private string HosYardMoveTerminationOptions_HosYardMoveTerminationField;
        [OptionalField]
        private string IdentifierField;
        [OptionalField]
        private bool IsDeletedField;
        [OptionalField]
        private bool? IsTopLevelComplianceEntityField;
        [OptionalField]
        private bool IsQuavitecDriverField;
        [OptionalField]
        private string KeyFobIdentifierField;
        [OptionalField]
        private DateTime? MedicalExamExpirationField;
        [OptionalField]
        private string MobileApplicationType_MobileApplicationTypeField;
        [OptionalField]
        private WorkerMobileCredentials MobileCredentialsField;
        [OptionalField]
        private PersonName NameField;
        [OptionalField]
        private Guid? BelbemexOneGuidField;
        [OptionalField]
        private string BelbemexOneSystem_BelbemexOneSystemOfOriginField;
        [OptionalField]
        private Region.OrganizationAddress OrganizationAddressField;
        [OptionalField]
        private long PrimaryRegionCarrierEntityKeyField;
        [OptionalField]
        private byte[] ProfileImageField;
        [OptionalField]
        private string TelephoneField;
        [OptionalField]
        private string WorkerDvirInspectionSetting_DvirInspectionOverrideField;
        [OptionalField]
        private string WorkerTypeDescriptionField;
        [OptionalField]
        private long WorkerTypeEntityKeyField;
        [OptionalField]
        private string WorkerTypeIdentifierField;
        [OptionalField]
        private long? WorkflowConfigurationEntityKeyField;
        [OptionalField]
        private string QuavitecDriverIdField;
        [OptionalField]
        private long? QuavitecDriverSidField;
        [OptionalField]
        private bool QuavitecEnableDriverPortalField;
        [OptionalField]
        private bool QuavitecEnableTimeClockField;

        [DataMember]
        public bool Active
        {
            get { return ActiveField; }
            set { ActiveField = value; }
        }

        [DataMember]
        public double AdjustServiceTimePercent
        {
            get { return AdjustServiceTimePercentField; }
            set { AdjustServiceTimePercentField = value; }
        }

        [DataMember]
        public bool AllowDriverToChangeCarrier
        {
            get { return AllowDriverToChangeCarrierField; }
            set { AllowDriverToChangeCarrierField = value; }
        }

        [DataMember]
        public string CanadianRegistrationNumber
        {
            get { return CanadianRegistrationNumberField; }
            set { CanadianRegistrationNumberField = value; }
        }

        [DataMember]
        public long? CarrierEntityKey
        {
            get { return CarrierEntityKeyField; }
            set { CarrierEntityKeyField = value; }
        }

        [DataMember]
        public string CarrierName
        {
            get { return CarrierNameField; }
            set { CarrierNameField = value; }
        }

        [DataMember]
        public string CdlEndorsements
        {
            get { return CdlEndorsementsField; }
            set { CdlEndorsementsField = value; }
        }

        [DataMember]
        public DateTime? CdlExpiration
        {
            get { return CdlExpirationField; }
            set { CdlExpirationField = value; }
        }

        [DataMember]
        public string CdlIssuingCountryISO3Abbr
        {
            get { return CdlIssuingCountryISO3AbbrField; }
            set { CdlIssuingCountryISO3AbbrField = value; }
        }

        [DataMember]
        public string CdlIssuingState
        {
            get { return CdlIssuingStateField; }
            set { CdlIssuingStateField = value; }
        }

        [DataMember]
        public string CdlNumber
        {
            get { return CdlNumberField; }
            set { CdlNumberField = value; }
        }

        [DataMember]
        public Color Color
        {
            get { return ColorField; }
            set { ColorField = value; }
        }

        [DataMember]
        public string ContactNumber
        {
            get { return ContactNumberField; }
            set { ContactNumberField = value; }
        }

        [DataMember]
        public WorkerCosts Costs
        {
            get { return CostsField; }
            set { CostsField = value; }
        }

        [DataMember]
        public string CurrentRegionDescription
        {
            get { return CurrentRegionDescriptionField; }
            set { CurrentRegionDescriptionField = value; }
        }

        [DataMember]
        public long CurrentRegionEntityKey
        {
            get { return CurrentRegionEntityKeyField; }
            set { CurrentRegionEntityKeyField = value; }
        }

        [DataMember]
        public string CurrentRegionIdentifier
        {
            get { return CurrentRegionIdentifierField; }
            set { CurrentRegionIdentifierField = value; }
        }

        [DataMember]
        public string DepotDescription
        {
            get { return DepotDescriptionField; }
            set { DepotDescriptionField = value; }
        }

        [DataMember]
        public long? DepotEntityKey
        {
            get { return DepotEntityKeyField; }
            set { DepotEntityKeyField = value; }
        }

        [DataMember]
        public string DepotIdentifier
        {
            get { return DepotIdentifierField; }
            set { DepotIdentifierField = value; }
        }

        [DataMember]
        public long? DispatcherEntityKey
        {
            get { return DispatcherEntityKeyField; }
            set { DispatcherEntityKeyField = value; }
        }

        [DataMember]
        public PersonName DispatcherName
        {
            get { return DispatcherNameField; }
            set { DispatcherNameField = value; }
        }

        [DataMember]
        public string DotNumber
        {
            get { return DotNumberField; }
            set { DotNumberField = value; }
        }

        [DataMember]
        public bool EnableAutoArriveDepart
        {
            get { return EnableAutoArriveDepartField; }
            set { EnableAutoArriveDepartField = value; }
        }

        [DataMember]
        public bool EnableStopResequencing
        {
            get { return EnableStopResequencingField; }
            set { EnableStopResequencingField = value; }
        }

        [DataMember]
        public bool EnhancedMessagingEnabled
        {
            get { return EnhancedMessagingEnabledField; }
            set { EnhancedMessagingEnabledField = value; }
        }

        [DataMember]
        public string EnhancedMessagingUserId
        {
            get { return EnhancedMessagingUserIdField; }
            set { EnhancedMessagingUserIdField = value; }
        }

        [DataMember]
        public string EquipmentDescription
        {
            get { return EquipmentDescriptionField; }
            set { EquipmentDescriptionField = value; }
        }

        [DataMember]
        public long? EquipmentEntityKey
        {
            get { return EquipmentEntityKeyField; }
            set { EquipmentEntityKeyField = value; }
        }

        [DataMember]
        public string EquipmentIdentifier
        {
            get { return EquipmentIdentifierField; }
            set { EquipmentIdentifierField = value; }
        }

        [DataMember]
        public string FCMDeviceRegistrationId
        {
            get { return FCMDeviceRegistrationIdField; }
            set { FCMDeviceRegistrationIdField = value; }
        }

        [DataMember]
        public DateTime? FCMDeviceRegistrationTimeStamp
        {
            get { return FCMDeviceRegistrationTimeStampField; }
            set { FCMDeviceRegistrationTimeStampField = value; }
        }

        [DataMember]
        public string Fax
        {
            get { return FaxField; }
            set { FaxField = value; }
        }

        [DataMember]
        public WorkerCosts HelperCosts
        {
            get { return HelperCostsField; }
            set { HelperCostsField = value; }
        }

        [DataMember]
        public bool HosAllowSplitPairings
        {
            get { return HosAllowSplitPairingsField; }
            set { HosAllowSplitPairingsField = value; }
        }

        [DataMember]
        public string HosDefaultReportingLocationDescription
        {
            get { return HosDefaultReportingLocationDescriptionField; }
            set { HosDefaultReportingLocationDescriptionField = value; }
        }

        [DataMember]
        public long? HosDefaultReportingLocationEntityKey
        {
            get { return HosDefaultReportingLocationEntityKeyField; }
            set { HosDefaultReportingLocationEntityKeyField = value; }
        }

        [DataMember]
        public string HosDefaultReportingLocationIdentifier
        {
            get { return HosDefaultReportingLocationIdentifierField; }
            set { HosDefaultReportingLocationIdentifierField = value; }
        }

        [DataMember]
        public string HosDefaultRule
        {
            get { return HosDefaultRuleField; }
            set { HosDefaultRuleField = value; }
        }

        [DataMember]
        public string HosDefaultRuleCanada
        {
            get { return HosDefaultRuleCanadaField; }
            set { HosDefaultRuleCanadaField = value; }
        }

        [DataMember]
        public string HosDefaultRuleCanadaPrevious
        {
            get { return HosDefaultRuleCanadaPreviousField; }
            set { HosDefaultRuleCanadaPreviousField = value; }
        }

        [DataMember]
        public string HosDefaultRuleUsa
        {
            get { return HosDefaultRuleUsaField; }
            set { HosDefaultRuleUsaField = value; }
        }

        [DataMember]
        public string HosEldExemptExplanation
        {
            get { return HosEldExemptExplanationField; }
            set { HosEldExemptExplanationField = value; }
        }

        [DataMember]
        public bool HosEnableAdverseWeather
        {
            get { return HosEnableAdverseWeatherField; }
            set { HosEnableAdverseWeatherField = value; }
        }

        [DataMember]
        public bool HosEnableBigDay
        {
            get { return HosEnableBigDayField; }
            set { HosEnableBigDayField = value; }
        }

        [DataMember]
        public bool HosEnablePersonalConveyance
        {
            get { return HosEnablePersonalConveyanceField; }
            set { HosEnablePersonalConveyanceField = value; }
        }

        [DataMember]
        public bool HosEnablePromptForYardMove
        {
            get { return HosEnablePromptForYardMoveField; }
            set { HosEnablePromptForYardMoveField = value; }
        }

        [DataMember]
        public bool HosEnableRestrictYardMove
        {
            get { return HosEnableRestrictYardMoveField; }
            set { HosEnableRestrictYardMoveField = value; }
        }

        [DataMember]
        public bool HosEnableYardMove
        {
            get { return HosEnableYardMoveField; }
            set { HosEnableYardMoveField = value; }
        }

        [DataMember]
        public bool HosEnableYardMoveGeoFence
        {
            get { return HosEnableYardMoveGeoFenceField; }
            set { HosEnableYardMoveGeoFenceField = value; }
        }

        [DataMember]
        public bool HosEnableYardMovePowerCycle
        {
            get { return HosEnableYardMovePowerCycleField; }
            set { HosEnableYardMovePowerCycleField = value; }
        }

        [DataMember]
        public bool HosEnableYardMoveSpeed
        {
            get { return HosEnableYardMoveSpeedField; }
            set { HosEnableYardMoveSpeedField = value; }
        }

        [DataMember]
        public string HosEnabledRules
        {
            get { return HosEnabledRulesField; }
            set { HosEnabledRulesField = value; }
        }

        [DataMember]
        public bool HosIsEldExempt
        {
            get { return HosIsEldExemptField; }
            set { HosIsEldExemptField = value; }
        }

        [DataMember]
        public double HosMaxConveyanceDistance
        {
            get { return HosMaxConveyanceDistanceField; }
            set { HosMaxConveyanceDistanceField = value; }
        }

        [DataMember]
        public WorkerHosStatus HosStatus
        {
            get { return HosStatusField; }
            set { HosStatusField = value; }
        }

        [DataMember]
        public bool HosUseOrganizationSettings
        {
            get { return HosUseOrganizationSettingsField; }
            set { HosUseOrganizationSettingsField = value; }
        }

        [DataMember]
        public bool HosWillPair
        {
            get { return HosWillPairField; }
            set { HosWillPairField = value; }
        }

        [DataMember]
        public string HosYardMoveTerminationOptions_HosYardMoveTermination
        {
            get { return HosYardMoveTerminationOptions_HosYardMoveTerminationField; }
            set { HosYardMoveTerminationOptions_HosYardMoveTerminationField = value; }
        }

        [DataMember]
        public string Identifier
        {
            get { return IdentifierField; }
            set { IdentifierField = value; }
        }

        [DataMember]
        public bool IsDeleted
        {
            get { return IsDeletedField; }
            set { IsDeletedField = value; }
        }

        [DataMember]
        public bool? IsTopLevelComplianceEntity
        {
            get { return IsTopLevelComplianceEntityField; }
            set { IsTopLevelComplianceEntityField = value; }
        }

        [DataMember]
        public bool IsQuavitecDriver
        {
            get { return IsQuavitecDriverField; }
            set { IsQuavitecDriverField = value; }
        }

        [DataMember]
        public string KeyFobIdentifier
        {
            get { return KeyFobIdentifierField; }
            set { KeyFobIdentifierField = value; }
        }

        [DataMember]
        public DateTime? MedicalExamExpiration
        {
            get { return MedicalExamExpirationField; }
            set { MedicalExamExpirationField = value; }
        }

        [DataMember]
        public string MobileApplicationType_MobileApplicationType
        {
            get { return MobileApplicationType_MobileApplicationTypeField; }
            set { MobileApplicationType_MobileApplicationTypeField = value; }
        }

        [DataMember]
        public WorkerMobileCredentials MobileCredentials
        {
            get { return MobileCredentialsField; }
            set { MobileCredentialsField = value; }
        }

        [DataMember]
        public PersonName Name
        {
            get { return NameField; }
            set { NameField = value; }
        }

        [DataMember]
        public Guid? BelbemexOneGuid
        {
            get { return BelbemexOneGuidField; }
            set { BelbemexOneGuidField = value; }
        }

        [DataMember]
        public string BelbemexOneSystem_BelbemexOneSystemOfOrigin
        {
            get { return BelbemexOneSystem_BelbemexOneSystemOfOriginField; }
            set { BelbemexOneSystem_BelbemexOneSystemOfOriginField = value; }
        }

        [DataMember]
        public Region.OrganizationAddress OrganizationAddress
        {
            get { return OrganizationAddressField; }
            set { OrganizationAddressField = value; }
        }

        [DataMember]
        public long PrimaryRegionCarrierEntityKey
        {
            get { return PrimaryRegionCarrierEntityKeyField; }
            set { PrimaryRegionCarrierEntityKeyField = value; }
        }

        [DataMember]
        public byte[] ProfileImage
        {
            get { return ProfileImageField; }
            set { ProfileImageField = value; }
        }

        [DataMember]
        public string Telephone
        {
            get { return TelephoneField; }
            set { TelephoneField = value; }
        }

        [DataMember]
        public string WorkerDvirInspectionSetting_DvirInspectionOverride
        {
            get { return WorkerDvirInspectionSetting_DvirInspectionOverrideField; }
            set { WorkerDvirInspectionSetting_DvirInspectionOverrideField = value; }
        }

        [DataMember]
        public string WorkerTypeDescription
        {
            get { return WorkerTypeDescriptionField; }
            set { WorkerTypeDescriptionField = value; }
        }

        [DataMember]
        public long WorkerTypeEntityKey
        {
            get { return WorkerTypeEntityKeyField; }
            set { WorkerTypeEntityKeyField = value; }
        }

        [DataMember]
        public string WorkerTypeIdentifier
        {
            get { return WorkerTypeIdentifierField; }
            set { WorkerTypeIdentifierField = value; }
        }

        [DataMember]
        public long? WorkflowConfigurationEntityKey
        {
            get { return WorkflowConfigurationEntityKeyField; }
            set { WorkflowConfigurationEntityKeyField = value; }
        }

        [DataMember]
        public string QuavitecDriverId
        {
            get { return QuavitecDriverIdField; }
            set { QuavitecDriverIdField = value; }
        }

        [DataMember]
        public long? QuavitecDriverSid
        {
            get { return QuavitecDriverSidField; }
            set { QuavitecDriverSidField = value; }
        }

        [DataMember]
        public bool QuavitecEnableDriverPortal
        {
            get { return QuavitecEnableDriverPortalField; }
            set { QuavitecEnableDriverPortalField = value; }
        }

        [DataMember]
        public bool QuavitecEnableTimeClock
        {
            get { return QuavitecEnableTimeClockField; }
            set { QuavitecEnableTimeClockField = value; }
        }

        public Worker()
        {
            DepotEntityKey = SingleRegionContext.CurrentDefaultDepotPkey;

            if (SingleRegionContext.HasCachedRegion)
            {
                if (SingleRegionContext.Current.Region.Defaults.HelperWorkerCost != null)
                    HelperCosts = SingleRegionContext.Current.Region.Defaults.HelperWorkerCost.DeepCopy();
                if (SingleRegionContext.Current.Region.Defaults.WorkerCost != null)
                    Costs = SingleRegionContext.Current.Region.Defaults.WorkerCost.DeepCopy();
            }
        }

        private class WorkerNameValidationRule : StringValidationRule
        {
            public int ComplianceMaxLength { get; set; }

            public override string Expression
            {
                get
                {
                    if (UserPermissions.HasCompliance == false)
                        return base.Expression;

                    const int min = 0;
                    const string allowedForFirstCharRangeExpr = "a-zA-Z0-9";
                    const string allowedCharRangeExpr = allowedForFirstCharRangeExpr + " \\.\\'\\-";

                    return $"[{allowedForFirstCharRangeExpr}][{allowedCharRangeExpr}]{{{min},{ComplianceMaxLength}}}";
                }
            }
        }

        private class WorkerLicenseNumberValidationRule : StringValidationRule
        {
            public override string Expression
            {
                get
                {
                    if (UserPermissions.HasCompliance == false)
                        return base.Expression;

                    const int min = 1;
                    const int max = 19;
                    const string allowedForFirstCharRangeExpr = "a-zA-Z0-9";
                    const string allowedCharRangeExpr = allowedForFirstCharRangeExpr + "\\ \\-*";

                    return $"[{allowedForFirstCharRangeExpr}][{allowedCharRangeExpr}]{{{min},{max}}}";
                }
            }
        }

        public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();
        public static RequiredValidationRule WorkerTypeValidator = new RequiredValidationRule
                                      {
                                          Required = true,
                                          ValidatedProperty = ProjectResources.WorkerTypeTitle
                                      };
        public static RequiredValidationRule DepotValidator = new RequiredValidationRule
                                 {
                                     Required = false,
                                     ValidatedProperty = ProjectResources.DepotTitle
                                 };
        public static RequiredValidationRule EquipmentValidator = new RequiredValidationRule
                                     {
                                         Required = false,
                                         ValidatedProperty = ProjectResources.EquipmentTitle
                                     };
        public static StringValidationRule ContactNumberValidator = new StringValidationRule
                                         {
                                             MaxLength = 20,
                                             ValidatedProperty = ProjectResources.ContactNumberCaption
                                         };
        public static StringValidationRule KeyFobIdValidator = new StringValidationRule
                                    {
                                        MaxLength = 16,
                                        AlphaNumeric = true,
                                        ValidatedProperty = ProjectResources.KeyFobIdCaption
                                    };
        public static StringValidationRule NameFirstValidator = new WorkerNameValidationRule
                                     {
                                         MaxLength = 128,
                                         ComplianceMaxLength = 29,
                                         ValidatedProperty = ProjectResources.FirstNameCaption
                                     };
        public static StringValidationRule NameMiddleValidator = new WorkerNameValidationRule
                                      {
                                          MaxLength = 128,
                                          ComplianceMaxLength = 20,
                                          ValidatedProperty = ProjectResources.MiddleNameCaption
                                      };
        public static StringValidationRule NameLastValidator = new WorkerNameValidationRule
                                    {
                                        MaxLength = 128,
                                        ComplianceMaxLength = 29,
                                        ValidatedProperty = ProjectResources.LastNameCaption
                                    };
        public static StringValidationRule MobileCredentialsLoginValidator = new StringValidationRule
                                                  {
                                                      Required = false,
                                                      MaxLength = 32,
                                                      ValidatedProperty = ProjectResources.MobileLoginCaption
                                                  };
        public static readonly int MobileLoginPasswordMaxLength = 24;
        public static DoubleValidationRule CostsFixedRouteCostValidator = new DoubleValidationRule
                                               {
                                                   MaxValue = 9999999.9999d,
                                                   ValidatedProperty = ProjectResources.FixedRouteCostCaption
                                               };
        public static DoubleValidationRule HelperCostsFixedRouteCostValidator = new DoubleValidationRule
                                                     {
                                                         MaxValue = 9999999.9999d,
                                                         ValidatedProperty = ProjectResources.FixedRouteCostHelperCaption
                                                     };
        public static DistanceValidationRule CostsMinDistanceValueValidator = new DistanceValidationRule
                                                 {
                                                     ValidatedProperty = ProjectResources.MinDistanceCaption
                                                 };
        public static DistanceValidationRule HelperCostsMinDistanceValueValidator = new DistanceValidationRule
                                                       {
                                                           ValidatedProperty = ProjectResources.MinDistanceHelperCaption
                                                       };
        public static DoubleValidationRule CostsMinSizeCountValidator = new DoubleValidationRule
                                             {
                                                 MaxValue = 9999999.9999d,
                                                 ValidatedProperty = ProjectResources.MinSizeCountCaption
                                             };
        public static DoubleValidationRule HelperCostsMinSizeCountValidator = new DoubleValidationRule
                                                   {
                                                       MaxValue = 9999999.9999d,
                                                       ValidatedProperty = ProjectResources.MinSizeCountHelperCaption
                                                   };
        public static HourMinuteStringValidationRule CostsMinTimeValidator = new HourMinuteStringValidationRule
                                        {
                                            ValidatedProperty = ProjectResources.MinTimeCaption
                                        };
        public static HourMinuteStringValidationRule HelperCostsMinTimeValidator = new HourMinuteStringValidationRule
                                              {
                                                  ValidatedProperty = ProjectResources.MinTimeHelperCaption
                                              };
        public static IntegerValidationRule CostsMinimumStopsValidator = new IntegerValidationRule
                                             {
                                                 MinValue = 0,
                                                 MaxValue = 9999,
                                                 ValidatedProperty = ProjectResources.MinimumStopsCaption
                                             };
        public static IntegerValidationRule HelperCostsMinimumStopsValidator = new IntegerValidationRule
                                                   {
                                                       MinValue = 0,
                                                       MaxValue = 9999,
                                                       ValidatedProperty = ProjectResources.MinimumStopsHelperCaption
                                                   };
        public static HourMinuteStringValidationRule CostsOvertimeHoursBeginValidator = new HourMinuteStringValidationRule
                                                   {
                                                       ValidatedProperty = ProjectResources.OvertimeHoursBeginCaption
                                                   };
        public static HourMinuteStringValidationRule HelperCostsOvertimeHoursBeginValidator = new HourMinuteStringValidationRule
                                                         {
                                                             ValidatedProperty = ProjectResources.OvertimeHoursBeginHelperCaption
                                                         };
        public static DoubleValidationRule CostsRegularPayRateValidator = new DoubleValidationRule
                                               {
                                                   MaxValue = 9999999.9999d,
                                                   ValidatedProperty = ProjectResources.RegularPayRateCaption
                                               };
        public static DoubleValidationRule HelperCostsRegularPayRateValidator = new DoubleValidationRule
                                                     {
                                                         MaxValue = 9999999.9999d,
                                                         ValidatedProperty = ProjectResources.RegularPayRateHelperCaption
                                                     };
        public static DoubleValidationRule CostsOvertimePayRateValidator = new DoubleValidationRule
                                                {
                                                    MaxValue = 9999999.9999d,
                                                    ValidatedProperty = ProjectResources.OvertimePayRateCaption
                                                };
        public static DoubleValidationRule HelperCostsOvertimePayRateValidator = new DoubleValidationRule
                                                      {
                                                          MaxValue = 9999999.9999d,
                                                          ValidatedProperty = ProjectResources.OvertimePayRateHelperCaption
                                                      };
        public static DoubleValidationRule CostsPerStopRateValidator = new DoubleValidationRule
                                            {
                                                MaxValue = 9999999.9999d,
                                                ValidatedProperty = ProjectResources.PerStopRateCaption
                                            };
        public static DoubleValidationRule HelperCostsPerStopRateValidator = new DoubleValidationRule
                                                  {
                                                      MaxValue = 9999999.9999d,
                                                      ValidatedProperty = ProjectResources.PerStopRateHelperCaption
                                                  };
        public static DoubleValidationRule CostsPerDistanceRateValueValidator = new DoubleValidationRule
                                                     {
                                                         MaxValue = 9999999.9999d,
                                                         ValidatedProperty = ProjectResources.PerDistanceRateCaption
                                                     };
        public static DoubleValidationRule HelperCostsPerDistanceRateValueValidator = new DoubleValidationRule
                                                           {
                                                               MaxValue = 9999999.9999d,
                                                               ValidatedProperty = ProjectResources.PerDistanceRateHelperCaption
                                                           };
        public static DoubleValidationRule CostsPerSizeOverMinValidator = new DoubleValidationRule
                                               {
                                                   MaxValue = 9999999.9999d,
                                                   ValidatedProperty = ProjectResources.PerSizeOverMinCaption
                                               };
        public static DoubleValidationRule HelperCostsPerSizeOverMinValidator = new DoubleValidationRule
                                                     {
                                                         MaxValue = 9999999.9999d,
                                                         ValidatedProperty = ProjectResources.PerSizeOverMinHelperCaption
                                                     };
        public static TimeSpanValidationRule HosStatusRemainingDriveTimeTodayValidator = new TimeSpanValidationRule
                                                            {
                                                                AllowNullValue = true,
                                                                AllowZeroTime = true
                                                            };
        public static TimeSpanValidationRule HosStatusRemainingDutyTimeTodayValidator = new TimeSpanValidationRule
                                                           {
                                                               AllowNullValue = true,
                                                               AllowZeroTime = true
                                                           };
        public static TimeSpanValidationRule HosStatusDriveTimeTodayValidator = new TimeSpanValidationRule
                                                   {
                                                       AllowNullValue = true,
                                                       AllowZeroTime = true
                                                   };
        public static TimeSpanValidationRule HosStatusOnDutyTimeTodayValidator = new TimeSpanValidationRule
                                                    {
                                                        AllowNullValue = true,
                                                        AllowZeroTime = true
                                                    };
        public static TimeSpanValidationRule HosStatusOffDutyTimeTodayValidator = new TimeSpanValidationRule
                                                     {
                                                         AllowNullValue = true,
                                                         AllowZeroTime = true
                                                     };
        public static TimeSpanValidationRule HosStatusBerthTimeTodayValidator = new TimeSpanValidationRule
                                                   {
                                                       AllowNullValue = true,
                                                       AllowZeroTime = true
                                                   };
        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();
        public static StringValidationRule CdlNumberValidator = new WorkerLicenseNumberValidationRule
        {
            ValidatedProperty = ProjectResources.WorkerCdlNumber
        };
        public static ShortDateValidationRule CdlExpirationDateValueValidator = new ShortDateValidationRule
        {
            Required = false,
            ValidatedProperty = ProjectResources.WorkerCdlExpiration
        };
        public static StringValidationRule CdlEndorsementsValidator = new StringValidationRule
        {
            MaxLength = 50,
            ValidatedProperty = ProjectResources.WorkerCdlEndorsements
        };
        public static ShortDateValidationRule MedicalExamExpirationValidator = new ShortDateValidationRule
        {
            Required = false,
            ValidatedProperty = ProjectResources.WorkerMedicalExamExpiration
        };
        public static StringValidationRule HosEldExemptExplanationValidator = new StringValidationRule
        {
            Required = true,
            MaxLength = 60,
            ValidatedProperty = ProjectResources.WorkerHosEldExemptExplanation
        };
        public static RequiredValidationRule HosEnabledRulesValidator = new RequiredValidationRule
        {
            Required = true,
            ValidatedProperty = ProjectResources.HosEnabledRules
        };
        public static RequiredValidationRule HosDefaultRuleValidator = new RequiredValidationRule
        {
            Required = true,
            ValidatedProperty = ProjectResources.HosDefaultRule
        };
        public static IntegerValidationRule HosMaxConveyanceDistanceValidator = new IntegerValidationRule()
        {
            MinValue = 0,
            MaxValue = 99,
            ValidatedProperty = ProjectResources.WorkerMaxConveyanceDistance
        };
        public static RequiredValidationRule DefaultReportingLocationValidator = new RequiredValidationRule
        {
            Required = false,
            ValidatedProperty = ProjectResources.DefaultReportingLocationTitle
        };
        public static DoubleValidationRule AdjustServiceTimePercentValidator = new DoubleValidationRule
        {
            MaxValue = 99.0,
            MinValue = -99.0,
            Precision = 0,
            ValidatedProperty = ProjectResources.AdjustServiceTimePercentageTitle
        };
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
                                                                      {
                                                                          TitlePlural = ProjectResources.WorkerEntityTitlePlural,
                                                                          TitleSingular = ProjectResources.WorkerEntityTitleSingular,
                                                                          IconImageSmall = ProjectResources.WorkerIconImageSmall,
                                                                          ImportIconImage = ProjectResources.WorkerImportIconImage,
                                                                          FunctionalGroup = EntityFunctionalGroup.Resources,
                                                                          HasPermissions = true,
                                                                          HasImportOptions = false,
                                                                          IsCacheable = true,
                                                                          IsSmartSearchable = true
                                                                      };

        [DataMember]
        public HosYardMoveTerminationOptions HosYardMoveTermination {
            get {
                HosYardMoveTerminationOptions tempHosYardMoveTermination;
                Enum.TryParse(HosYardMoveTerminationOptions_HosYardMoveTermination, out tempHosYardMoveTermination);
                return tempHosYardMoveTermination;
            }
            set {
                HosYardMoveTerminationOptions_HosYardMoveTermination = value.ToString();
            }
        }

        [DataMember]
        public MobileApplicationType MobileApplicationType {
            get {
                MobileApplicationType tempMobileApplicationType;
                Enum.TryParse(MobileApplicationType_MobileApplicationType, out tempMobileApplicationType);
                return tempMobileApplicationType;
            }
            set {
                MobileApplicationType_MobileApplicationType = value.ToString();
            }
        }

        [DataMember]
        public BelbemexOneSystem BelbemexOneSystemOfOrigin {
            get {
                BelbemexOneSystem tempBelbemexOneSystemOfOrigin;
                Enum.TryParse(BelbemexOneSystem_BelbemexOneSystemOfOrigin, out tempBelbemexOneSystemOfOrigin);
                return tempBelbemexOneSystemOfOrigin;
            }
            set {
                BelbemexOneSystem_BelbemexOneSystemOfOrigin = value.ToString();
            }
        }

        [DataMember]
        public WorkerDvirInspectionSetting DvirInspectionOverride {
            get {
                WorkerDvirInspectionSetting tempDvirInspectionOverride;
                Enum.TryParse(WorkerDvirInspectionSetting_DvirInspectionOverride, out tempDvirInspectionOverride);
                return tempDvirInspectionOverride;
            }
            set {
                WorkerDvirInspectionSetting_DvirInspectionOverride = value.ToString();
            }
        }
        public static readonly WorkerDvirInspectionSetting DvirInspectionSettingUseRegionSetting = WorkerDvirInspectionSetting.UseRegionSetting;
        public static readonly WorkerDvirInspectionSetting DvirInspectionSettingNoInspection = WorkerDvirInspectionSetting.NoInspection;

        public string DisplayName
        {
            get
            {
                if(string.IsNullOrEmpty(Description))
                {
                    return Identifier;
                }

                return string.Format("{0} - {1}", Description, Identifier);
            }
        }

        public Depot Depot
        {
            get
            {
                return EntityLookupTool.LookupEntityByKey<Depot>(DepotEntityKey);
            }
            set
            {
                DepotEntityKey = value == null ? (Nullable<long>)null : value.EntityKey;
                RaisePropertyChanged("Depot");
            }
        }

        public Equipment Equipment
        {
            get
            {
                return EntityLookupTool.LookupEntityByKey<Equipment>(EquipmentEntityKey);
            }
            set
            {
                EquipmentEntityKey = value == null ? (Nullable<long>)null : value.EntityKey;
                RaisePropertyChanged("Equipment");
            }
        }

        public WorkerType WorkerType
        {
            get
            {
                bool allowRelatedEntityIdentifierSyncing = false;

                if (UserPermissions.HasSyncRelatedEntitiesById && SingleRegionContext.Current.BusinessUnit != null)
                {
                    allowRelatedEntityIdentifierSyncing = SingleRegionContext.Current.BusinessUnit.AllowRelatedEntityIdentifierSyncing;
                }

                return EntityLookupTool.LookupEntityByKey<WorkerType>(WorkerTypeEntityKey, false, allowRelatedEntityIdentifierSyncing);
            }
            set
            {
                WorkerTypeEntityKey = value.EntityKey;
                RaisePropertyChanged("WorkerType");
            }
        }

        public User Manager
        {
            get
            {
                return EntityLookupTool.LookupEntityByKey<User>(DispatcherEntityKey);
            }
            set
            {
                DispatcherEntityKey = value == null ? (Nullable<long>)null : value.EntityKey;
                RaisePropertyChanged("Manager");
            }
        }

        public string Description => Name == null ? string.Empty : Name.ToString();

        public string LocalizedMobileApplicationType
        {
            get
            {
                return MobileApplicationType.ToLocalizedString();
            }
        }

        public Depot DefaultReportingLocation
        {
            get
            {
                return EntityLookupTool.LookupEntityByKey<Depot>(HosDefaultReportingLocationEntityKey);
            }
            set
            {
                HosDefaultReportingLocationEntityKey = value == null ? (Nullable<long>)null : value.EntityKey;
                RaisePropertyChanged("DefaultReportingLocation");
            }
        }

        public string CountryFormatContactNumber
        {
            get
            {
                string formattedContactNumber;

                if (PhoneNumberFormatTool.TryFormat(out formattedContactNumber,
                    ContactNumber,
                    PrimaryRegion?.DefaultCountry?.ISO2Abbr))
                    return formattedContactNumber;
                else
                    return ContactNumber;
            }
        }

        public override string ToString()
        {
            return CompositeModelDescriber.Describe(this);
        }

        public SimpleExpressionBase GetDepotContextServerFilterExpression(long depotContextEntityKey)
        {
            var depotPropertyExpression = new PropertyExpression
                                              {
                                                  Name = "Depot.EntityKey"
                                              };
            var entityKeyValueExpression = new ValueExpression
                                                {
                                                    Value = depotContextEntityKey
                                                };
            return new EqualToExpression
                       {
                           Left = depotPropertyExpression,
                           Right = entityKeyValueExpression
                       };

        }
    }
}
