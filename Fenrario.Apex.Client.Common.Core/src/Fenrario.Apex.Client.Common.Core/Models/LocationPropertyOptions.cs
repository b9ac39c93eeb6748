namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [DataContractAttribute(Name="LocationPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [KnownType(typeof(LandmarkLocationPropertyOptions))]
    [KnownType(typeof(MaintenanceLocationPropertyOptions))]
    [KnownType(typeof(FuelLocationPropertyOptions))]
    [KnownType(typeof(LayoverLocationPropertyOptions))]
    [KnownType(typeof(RestrictedLocationPropertyOptions))]
    [KnownType(typeof(DepotPropertyOptions))]
    [KnownType(typeof(ServiceLocationPropertyOptions))]
    public class LocationPropertyOptions : VisibleInMultipleRegionsAggregateRootEntityPropertyOptions {
        [OptionalField]
        private bool AccessPointsField;
        [OptionalField]
        private LocationAccessPointPropertyOptions AccessPointsOptionsField;
        [OptionalField]
        private bool AccountDescriptionField;
        [OptionalField]
        private bool AccountEntityKeyField;
        [OptionalField]
        private bool AccountIdentifierField;
        [OptionalField]
        private bool AddressField;
        [OptionalField]
        private bool AlternateContactField;
        [OptionalField]
        private bool AlternatePhoneNumberField;
        [OptionalField]
        private bool BulkThresholdField;
        [OptionalField]
        private bool CommentsField;
        [OptionalField]
        private LocationCommentPropertyOptions CommentsOptionsField;
        [OptionalField]
        private bool ContactField;
        [OptionalField]
        private bool CoordinateField;
        [OptionalField]
        private bool DescriptionField;
        [OptionalField]
        private bool FaxNumberField;
        [OptionalField]
        private bool FixedFeeField;
        [OptionalField]
        private bool GeocodeAccuracy_GeocodeAccuracyField;
        [OptionalField]
        private bool GeocodeAttentionReason_GeocodeAttentionReasonField;
        [OptionalField]
        private bool GeocodeMethod_GeocodeMethodField;
        [OptionalField]
        private bool HosEnableYardMoveIsGeoFenceField;
        [OptionalField]
        private bool HosEnableYardMoveIsSpeedField;
        [OptionalField]
        private bool HosEnableYardMovePowerCycleField;
        [OptionalField]
        private bool IdentifierField;
        [OptionalField]
        private bool IsDeletedField;
        [OptionalField]
        private bool LastOrderDateField;
        [OptionalField]
        private bool LocationCategoryDescriptionField;
        [OptionalField]
        private bool LocationCategoryEntityKeyField;
        [OptionalField]
        private bool LocationCategoryIdentifierField;
        [OptionalField]
        private bool BelbemexOneGuidField;
        [OptionalField]
        private bool PhoneNumberField;
        [OptionalField]
        private bool ServiceAreaOverrideField;
        [OptionalField]
        private bool ServiceRadiusOverrideField;
        [OptionalField]
        private bool StandardInstructionsField;
        [OptionalField]
        private bool VariableFeeField;
        [OptionalField]
        private bool WorldTimeZone_TimeZoneField;
        [OptionalField]
        private bool ZoneField;
        [DataMemberAttribute()]
        public bool AccessPoints {
            get {
                return this.AccessPointsField;
            }
            set {
                this.AccessPointsField = value;
            }
        }

        [DataMemberAttribute()]
        public LocationAccessPointPropertyOptions AccessPointsOptions {
            get {
                return this.AccessPointsOptionsField;
            }
            set {
                this.AccessPointsOptionsField = value;
            }
        }

        [DataMemberAttribute()]
        public bool AccountDescription {
            get {
                return this.AccountDescriptionField;
            }
            set {
                this.AccountDescriptionField = value;
            }
        }

        [DataMemberAttribute()]
        public bool AccountEntityKey {
            get {
                return this.AccountEntityKeyField;
            }
            set {
                this.AccountEntityKeyField = value;
            }
        }

        [DataMemberAttribute()]
        public bool AccountIdentifier {
            get {
                return this.AccountIdentifierField;
            }
            set {
                this.AccountIdentifierField = value;
            }
        }

        [DataMemberAttribute()]
        public bool Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
            }
        }

        [DataMemberAttribute()]
        public bool AlternateContact {
            get {
                return this.AlternateContactField;
            }
            set {
                this.AlternateContactField = value;
            }
        }

        [DataMemberAttribute()]
        public bool AlternatePhoneNumber {
            get {
                return this.AlternatePhoneNumberField;
            }
            set {
                this.AlternatePhoneNumberField = value;
            }
        }

        [DataMemberAttribute()]
        public bool BulkThreshold {
            get {
                return this.BulkThresholdField;
            }
            set {
                this.BulkThresholdField = value;
            }
        }

        [DataMemberAttribute()]
        public bool Comments {
            get {
                return this.CommentsField;
            }
            set {
                this.CommentsField = value;
            }
        }

        [DataMemberAttribute()]
        public LocationCommentPropertyOptions CommentsOptions {
            get {
                return this.CommentsOptionsField;
            }
            set {
                this.CommentsOptionsField = value;
            }
        }

        [DataMemberAttribute()]
        public bool Contact {
            get {
                return this.ContactField;
            }
            set {
                this.ContactField = value;
            }
        }

        [DataMemberAttribute()]
        public bool Coordinate {
            get {
                return this.CoordinateField;
            }
            set {
                this.CoordinateField = value;
            }
        }

        [DataMemberAttribute()]
        public bool Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }

        [DataMemberAttribute()]
        public bool FaxNumber {
            get {
                return this.FaxNumberField;
            }
            set {
                this.FaxNumberField = value;
            }
        }

        [DataMemberAttribute()]
        public bool FixedFee {
            get {
                return this.FixedFeeField;
            }
            set {
                this.FixedFeeField = value;
            }
        }

        [DataMemberAttribute()]
        public bool GeocodeAccuracy_GeocodeAccuracy {
            get {
                return this.GeocodeAccuracy_GeocodeAccuracyField;
            }
            set {
                this.GeocodeAccuracy_GeocodeAccuracyField = value;
            }
        }

        [DataMemberAttribute()]
        public bool GeocodeAttentionReason_GeocodeAttentionReason {
            get {
                return this.GeocodeAttentionReason_GeocodeAttentionReasonField;
            }
            set {
                this.GeocodeAttentionReason_GeocodeAttentionReasonField = value;
            }
        }

        [DataMemberAttribute()]
        public bool GeocodeMethod_GeocodeMethod {
            get {
                return this.GeocodeMethod_GeocodeMethodField;
            }
            set {
                this.GeocodeMethod_GeocodeMethodField = value;
            }
        }

        [DataMemberAttribute()]
        public bool HosEnableYardMoveIsGeoFence {
            get {
                return this.HosEnableYardMoveIsGeoFenceField;
            }
            set {
                this.HosEnableYardMoveIsGeoFenceField = value;
            }
        }

        [DataMemberAttribute()]
        public bool HosEnableYardMoveIsSpeed {
            get {
                return this.HosEnableYardMoveIsSpeedField;
            }
            set {
                this.HosEnableYardMoveIsSpeedField = value;
            }
        }

        [DataMemberAttribute()]
        public bool HosEnableYardMovePowerCycle {
            get {
                return this.HosEnableYardMovePowerCycleField;
            }
            set {
                this.HosEnableYardMovePowerCycleField = value;
            }
        }

        [DataMemberAttribute()]
        public bool Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }

        [DataMemberAttribute()]
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }

        [DataMemberAttribute()]
        public bool LastOrderDate {
            get {
                return this.LastOrderDateField;
            }
            set {
                this.LastOrderDateField = value;
            }
        }

        [DataMemberAttribute()]
        public bool LocationCategoryDescription {
            get {
                return this.LocationCategoryDescriptionField;
            }
            set {
                this.LocationCategoryDescriptionField = value;
            }
        }

        [DataMemberAttribute()]
        public bool LocationCategoryEntityKey {
            get {
                return this.LocationCategoryEntityKeyField;
            }
            set {
                this.LocationCategoryEntityKeyField = value;
            }
        }

        [DataMemberAttribute()]
        public bool LocationCategoryIdentifier {
            get {
                return this.LocationCategoryIdentifierField;
            }
            set {
                this.LocationCategoryIdentifierField = value;
            }
        }

        [DataMemberAttribute()]
        public bool BelbemexOneGuid {
            get {
                return this.BelbemexOneGuidField;
            }
            set {
                this.BelbemexOneGuidField = value;
            }
        }

        [DataMemberAttribute()]
        public bool PhoneNumber {
            get {
                return this.PhoneNumberField;
            }
            set {
                this.PhoneNumberField = value;
            }
        }

        [DataMemberAttribute()]
        public bool ServiceAreaOverride {
            get {
                return this.ServiceAreaOverrideField;
            }
            set {
                this.ServiceAreaOverrideField = value;
            }
        }

        [DataMemberAttribute()]
        public bool ServiceRadiusOverride {
            get {
                return this.ServiceRadiusOverrideField;
            }
            set {
                this.ServiceRadiusOverrideField = value;
            }
        }

        [DataMemberAttribute()]
        public bool StandardInstructions {
            get {
                return this.StandardInstructionsField;
            }
            set {
                this.StandardInstructionsField = value;
            }
        }

        [DataMemberAttribute()]
        public bool VariableFee {
            get {
                return this.VariableFeeField;
            }
            set {
                this.VariableFeeField = value;
            }
        }

        [DataMemberAttribute()]
        public bool WorldTimeZone_TimeZone {
            get {
                return this.WorldTimeZone_TimeZoneField;
            }
            set {
                this.WorldTimeZone_TimeZoneField = value;
            }
        }

        [DataMemberAttribute()]
        public bool Zone {
            get {
                return this.ZoneField;
            }
            set {
                this.ZoneField = value;
            }
        }

        [DataMemberAttribute()]
        public bool GeocodeAccuracy {
            get {
                return this.GeocodeAccuracy_GeocodeAccuracy;
            }
            set {
                this.GeocodeAccuracy_GeocodeAccuracy = value;
            }
        }

        [DataMemberAttribute()]
        public bool GeocodeAttentionReason {
            get {
                return this.GeocodeAttentionReason_GeocodeAttentionReason;
            }
            set {
                this.GeocodeAttentionReason_GeocodeAttentionReason = value;
            }
        }

        [DataMemberAttribute()]
        public bool GeocodeMethod {
            get {
                return this.GeocodeMethod_GeocodeMethod;
            }
            set {
                this.GeocodeMethod_GeocodeMethod = value;
            }
        }

        [DataMemberAttribute()]
        public bool TimeZone {
            get {
                return this.WorldTimeZone_TimeZone;
            }
            set {
                this.WorldTimeZone_TimeZone = value;
            }
        }
    }
}
