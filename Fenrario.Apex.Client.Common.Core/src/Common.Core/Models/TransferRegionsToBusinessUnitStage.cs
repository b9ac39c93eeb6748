using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// The stages that the transfer regions to business unit process goes through.
    /// </summary>
    [DataContract(Name = "TransferRegionsToBusinessUnitStage", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum TransferRegionsToBusinessUnitStage
    {
        /// <summary>
        /// Value of Initialization
        /// </summary>
        [EnumMember]
        Initialization,

        /// <summary>
        /// Value of RetrieveCustomerInfo
        /// </summary>
        [EnumMember]
        RetrieveCustomerInfo,

        /// <summary>
        /// Value of TransferRegionLevels
        /// </summary>
        [EnumMember]
        TransferRegionLevels,

        /// <summary>
        /// Value of TransferRegionReportSchedules
        /// </summary>
        [EnumMember]
        TransferRegionReportSchedules,

        /// <summary>
        /// Value of TransferRegionResourceActivities
        /// </summary>
        [EnumMember]
        TransferRegionResourceActivities,

        /// <summary>
        /// Value of TransferRegionRoleAssignments
        /// </summary>
        [EnumMember]
        TransferRegionRoleAssignments,

        /// <summary>
        /// Value of TransferSKUs
        /// </summary>
        [EnumMember]
        TransferSKUs,

        /// <summary>
        /// Value of TransferTimeWindowTypes
        /// </summary>
        [EnumMember]
        TransferTimeWindowTypes,

        /// <summary>
        /// Value of TransferServiceTimeTypes
        /// </summary>
        [EnumMember]
        TransferServiceTimeTypes,

        /// <summary>
        /// Value of TransferWorkers
        /// </summary>
        [EnumMember]
        TransferWorkers,

        /// <summary>
        /// Value of TransferRegionTelematicsDeviceInputOutputConfigurations
        /// </summary>
        [EnumMember]
        TransferRegionTelematicsDeviceInputOutputConfigurations,

        /// <summary>
        /// Value of TransferCannedTextMessages
        /// </summary>
        [EnumMember]
        TransferCannedTextMessages,

        /// <summary>
        /// Value of TransferCompartmentTypes
        /// </summary>
        [EnumMember]
        TransferCompartmentTypes,

        /// <summary>
        /// Value of TransferComplianceAlerts
        /// </summary>
        [EnumMember]
        TransferComplianceAlerts,

        /// <summary>
        /// Value of TransferCorrespondenceMailingLists
        /// </summary>
        [EnumMember]
        TransferCorrespondenceMailingLists,

        /// <summary>
        /// Value of TransferCustomForms
        /// </summary>
        [EnumMember]
        TransferCustomForms,

        /// <summary>
        /// Value of TransferFormControls
        /// </summary>
        [EnumMember]
        TransferFormControls,

        /// <summary>
        /// Value of TransferImportTestObjects
        /// </summary>
        [EnumMember]
        TransferImportTestObjects,

        /// <summary>
        /// Value of TransferMapUpdates
        /// </summary>
        [EnumMember]
        TransferMapUpdates,

        /// <summary>
        /// Value of TransferNotificationRecipients
        /// </summary>
        [EnumMember]
        TransferNotificationRecipients,

        /// <summary>
        /// Value of TransferOCMCompletedStopEvents
        /// </summary>
        [EnumMember]
        TransferOCMCompletedStopEvents,

        /// <summary>
        /// Value of TransferOCMStopEvents
        /// </summary>
        [EnumMember]
        TransferOCMStopEvents,

        /// <summary>
        /// Value of TransferOnboardCodes
        /// </summary>
        [EnumMember]
        TransferOnboardCodes,

        /// <summary>
        /// Value of TransferOrderClasses
        /// </summary>
        [EnumMember]
        TransferOrderClasses,

        /// <summary>
        /// Value of TransferPackageTypes
        /// </summary>
        [EnumMember]
        TransferPackageTypes,

        /// <summary>
        /// Value of TransferPrintTemplates
        /// </summary>
        [EnumMember]
        TransferPrintTemplates,

        /// <summary>
        /// Value of TransferReasonCodes
        /// </summary>
        [EnumMember]
        TransferReasonCodes,

        /// <summary>
        /// Value of TransferReportGroups
        /// </summary>
        [EnumMember]
        TransferReportGroups,

        /// <summary>
        /// Value of TransferResourceExceptionRuleExs
        /// </summary>
        [EnumMember]
        TransferResourceExceptionRuleExs,

        /// <summary>
        /// Value of TransferServicePatterns
        /// </summary>
        [EnumMember]
        TransferServicePatterns,

        /// <summary>
        /// Value of TransferSerivcePatternSets
        /// </summary>
        [EnumMember]
        TransferSerivcePatternSets,

        /// <summary>
        /// Value of TransferTelematicsIOAccessories
        /// </summary>
        [EnumMember]
        TransferTelematicsIOAccessories,

        /// <summary>
        /// Value of TransferTemplateSets
        /// </summary>
        [EnumMember]
        TransferTemplateSets,

        /// <summary>
        /// Value of TransferWorkerAlerts
        /// </summary>
        [EnumMember]
        TransferWorkerAlerts,

        /// <summary>
        /// Value of TransferWorkFlowConfigurations
        /// </summary>
        [EnumMember]
        TransferWorkFlowConfigurations,

        /// <summary>
        /// Value of TransferAccounts
        /// </summary>
        [EnumMember]
        TransferAccounts,

        /// <summary>
        /// Value of TransferActiveAlertProfiles
        /// </summary>
        [EnumMember]
        TransferActiveAlertProfiles,

        /// <summary>
        /// Value of TransferActiveAlertRecipientTypes
        /// </summary>
        [EnumMember]
        TransferActiveAlertRecipientTypes,

        /// <summary>
        /// Value of TransferMobileDevices
        /// </summary>
        [EnumMember]
        TransferMobileDevices,

        /// <summary>
        /// Value of TransferCameras
        /// </summary>
        [EnumMember]
        TransferCameras,

        /// <summary>
        /// Value of TransferDiagnosticTroubleCodeEvents
        /// </summary>
        [EnumMember]
        TransferDiagnosticTroubleCodeEvents,

        /// <summary>
        /// Value of TransferEquipmentMaintenanceInfos
        /// </summary>
        [EnumMember]
        TransferEquipmentMaintenanceInfos,

        /// <summary>
        /// Value of TransferEquipmentMaintenancePlans
        /// </summary>
        [EnumMember]
        TransferEquipmentMaintenancePlans,

        /// <summary>
        /// Value of TransferEquipmentManufacturers
        /// </summary>
        [EnumMember]
        TransferEquipmentManufacturers,

        /// <summary>
        /// Value of TransferEquipments
        /// </summary>
        [EnumMember]
        TransferEquipments,

        /// <summary>
        /// Value of TransferWorkerTypes
        /// </summary>
        [EnumMember]
        TransferWorkerTypes,

        /// <summary>
        /// Value of TransferEquipmentProfiles
        /// </summary>
        [EnumMember]
        TransferEquipmentProfiles,

        /// <summary>
        /// Value of TransferEquipmentServices
        /// </summary>
        [EnumMember]
        TransferEquipmentServices,

        /// <summary>
        /// Value of TransferEquipmentTypes
        /// </summary>
        [EnumMember]
        TransferEquipmentTypes,

        /// <summary>
        /// Value of TransferLocations
        /// </summary>
        [EnumMember]
        TransferLocations,

        /// <summary>
        /// Value of TransferLocationCategorys
        /// </summary>
        [EnumMember]
        TransferLocationCategorys,

        /// <summary>
        /// Value of TransferProductTypes
        /// </summary>
        [EnumMember]
        TransferProductTypes,

        /// <summary>
        /// Value of TransferRegions
        /// </summary>
        [EnumMember]
        TransferRegions,

        /// <summary>
        /// Value of TransferRegionsToBusinessUnitPostProcess
        /// </summary>
        [EnumMember]
        TransferRegionsToBusinessUnitPostProcess,

        /// <summary>
        /// Value of TransferRegionsToBusinessUnitComplete
        /// </summary>
        [EnumMember]
        TransferRegionsToBusinessUnitComplete
    }
}
