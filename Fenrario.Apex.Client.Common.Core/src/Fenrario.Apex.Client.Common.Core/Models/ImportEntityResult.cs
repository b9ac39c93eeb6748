namespace Fenrario.Apex.Client.Common.Core.Models {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImportEntityResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class ImportEntityResult : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AdditionalResultMessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImportActionType_ActionTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImportLogMessage_MessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImportLogType_LogTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.ImportPropertyResult[] ImportPropertyResultsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long LineNumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdditionalResultMessage {
            get {
                return this.AdditionalResultMessageField;
            }
            set {
                this.AdditionalResultMessageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ImportActionType_ActionType {
            get {
                return this.ImportActionType_ActionTypeField;
            }
            set {
                this.ImportActionType_ActionTypeField = value;
            }
        }
        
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
        public Fenrario.Apex.Client.Common.Core.Models.ImportPropertyResult[] ImportPropertyResults {
            get {
                return this.ImportPropertyResultsField;
            }
            set {
                this.ImportPropertyResultsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long LineNumber {
            get {
                return this.LineNumberField;
            }
            set {
                this.LineNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ImportEntityResult.ImportActionType ActionType {
            get {
                Fenrario.Apex.Client.Common.Core.Models.ImportEntityResult.ImportActionType value;
                System.Enum.TryParse(this.ImportActionType_ActionType, out value);
                return value;
            }
            set {
                this.ImportActionType_ActionType = value.ToString();
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ImportEntityResult.ImportLogMessage Message {
            get {
                Fenrario.Apex.Client.Common.Core.Models.ImportEntityResult.ImportLogMessage value;
                System.Enum.TryParse(this.ImportLogMessage_Message, out value);
                return value;
            }
            set {
                this.ImportLogMessage_Message = value.ToString();
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ImportEntityResult.ImportLogType LogType {
            get {
                Fenrario.Apex.Client.Common.Core.Models.ImportEntityResult.ImportLogType value;
                System.Enum.TryParse(this.ImportLogType_LogType, out value);
                return value;
            }
            set {
                this.ImportLogType_LogType = value.ToString();
            }
        }
        [System.Runtime.Serialization.DataContractAttribute(Name="ImportEntityResult.ImportActionType", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public enum ImportActionType : int {
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Add = 0,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Update = 1,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Delete = 2,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            None = 3,
        }
        [System.Runtime.Serialization.DataContractAttribute(Name="ImportEntityResult.ImportLogMessage", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public enum ImportLogMessage : int {
            [System.Runtime.Serialization.EnumMemberAttribute()]
            None = 0,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NotAuthorizedToSaveEntity = 1,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NotAuthorizedToDeleteEntity = 2,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InternalError = 3,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CannotAddNewServiceLocationBecauseOfUpdateExistingLocationsOnlyFlag = 4,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DuplicateData = 5,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ConstraintViolation = 6,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CannotAlterOrdersOnBuiltRoutesDueToFlag = 7,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CannotAlterManuallyEnteredOrdersDueToFlag = 8,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CannotLockOrder = 9,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CannotDeleteNonExistingEntity = 10,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ChildMerged = 11,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            GeocodingAttentionReason = 12,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LicenseViolation = 13,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CannotAlterOrderOnLoadedRoute = 14,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CannotAlterOrderOnCompletedRoute = 15,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CannotAlterOrderOnArchivedRoute = 16,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RecordsCombinedIntoTransferOrder = 17,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RecordCombinedWExistingOrderIntoTransferOrder = 18,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidTelematicsDeviceNonExistentQuavitecRelay = 19,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CannotAlterEquipmentTypePowerUnitWithComplianceEnabled = 20,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            QuavitecMobileDevicePhoneNumberInUse = 21,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CannotAssignInUseTelematicsDeviceToEquipment = 22,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CannotAssignNonUniqueVINToEquipment = 23,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CannotAssignNonUniqueLicensePlateNumberToEquipment = 24,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NotSupportedRegionTimeZoneCompliance = 25,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NotSupportedDeviceCarrierCompliance = 26,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidCustomerQUAVITECCompanyInformation = 27,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CannotFindCorrespondingRoleForComplianceIntegration = 28,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PasswordPolicyViolation = 29,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidDevicePhoneNumberCompliance = 30,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RegionNotFoundCompliance = 31,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            EquipmentTrailerAlreadyExists = 32,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            EquipmentVehicleAlreadyExists = 33,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MobileCredentialsAreRequired = 34,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PasswordIsRequired = 35,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            QuavitecDriverUserNameInUse = 36,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NewPasswordMustBeDifferentThanOldPassword = 37,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            LoginUsernameContainsInvalidCharacters = 38,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            PasswordContainsInvalidCharacters = 39,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidCountryCompliance = 40,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidStateCompliance = 41,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ComplianceCountryIsRequired = 42,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ComplianceStateIsRequired = 43,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CdlIssuingCountryIsRequired = 44,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CdlIssuingStateIsRequired = 45,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidCdlIssuingCountryCompliance = 46,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidCdlIssuingStateCompliance = 47,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidEquipmentLicensePlateCompliance = 48,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            NotSupportedMobilePlatformCompliance = 49,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            WorkerFirstLastNameRequiredCompliance = 50,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ComplianceDriverIdAlreadyExists = 51,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CdlNumberIsRequiredCompliance = 52,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidCdlNumberCompliance = 53,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CdlNumberAlreadyExistsCompliance = 54,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CannotAlterEldVehicleCompliance = 55,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidEnableYardMoveCompliance = 56,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ValidVinIsRequiredCompliance = 57,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CannotAlterAutoCapturedVinCompliance = 58,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CannotSetEldVehicleInAobrdModeCompliance = 59,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidHosRulesValidationResult = 60,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            SetPasswordFailureCompliance = 61,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidMobilePlatformBelbemexEntity = 62,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidMobileNetworkBelbemexEntity = 63,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DevicePhoneNumberLengthInvalidBelbemexEntity = 64,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            DescriptionTooLongBelbemexEntity = 65,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            FailedToAddOrUpdateCustomerPortalDeviceTryAgainLater = 66,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            FailedToDeleteCustomerPortalDeviceTryAgainLater = 67,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CannotComputeTravelPathBetweenPoints = 68,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidInputOutputConfigurationForProviderType = 69,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            MaximumTravelPairsExceeded = 74,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ServiceAreaPolygonNotSimple = 75,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CoordinateFallsOutsideServiceAreaPolygon = 76,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CannotValidateServiceAreaPolygon = 77,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            BelbemexOneManagedEntityRestricted = 78,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            BelbemexOneManagedPropertyRestricted = 79,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            UnmappedComplianceError = 80,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            InvalidDriverNameCompliance = 81,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            UnmappedActiveAlertError = 82,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Ignored = 83,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            RecordsCombinedForRegionVisibility = 84,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            TelematicsDisplayMobileDeviceNoUpdateDeletePossible = 85,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CannotAddNewRecurringOrdersBecauseOfUpdateExistingRecurringOrdersOnlyFlag = 86,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            CannotDeleteAssignedRecurringOrder = 87,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ImportWithDegradedPerformance = 88,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            ImportSuccessfulDueToBackgroundRetries = 89,
        }
        [System.Runtime.Serialization.DataContractAttribute(Name="ImportEntityResult.ImportLogType", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        public enum ImportLogType : int {
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Warning = 0,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Error = 1,
            [System.Runtime.Serialization.EnumMemberAttribute()]
            Success = 2,
        }
    }
}
