namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Runtime.Serialization;

    /// <summary>
    /// <para>
    /// Class that indicates whether properties of worker should be loaded.
    /// </para>
    /// </summary>
    [DataContract(Name = @"WorkerPropertyOptions", Namespace = @"http://contracts.example/apex/DataContracts/")]
    public class WorkerPropertyOptions : VisibleInMultipleRegionsAggregateRootEntityPropertyOptions
    {
        #region Primitive properties

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property Active should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool Active { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property AdjustServiceTimePercent should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool AdjustServiceTimePercent { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property AllowDriverToChangeCarrier should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool AllowDriverToChangeCarrier { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property CanadianRegistrationNumber should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool CanadianRegistrationNumber { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property CarrierEntityKey should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool CarrierEntityKey { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property CarrierName should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool CarrierName { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property CdlEndorsements should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool CdlEndorsements { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property CdlExpiration should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool CdlExpiration { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property CdlIssuingCountryISO3Abbr should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool CdlIssuingCountryISO3Abbr { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property CdlIssuingState should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool CdlIssuingState { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property CdlNumber should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool CdlNumber { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property Color should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool Color { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property ContactNumber should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool ContactNumber { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property Costs should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool Costs { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property CurrentRegionDescription should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool CurrentRegionDescription { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property CurrentRegionEntityKey should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool CurrentRegionEntityKey { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property CurrentRegionIdentifier should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool CurrentRegionIdentifier { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property DepotDescription should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool DepotDescription { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property DepotEntityKey should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool DepotEntityKey { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property DepotIdentifier should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool DepotIdentifier { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property DispatcherEntityKey should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool DispatcherEntityKey { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property DispatcherName should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool DispatcherName { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property DotNumber should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool DotNumber { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property EnableAutoArriveDepart should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool EnableAutoArriveDepart { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property EnableStopResequencing should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool EnableStopResequencing { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property EnhancedMessagingEnabled should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool EnhancedMessagingEnabled { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property EnhancedMessagingUserId should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool EnhancedMessagingUserId { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property EquipmentDescription should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool EquipmentDescription { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property EquipmentEntityKey should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool EquipmentEntityKey { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property EquipmentIdentifier should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool EquipmentIdentifier { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property FCMDeviceRegistrationId should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool FCMDeviceRegistrationId { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property FCMDeviceRegistrationTimeStamp should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool FCMDeviceRegistrationTimeStamp { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property Fax should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool Fax { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property HelperCosts should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool HelperCosts { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property HosAllowSplitPairings should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool HosAllowSplitPairings { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property HosDefaultReportingLocationDescription should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool HosDefaultReportingLocationDescription { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property HosDefaultReportingLocationEntityKey should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool HosDefaultReportingLocationEntityKey { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property HosDefaultReportingLocationIdentifier should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool HosDefaultReportingLocationIdentifier { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property HosDefaultRule should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool HosDefaultRule { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property HosDefaultRuleCanada should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool HosDefaultRuleCanada { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property HosDefaultRuleCanadaPrevious should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool HosDefaultRuleCanadaPrevious { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property HosDefaultRuleUsa should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool HosDefaultRuleUsa { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property HosEldExemptExplanation should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool HosEldExemptExplanation { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property HosEnableAdverseWeather should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool HosEnableAdverseWeather { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property HosEnableBigDay should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool HosEnableBigDay { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property HosEnablePersonalConveyance should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool HosEnablePersonalConveyance { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property HosEnablePromptForYardMove should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool HosEnablePromptForYardMove { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property HosEnableRestrictYardMove should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool HosEnableRestrictYardMove { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property HosEnableYardMove should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool HosEnableYardMove { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property HosEnableYardMoveGeoFence should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool HosEnableYardMoveGeoFence { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property HosEnableYardMovePowerCycle should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool HosEnableYardMovePowerCycle { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property HosEnableYardMoveSpeed should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool HosEnableYardMoveSpeed { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property HosEnabledRules should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool HosEnabledRules { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property HosIsEldExempt should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool HosIsEldExempt { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property HosMaxConveyanceDistance should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool HosMaxConveyanceDistance { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property HosStatus should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool HosStatus { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property HosUseOrganizationSettings should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool HosUseOrganizationSettings { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property HosWillPair should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool HosWillPair { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property HosYardMoveTermination should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool HosYardMoveTermination
        {
            // This flag has no storage of its own. Reading it returns
            // HosYardMoveTerminationOptions_HosYardMoveTermination, so the two names always report
            // the same value. A caller may ask for the property by either its flat name or its
            // sub-model name and get the same answer. Changing this getter to use an auto-property
            // or a separate field would split them, and a request made through one name would no
            // longer be seen through the other.
            get { return HosYardMoveTerminationOptions_HosYardMoveTermination; }
            // Setting the flat name also sets the sub-model flag, because both share one piece of
            // state. Both properties are data members. With no Order given, the data contract
            // serializer writes them alphabetically. The flat name is a prefix of the sub-model
            // name, so it sorts first, and the sub-model element follows it on the wire. Both
            // elements always carry the same value when written from this class. On reading, the
            // sub-model member is assigned after this one, so its value is the one that remains.
            // Renaming either property changes its element name and breaks the contract with peers
            // that expect it.
            set { HosYardMoveTerminationOptions_HosYardMoveTermination = value; }
        }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property Identifier should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool Identifier { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property IsDeleted should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property IsTopLevelComplianceEntity should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool IsTopLevelComplianceEntity { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property IsQuavitecDriver should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool IsQuavitecDriver { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property KeyFobIdentifier should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool KeyFobIdentifier { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property MedicalExamExpiration should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool MedicalExamExpiration { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property MobileApplicationType should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool MobileApplicationType
        {
            // This getter forwards to MobileApplicationType_MobileApplicationType rather than
            // holding its own value. Because of that, the flat name and the sub-model name for the
            // application type can never disagree. Whatever code decides whether to load the
            // application type sees one answer, whichever name it checks.
            get { return MobileApplicationType_MobileApplicationType; }
            // Assigning here updates the sub-model flag, which is the only storage for this pair.
            // Both names are serialized. The flat name is a prefix of the sub-model name, so it
            // sorts first and is written first, and the sub-model element comes second. If an
            // incoming message carries different values for the two, the sub-model value is
            // applied last and wins. Keep the two names unchanged, because each one is an element
            // name in the data contract.
            set { MobileApplicationType_MobileApplicationType = value; }
        }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property MobileCredentials should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool MobileCredentials { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property Name should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool Name { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property BelbemexOneGuid should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool BelbemexOneGuid { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property BelbemexOneSystemOfOrigin should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool BelbemexOneSystemOfOrigin
        {
            // This flag stores nothing itself. It returns
            // BelbemexOneSystem_BelbemexOneSystemOfOrigin, so the flat name and the sub-model name
            // stay in step. Turning on either name turns on both, and turning off either turns off
            // both.
            get { return BelbemexOneSystem_BelbemexOneSystemOfOrigin; }
            // This writes through to the sub-model flag. In ordinal order,
            // "BelbemexOneSystemOfOrigin" sorts before
            // "BelbemexOneSystem_BelbemexOneSystemOfOrigin" because 'O' comes before '_' at the
            // point where they first differ. The flat element is therefore serialized first and
            // the sub-model element second. When both arrive with different values, the sub-model
            // value is the one kept. Renaming either property would also change that ordering.
            set { BelbemexOneSystem_BelbemexOneSystemOfOrigin = value; }
        }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property OrganizationAddress should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool OrganizationAddress { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property PrimaryRegionCarrierEntityKey should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool PrimaryRegionCarrierEntityKey { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property ProfileImage should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool ProfileImage { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property Telephone should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool Telephone { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property WorkerCountryISO2Abbr should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool WorkerCountryISO2Abbr { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property DvirInspectionOverride should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool DvirInspectionOverride
        {
            // The value comes from WorkerDvirInspectionSetting_DvirInspectionOverride. The
            // top-level name and the name qualified by the inspection-setting sub-model are two
            // views of one flag, not two independent requests.
            get { return WorkerDvirInspectionSetting_DvirInspectionOverride; }
            // Setting this flag sets the shared sub-model flag. "DvirInspectionOverride" sorts
            // before "WorkerDvirInspectionSetting_DvirInspectionOverride" because D precedes W. So
            // the flat element is written first, and on reading the sub-model member is assigned
            // after it and decides the final value. Both element names are part of the contract
            // and must stay as they are.
            set { WorkerDvirInspectionSetting_DvirInspectionOverride = value; }
        }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property WorkerTypeDescription should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool WorkerTypeDescription { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property WorkerTypeEntityKey should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool WorkerTypeEntityKey { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property WorkerTypeIdentifier should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool WorkerTypeIdentifier { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property WorkflowConfigurationEntityKey should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool WorkflowConfigurationEntityKey { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property QuavitecDriverId should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool QuavitecDriverId { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property QuavitecDriverSid should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool QuavitecDriverSid { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property QuavitecEnableDriverPortal should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool QuavitecEnableDriverPortal { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property QuavitecEnableTimeClock should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool QuavitecEnableTimeClock { get; set; }

        #endregion

        #region Properties from sub models

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property HosYardMoveTermination of sub model HosYardMoveTerminationOptions should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool HosYardMoveTerminationOptions_HosYardMoveTermination { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property MobileApplicationType of sub model MobileApplicationType should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool MobileApplicationType_MobileApplicationType { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property BelbemexOneSystemOfOrigin of sub model BelbemexOneSystem should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool BelbemexOneSystem_BelbemexOneSystemOfOrigin { get; set; }

        /// <summary>
        /// <para>
        /// Flag, that indicates whether property DvirInspectionOverride of sub model WorkerDvirInspectionSetting should be loaded.
        /// </para>
        /// </summary>
        [DataMember()]
        public bool WorkerDvirInspectionSetting_DvirInspectionOverride { get; set; }

        #endregion
    }
}
