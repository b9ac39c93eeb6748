namespace Fenrario.Apex.Client.Common.Core.Models {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImportPropertyResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class ImportPropertyResult : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImportLogMessage_MessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImportLogType_LogTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImportStage_StageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvalidValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LabelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PropertyPathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValidationFailurePatternField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValidationFailureRangeMaximumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValidationFailureRangeMinimumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValidationFailure_FailureType_ValidationFailureTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImportLogMessage_Message {
            get {
                return this.ImportLogMessage_MessageField;
            }
            set {
                this.ImportLogMessage_MessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImportLogType_LogType {
            get {
                return this.ImportLogType_LogTypeField;
            }
            set {
                this.ImportLogType_LogTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImportStage_Stage {
            get {
                return this.ImportStage_StageField;
            }
            set {
                this.ImportStage_StageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InvalidValue {
            get {
                return this.InvalidValueField;
            }
            set {
                this.InvalidValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Label {
            get {
                return this.LabelField;
            }
            set {
                this.LabelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyPath {
            get {
                return this.PropertyPathField;
            }
            set {
                this.PropertyPathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValidationFailurePattern {
            get {
                return this.ValidationFailurePatternField;
            }
            set {
                this.ValidationFailurePatternField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValidationFailureRangeMaximum {
            get {
                return this.ValidationFailureRangeMaximumField;
            }
            set {
                this.ValidationFailureRangeMaximumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValidationFailureRangeMinimum {
            get {
                return this.ValidationFailureRangeMinimumField;
            }
            set {
                this.ValidationFailureRangeMinimumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValidationFailure_FailureType_ValidationFailureType {
            get {
                return this.ValidationFailure_FailureType_ValidationFailureTypeField;
            }
            set {
                this.ValidationFailure_FailureType_ValidationFailureTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ImportPropertyResult.ImportLogMessage Message {
            get {
                Fenrario.Apex.Client.Common.Core.Models.ImportPropertyResult.ImportLogMessage value;
                System.Enum.TryParse(this.ImportLogMessage_Message, out value);
                return value;
            }
            set {
                this.ImportLogMessage_Message = value.ToString();
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ImportPropertyResult.ImportLogType LogType {
            get {
                Fenrario.Apex.Client.Common.Core.Models.ImportPropertyResult.ImportLogType value;
                System.Enum.TryParse(this.ImportLogType_LogType, out value);
                return value;
            }
            set {
                this.ImportLogType_LogType = value.ToString();
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ImportStage Stage {
            get {
                Fenrario.Apex.Client.Common.Core.Models.ImportStage value;
                System.Enum.TryParse(this.ImportStage_Stage, out value);
                return value;
            }
            set {
                this.ImportStage_Stage = value.ToString();
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ValidationFailure.FailureType ValidationFailureType {
            get {
                Fenrario.Apex.Client.Common.Core.Models.ValidationFailure.FailureType value;
                System.Enum.TryParse(this.ValidationFailure_FailureType_ValidationFailureType, out value);
                return value;
            }
            set {
                this.ValidationFailure_FailureType_ValidationFailureType = value.ToString();
            }
        }
        [System.Runtime.Serialization.DataContractAttribute(Name="ImportPropertyResult.ImportLogMessage", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public enum ImportLogMessage : int {
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DefaultValueWithWarning = 0,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MissingValue = 1,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ConversionNotSupported = 2,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            IncorrectFormat = 3,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Overflow = 4,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidOrderType = 5,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ValidationFailure = 6,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NotEnoughPropertiesSpecifiedToLoad = 7,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            UnableToLoadRelatedEntity = 8,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            EnumerationMemberNotFound = 9,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            UnableToParseDateUsingDefaultMask = 10,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            UnableToParseDate = 11,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            UnableToParseDateTimeUsingDefaultMask = 12,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            UnableToParseDateTime = 13,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            UnableToParseTimeUsingDefaultMask = 14,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            UnableToParseTime = 15,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            UnableToLoadRelatedEntityDefaultUsed = 16,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Duplicate = 17,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidTimeWindowDetail = 18,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            UnsupportedFutureOrderType = 19,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            UnsupportedReturnOrderType = 20,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LicenseViolation = 21,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LineItemHasNoMatchingOrder = 22,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LineItemHasBothPickupAndDeliveryQuantities = 23,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            AmbiguousTransferOrderLocation = 24,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PickupAndDeliveryQuantitiesDoNotMatchForTransferOrder = 25,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            SamePickupAndDeliveryLocationSpecifiedForTransferOrder = 26,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DepotUnmappedAndNoDefaultSpecified = 27,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            SessionWithThisDescriptionAlreadyExists = 28,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            SessionWithThisDescriptionAndDateAlreadyExists = 29,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            EquipmentUnmappedAndNoDefaultSpecified = 30,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            OrderClassUnmappedAndNoDefaultSpecified = 31,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            OnlyOneDepotIsCurrentlyAllowedPerTerritory = 32,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PropertyValueConvertedDueToInvalidCharacters = 33,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            AddressConvertedDueToSuppliedCoordinate = 34,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CannotChangePropertyValue = 35,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            EngineHoursOutsideOfRange = 36,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidEmailForActiveAlertRecipient = 37,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidPhoneNumberForActiveAlertRecipient = 38,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            UnmappedActiveAlertError = 39,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PickupAndDeliveryIncreaseQuantitiesDoNoMatchForTransferOrder = 40,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CannotModifyActiveAlertRecipientsWithoutBusinessDisplayName = 41,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CannotSubscribeToEmailAlertsWithoutEmail = 42,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CannotSubscribeToSmsAlertsWithoutPhoneNumber = 43,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DepotSKUHasNoMatchingDepot = 44,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DepotSKUHasNoMatchingSKU = 45,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ActiveAlertSubscriptionLastModifiedByRecipient = 46,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LayoverLocationEquipmentTypeRestrictionDuplicatedRule = 47,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LayoverLocationEquipmentTypeRestrictionHasNoMatchingEquipmentType = 48,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LayoverLocationEquipmentTypeRestrictionHasNoMatchingAllowDisallow = 49,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MaintenanceLocationEquipmentTypeRestrictionDuplicatedRule = 50,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MaintenanceLocationEquipmentTypeRestrictionHasNoMatchingEquipmentType = 51,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MaintenanceLocationEquipmentTypeRestrictionHasNoMatchingAllowDisallow = 52,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ServiceLocationEquipmentTypeRestrictionDuplicatedRule = 53,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ServiceLocationEquipmentTypeRestrictionHasNoMatchingEquipmentType = 54,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ServiceLocationEquipmentTypeRestrictionHasNoMatchingAllowDisallow = 55,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ServiceLocationEquipmentTypeRestrictionHasNoOrderClassDefault = 56,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ServiceLocationEquipmentTypeRestrictionOrderClassNotFound = 57,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ServiceLocationEquipmentTypeRestrictionOverloadEquipmentType = 58,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ServiceLocationEquipmentTypeRestrictionInvalidRestrictionRule = 59,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LayoverLocationEquipmentTypeRestrictionInvalidRestrictionRule = 60,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MaintenanceLocationEquipmentTypeRestrictionInvalidRestrictionRule = 61,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CannotAddOrderMissingSKU = 62,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ActiveAlertContactInfoLastModifiedByRecipient = 63,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ActiveAlertLegacyContactInfoLastModifiedByRecipient = 64,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidNumberOfAxles = 65,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ActiveAlertMobileAppMethodNotSupported = 66,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ActiveAlertWorkerNotFound = 71,
        }
        [System.Runtime.Serialization.DataContractAttribute(Name="ImportPropertyResult.ImportLogType", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public enum ImportLogType : int {
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Warning = 0,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Error = 1,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ConversionFailure = 2,
        }
    }
}
