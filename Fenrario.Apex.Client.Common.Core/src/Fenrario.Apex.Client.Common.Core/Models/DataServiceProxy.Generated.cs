namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LineItemPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class LineItemPropertyOptions : DomainEntityPropertyOptions
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DamagedQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DamagedQuantitiesReasonCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DamagedQuantitiesReasonCodeDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.QuantityReasonCodePropertyOptions DamagedQuantitiesReasonCodeOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDriverAddedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LineItemType_TypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MobileQuantityItemSource_SourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NetworkHazmatTypeFlags_HazmatTypeFlagsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OverQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OverQuantitiesReasonCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OverQuantitiesReasonCodeDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.QuantityReasonCodePropertyOptions OverQuantitiesReasonCodeOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PlannedQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuantitiesDifferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuantitiesPercentageDifferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuantitiesReasonCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuantitiesReasonCodeDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.QuantityReasonCodePropertyOptions QuantitiesReasonCodeOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuantityInputQuality_QuantityInputQualityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuantityInputTimestampField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RestrictivenessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SKUDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SKUEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SKUIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SKUIsDeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SKUPackageTypeDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SKUPackageTypeEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SKUPackageTypeIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SKUProductTypeDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SKUProductTypeEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SKUProductTypeIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShortQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShortQuantitiesReasonCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShortQuantitiesReasonCodeDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.QuantityReasonCodePropertyOptions ShortQuantitiesReasonCodeOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UnassignedRestrictivenessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool VerificationHistoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.VerificationHistoryItemPropertyOptions VerificationHistoryOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorkflowExtensionsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DamagedQuantities
        {
            get
            {
                return this.DamagedQuantitiesField;
            }
            set
            {
                this.DamagedQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DamagedQuantitiesReasonCode
        {
            get
            {
                return this.DamagedQuantitiesReasonCodeField;
            }
            set
            {
                this.DamagedQuantitiesReasonCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DamagedQuantitiesReasonCodeDescription
        {
            get
            {
                return this.DamagedQuantitiesReasonCodeDescriptionField;
            }
            set
            {
                this.DamagedQuantitiesReasonCodeDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.QuantityReasonCodePropertyOptions DamagedQuantitiesReasonCodeOptions
        {
            get
            {
                return this.DamagedQuantitiesReasonCodeOptionsField;
            }
            set
            {
                this.DamagedQuantitiesReasonCodeOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier
        {
            get
            {
                return this.IdentifierField;
            }
            set
            {
                this.IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDriverAdded
        {
            get
            {
                return this.IsDriverAddedField;
            }
            set
            {
                this.IsDriverAddedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LineItemType_Type
        {
            get
            {
                return this.LineItemType_TypeField;
            }
            set
            {
                this.LineItemType_TypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MobileQuantityItemSource_Source
        {
            get
            {
                return this.MobileQuantityItemSource_SourceField;
            }
            set
            {
                this.MobileQuantityItemSource_SourceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NetworkHazmatTypeFlags_HazmatTypeFlags
        {
            get
            {
                return this.NetworkHazmatTypeFlags_HazmatTypeFlagsField;
            }
            set
            {
                this.NetworkHazmatTypeFlags_HazmatTypeFlagsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OverQuantities
        {
            get
            {
                return this.OverQuantitiesField;
            }
            set
            {
                this.OverQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OverQuantitiesReasonCode
        {
            get
            {
                return this.OverQuantitiesReasonCodeField;
            }
            set
            {
                this.OverQuantitiesReasonCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OverQuantitiesReasonCodeDescription
        {
            get
            {
                return this.OverQuantitiesReasonCodeDescriptionField;
            }
            set
            {
                this.OverQuantitiesReasonCodeDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.QuantityReasonCodePropertyOptions OverQuantitiesReasonCodeOptions
        {
            get
            {
                return this.OverQuantitiesReasonCodeOptionsField;
            }
            set
            {
                this.OverQuantitiesReasonCodeOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlannedQuantities
        {
            get
            {
                return this.PlannedQuantitiesField;
            }
            set
            {
                this.PlannedQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Quantities
        {
            get
            {
                return this.QuantitiesField;
            }
            set
            {
                this.QuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuantitiesDifference
        {
            get
            {
                return this.QuantitiesDifferenceField;
            }
            set
            {
                this.QuantitiesDifferenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuantitiesPercentageDifference
        {
            get
            {
                return this.QuantitiesPercentageDifferenceField;
            }
            set
            {
                this.QuantitiesPercentageDifferenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuantitiesReasonCode
        {
            get
            {
                return this.QuantitiesReasonCodeField;
            }
            set
            {
                this.QuantitiesReasonCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuantitiesReasonCodeDescription
        {
            get
            {
                return this.QuantitiesReasonCodeDescriptionField;
            }
            set
            {
                this.QuantitiesReasonCodeDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.QuantityReasonCodePropertyOptions QuantitiesReasonCodeOptions
        {
            get
            {
                return this.QuantitiesReasonCodeOptionsField;
            }
            set
            {
                this.QuantitiesReasonCodeOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuantityInputQuality_QuantityInputQuality
        {
            get
            {
                return this.QuantityInputQuality_QuantityInputQualityField;
            }
            set
            {
                this.QuantityInputQuality_QuantityInputQualityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuantityInputTimestamp
        {
            get
            {
                return this.QuantityInputTimestampField;
            }
            set
            {
                this.QuantityInputTimestampField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Restrictiveness
        {
            get
            {
                return this.RestrictivenessField;
            }
            set
            {
                this.RestrictivenessField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SKUDescription
        {
            get
            {
                return this.SKUDescriptionField;
            }
            set
            {
                this.SKUDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SKUEntityKey
        {
            get
            {
                return this.SKUEntityKeyField;
            }
            set
            {
                this.SKUEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SKUIdentifier
        {
            get
            {
                return this.SKUIdentifierField;
            }
            set
            {
                this.SKUIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SKUIsDeleted
        {
            get
            {
                return this.SKUIsDeletedField;
            }
            set
            {
                this.SKUIsDeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SKUPackageTypeDescription
        {
            get
            {
                return this.SKUPackageTypeDescriptionField;
            }
            set
            {
                this.SKUPackageTypeDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SKUPackageTypeEntityKey
        {
            get
            {
                return this.SKUPackageTypeEntityKeyField;
            }
            set
            {
                this.SKUPackageTypeEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SKUPackageTypeIdentifier
        {
            get
            {
                return this.SKUPackageTypeIdentifierField;
            }
            set
            {
                this.SKUPackageTypeIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SKUProductTypeDescription
        {
            get
            {
                return this.SKUProductTypeDescriptionField;
            }
            set
            {
                this.SKUProductTypeDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SKUProductTypeEntityKey
        {
            get
            {
                return this.SKUProductTypeEntityKeyField;
            }
            set
            {
                this.SKUProductTypeEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SKUProductTypeIdentifier
        {
            get
            {
                return this.SKUProductTypeIdentifierField;
            }
            set
            {
                this.SKUProductTypeIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShortQuantities
        {
            get
            {
                return this.ShortQuantitiesField;
            }
            set
            {
                this.ShortQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShortQuantitiesReasonCode
        {
            get
            {
                return this.ShortQuantitiesReasonCodeField;
            }
            set
            {
                this.ShortQuantitiesReasonCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShortQuantitiesReasonCodeDescription
        {
            get
            {
                return this.ShortQuantitiesReasonCodeDescriptionField;
            }
            set
            {
                this.ShortQuantitiesReasonCodeDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.QuantityReasonCodePropertyOptions ShortQuantitiesReasonCodeOptions
        {
            get
            {
                return this.ShortQuantitiesReasonCodeOptionsField;
            }
            set
            {
                this.ShortQuantitiesReasonCodeOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UnassignedRestrictiveness
        {
            get
            {
                return this.UnassignedRestrictivenessField;
            }
            set
            {
                this.UnassignedRestrictivenessField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool VerificationHistory
        {
            get
            {
                return this.VerificationHistoryField;
            }
            set
            {
                this.VerificationHistoryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.VerificationHistoryItemPropertyOptions VerificationHistoryOptions
        {
            get
            {
                return this.VerificationHistoryOptionsField;
            }
            set
            {
                this.VerificationHistoryOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkflowExtensions
        {
            get
            {
                return this.WorkflowExtensionsField;
            }
            set
            {
                this.WorkflowExtensionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Type
        {
            get
            {
                return this.LineItemType_Type;
            }
            set
            {
                this.LineItemType_Type = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Source
        {
            get
            {
                return this.MobileQuantityItemSource_Source;
            }
            set
            {
                this.MobileQuantityItemSource_Source = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HazmatTypeFlags
        {
            get
            {
                return this.NetworkHazmatTypeFlags_HazmatTypeFlags;
            }
            set
            {
                this.NetworkHazmatTypeFlags_HazmatTypeFlags = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuantityInputQuality
        {
            get
            {
                return this.QuantityInputQuality_QuantityInputQuality;
            }
            set
            {
                this.QuantityInputQuality_QuantityInputQuality = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QuantityReasonCodePropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class QuantityReasonCodePropertyOptions : ReasonCodeBasePropertyOptions
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuantityType_QuantityTypesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuantityType_QuantityTypes
        {
            get
            {
                return this.QuantityType_QuantityTypesField;
            }
            set
            {
                this.QuantityType_QuantityTypesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuantityTypes
        {
            get
            {
                return this.QuantityType_QuantityTypes;
            }
            set
            {
                this.QuantityType_QuantityTypes = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReasonCodeBasePropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.RouteTenderReasonCodePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.RouteOptimizationRejectionReasonCodePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.RouteBreakReasonCodePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.RouteDelayReasonCodePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.OrderCancelReasonCodePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.QuantityReasonCodePropertyOptions))]
    public class ReasonCodeBasePropertyOptions : BusinessUnitBasedAggregateRootEntityPropertyOptions
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ColorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Color
        {
            get
            {
                return this.ColorField;
            }
            set
            {
                this.ColorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier
        {
            get
            {
                return this.IdentifierField;
            }
            set
            {
                this.IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted
        {
            get
            {
                return this.IsDeletedField;
            }
            set
            {
                this.IsDeletedField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="BusinessUnitBasedAggregateRootEntityPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ActiveAlertProfilePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ActiveAlertRecipientPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.CameraPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.RegionLevelPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ActiveAlertRecipientTypePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.CannedTextMessagePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TelematicsDeviceInputOutputConfigurationPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TelematicsInputOutputAccessoryPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.EquipmentManufacturerPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.WorkerAlertAssignmentRulePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.FormControlPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ServicePatternPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ServicePatternSetPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ReportGroupPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ReportPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.NotificationRecipientPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.StopCancelReasonCodePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.StopUnserviceableReasonCodePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferTemplateSetPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ImportTestObjectPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.VisibleInMultipleRegionsAggregateRootEntityPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.CarrierPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ContactListPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.CompartmentTypePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ComplianceAlertPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.CorrespondenceMailingListPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.LocationCategoryPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ProductTypePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ResourceExceptionRuleExPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.EquipmentProfilePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.BaseMobileDevicePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TelematicsDevicePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.MobileDevicePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.EquipmentMaintenanceInfoPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.EquipmentServicePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.DiagnosticTroubleCodeEventPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.J1587TroubleCodeEventPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.J1939TroubleCodeEventPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.OBD2TroubleCodeEventPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.WorkerAlertPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.PrintTemplatePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.CustomFormPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ReportSchedulePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.DailyReportSchedulePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.MonthlyReportSchedulePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.WeeklyReportSchedulePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.LocationPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.LandmarkLocationPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.MaintenanceLocationPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.FuelLocationPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.LayoverLocationPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.RestrictedLocationPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.DepotPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ServiceLocationPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.OnboardCodePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.PackageTypePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.EquipmentMaintenancePlanPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.AccountPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.OrderClassPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.SKUPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TimeWindowTypePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.EquipmentPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.EquipmentTypePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ServiceLocationCategoryPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ServiceTimeTypePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.WorkerPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.WorkerTypePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ResourceGroupPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.PageResourceGroupPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.RegionPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.WorkflowConfigurationPropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ReasonCodeBasePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.RouteTenderReasonCodePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.RouteOptimizationRejectionReasonCodePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.RouteBreakReasonCodePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.RouteDelayReasonCodePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.OrderCancelReasonCodePropertyOptions))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.QuantityReasonCodePropertyOptions))]
    public class BusinessUnitBasedAggregateRootEntityPropertyOptions : DomainEntityPropertyOptions
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BusinessUnitEntityKeyField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BusinessUnitEntityKey
        {
            get
            {
                return this.BusinessUnitEntityKeyField;
            }
            set
            {
                this.BusinessUnitEntityKeyField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ActiveAlertProfilePropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class ActiveAlertProfilePropertyOptions : BusinessUnitBasedAggregateRootEntityPropertyOptions
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ActiveAlertMapType_MapViewTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ActiveAlertTruckLocationVisibilityType_TruckLocationVisibilityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ApplicationTitleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ColorsCsvField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EmailTemplateImage1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EmailTemplateImage2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LogoImageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LogoImageHashField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseDefaultThemeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ActiveAlertMapType_MapViewType
        {
            get
            {
                return this.ActiveAlertMapType_MapViewTypeField;
            }
            set
            {
                this.ActiveAlertMapType_MapViewTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ActiveAlertTruckLocationVisibilityType_TruckLocationVisibility
        {
            get
            {
                return this.ActiveAlertTruckLocationVisibilityType_TruckLocationVisibilityField;
            }
            set
            {
                this.ActiveAlertTruckLocationVisibilityType_TruckLocationVisibilityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ApplicationTitle
        {
            get
            {
                return this.ApplicationTitleField;
            }
            set
            {
                this.ApplicationTitleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ColorsCsv
        {
            get
            {
                return this.ColorsCsvField;
            }
            set
            {
                this.ColorsCsvField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EmailTemplateImage1
        {
            get
            {
                return this.EmailTemplateImage1Field;
            }
            set
            {
                this.EmailTemplateImage1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EmailTemplateImage2
        {
            get
            {
                return this.EmailTemplateImage2Field;
            }
            set
            {
                this.EmailTemplateImage2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier
        {
            get
            {
                return this.IdentifierField;
            }
            set
            {
                this.IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LogoImage
        {
            get
            {
                return this.LogoImageField;
            }
            set
            {
                this.LogoImageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LogoImageHash
        {
            get
            {
                return this.LogoImageHashField;
            }
            set
            {
                this.LogoImageHashField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseDefaultTheme
        {
            get
            {
                return this.UseDefaultThemeField;
            }
            set
            {
                this.UseDefaultThemeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MapViewType
        {
            get
            {
                return this.ActiveAlertMapType_MapViewType;
            }
            set
            {
                this.ActiveAlertMapType_MapViewType = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TruckLocationVisibility
        {
            get
            {
                return this.ActiveAlertTruckLocationVisibilityType_TruckLocationVisibility;
            }
            set
            {
                this.ActiveAlertTruckLocationVisibilityType_TruckLocationVisibility = value;
            }
        }
    }
}
