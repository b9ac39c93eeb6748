#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using Fenrario.Apex.Client.Common.Core;
    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Core.Validation;
    using Microsoft.Practices.ServiceLocation;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;
    using Fenrario.Apex.Client.Common.Core.Resources;


    /// <summary>
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="Task", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    public class Task : DomainEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware {
        
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan AdditionalServiceTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool AtEligibleLocationField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int BuildingDeliverySequenceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> CancelledTimeField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.Coordinate CoordinateOverrideField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.Quantities DamagedQuantitiesField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.QuantityReasonCode DamagedQuantitiesReasonCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DamagedQuantitiesReasonCodeDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string DayOfWeekFlags_LocationDeliveryDaysField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.Task DependentOnField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool DisallowSignatureField;
        
        [System.Runtime.Serialization.OptionalField()]
        private double FixedFeeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string GeocodeAccuracy_GeocodeAccuracyField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.Quantities IncreaseQuantitiesField;

        [System.Runtime.Serialization.OptionalField()]
        private bool IsCancelledField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IsPrimaryField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LastOrderDateField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.LineItem[] LineItemsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> LocationAccountEntityKeyField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.Address LocationAddressField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.PersonName LocationAlternateContactField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> LocationCategoryEntityKeyField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.PersonName LocationContactField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.Coordinate LocationCoordinateField;

        [System.Runtime.Serialization.OptionalField()]
        private string LocationDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long LocationEntityKeyField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.ServiceLocationEquipmentTypeRestriction[] LocationEquipmentTypeRestrictionsField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LocationIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool LocationIsDeletedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LocationPhoneNumberField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int LocationPriorityField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LocationStandardInstructionsField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.LocationType LocationTypeField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.WorkerRestriction LocationWorkerRestrictionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string LocationZoneField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ManipulationSource_CancelSourceField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.TaskOpenCloseOverrideDetail[] OpenCloseOverridesField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.OrderCancelReasonCode OrderCancelReasonCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long OrderEntityKeyField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.Quantities OverQuantitiesField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.QuantityReasonCode OverQuantitiesReasonCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string OverQuantitiesReasonCodeDescriptionField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.Quantities PlannedQuantitiesField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<int> PriorityOverrideField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.Quantities QuantitiesField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.QuantityReasonCode QuantitiesReasonCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string QuantitiesReasonCodeDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string QuantityInputQuality_QuantityInputQualityField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> QuantityInputTimestampField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.RouteHeader[] RouteHeadersField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int SequenceField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.ServiceTimeType ServiceTimeTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> ServiceTimeTypeEntityKeyField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.TaskServiceWindowOverrideDetail[] ServiceWindowOverridesField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.Quantities ShortQuantitiesField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.QuantityReasonCode ShortQuantitiesReasonCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string ShortQuantitiesReasonCodeDescriptionField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.StopCancelReasonCode StopCancelReasonCodeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TaskState_StateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string TaskType_TypeField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.TimeWindowImportance TimeWindowImportanceField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.TimeWindowType TimeWindowTypeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<long> TimeWindowTypeEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private double VariableFeeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string WorldTimeZone_LocationTimeZoneField;
        
        /// <summary>
        /// Gets or sets the additional service time.
        /// </summary>
        /// <value>The additional service time.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan AdditionalServiceTime {
            get {
                return this.AdditionalServiceTimeField;
            }
            set {
                this.AdditionalServiceTimeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the at eligible location.
        /// </summary>
        /// <value>The at eligible location.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AtEligibleLocation {
            get {
                return this.AtEligibleLocationField;
            }
            set {
                this.AtEligibleLocationField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the building delivery sequence.
        /// </summary>
        /// <value>The building delivery sequence.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int BuildingDeliverySequence {
            get {
                return this.BuildingDeliverySequenceField;
            }
            set {
                this.BuildingDeliverySequenceField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the cancelled time.
        /// </summary>
        /// <value>The cancelled time.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CancelledTime {
            get {
                return this.CancelledTimeField;
            }
            set {
                this.CancelledTimeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the coordinate override.
        /// </summary>
        /// <value>The coordinate override.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate CoordinateOverride {
            get {
                return this.CoordinateOverrideField;
            }
            set {
                this.CoordinateOverrideField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the damaged quantities.
        /// </summary>
        /// <value>The damaged quantities.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Quantities DamagedQuantities {
            get {
                return this.DamagedQuantitiesField;
            }
            set {
                this.DamagedQuantitiesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the damaged quantities reason code.
        /// </summary>
        /// <value>The damaged quantities reason code.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuantityReasonCode DamagedQuantitiesReasonCode {
            get {
                return this.DamagedQuantitiesReasonCodeField;
            }
            set {
                this.DamagedQuantitiesReasonCodeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the damaged quantities reason code description.
        /// </summary>
        /// <value>The damaged quantities reason code description.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DamagedQuantitiesReasonCodeDescription {
            get {
                return this.DamagedQuantitiesReasonCodeDescriptionField;
            }
            set {
                this.DamagedQuantitiesReasonCodeDescriptionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the day of week flags_ location delivery days.
        /// </summary>
        /// <value>The day of week flags_ location delivery days.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DayOfWeekFlags_LocationDeliveryDays {
            get {
                return this.DayOfWeekFlags_LocationDeliveryDaysField;
            }
            set {
                this.DayOfWeekFlags_LocationDeliveryDaysField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the depenedent on.
        /// </summary>
        /// <value>The depenedent on.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Task DependentOn {
            get {
                return this.DependentOnField;
            }
            set {
                this.DependentOnField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the disallow signature.
        /// </summary>
        /// <value>The disallow signature.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DisallowSignature {
            get {
                return this.DisallowSignatureField;
            }
            set {
                this.DisallowSignatureField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the fixed fee.
        /// </summary>
        /// <value>The fixed fee.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double FixedFee {
            get {
                return this.FixedFeeField;
            }
            set {
                this.FixedFeeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the geocode accuracy_ geocode accuracy.
        /// </summary>
        /// <value>The geocode accuracy_ geocode accuracy.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GeocodeAccuracy_GeocodeAccuracy {
            get {
                return this.GeocodeAccuracy_GeocodeAccuracyField;
            }
            set {
                this.GeocodeAccuracy_GeocodeAccuracyField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the increase quantities.
        /// </summary>
        /// <value>The increase quantities.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Quantities IncreaseQuantities {
            get {
                return this.IncreaseQuantitiesField;
            }
            set {
                this.IncreaseQuantitiesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether this instance is cancelled.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is cancelled; otherwise, <c>false</c>.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCancelled {
            get {
                return this.IsCancelledField;
            }
            set {
                this.IsCancelledField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether this instance is primary.
        /// </summary>
        /// <value><c>true</c> if this instance is primary; otherwise, <c>false</c>.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsPrimary {
            get {
                return this.IsPrimaryField;
            }
            set {
                this.IsPrimaryField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the last order date.
        /// </summary>
        /// <value>The last order date.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastOrderDate {
            get {
                return this.LastOrderDateField;
            }
            set {
                this.LastOrderDateField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the line items.
        /// </summary>
        /// <value>The line items.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.LineItem[] LineItems {
            get {
                return this.LineItemsField;
            }
            set {
                this.LineItemsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the location account entity key.
        /// </summary>
        /// <value>The location account entity key.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> LocationAccountEntityKey {
            get {
                return this.LocationAccountEntityKeyField;
            }
            set {
                this.LocationAccountEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the location address.
        /// </summary>
        /// <value>The location address.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Address LocationAddress {
            get {
                return this.LocationAddressField;
            }
            set {
                this.LocationAddressField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the location alternate contact.
        /// </summary>
        /// <value>The location alternate contact.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PersonName LocationAlternateContact {
            get {
                return this.LocationAlternateContactField;
            }
            set {
                this.LocationAlternateContactField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the location category entity key.
        /// </summary>
        /// <value>The location category entity key.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> LocationCategoryEntityKey {
            get {
                return this.LocationCategoryEntityKeyField;
            }
            set {
                this.LocationCategoryEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the location contact.
        /// </summary>
        /// <value>The location contact.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PersonName LocationContact {
            get {
                return this.LocationContactField;
            }
            set {
                this.LocationContactField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the location coordinate.
        /// </summary>
        /// <value>The location coordinate.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate LocationCoordinate {
            get {
                return this.LocationCoordinateField;
            }
            set {
                this.LocationCoordinateField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the location description.
        /// </summary>
        /// <value>The location description.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationDescription {
            get {
                return this.LocationDescriptionField;
            }
            set {
                this.LocationDescriptionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the location entity key.
        /// </summary>
        /// <value>The location entity key.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long LocationEntityKey {
            get {
                return this.LocationEntityKeyField;
            }
            set {
                this.LocationEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the location equipment type restrictions.
        /// </summary>
        /// <value>The location equipment type restrictions.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ServiceLocationEquipmentTypeRestriction[] LocationEquipmentTypeRestrictions {
            get {
                return this.LocationEquipmentTypeRestrictionsField;
            }
            set {
                this.LocationEquipmentTypeRestrictionsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the location identifier.
        /// </summary>
        /// <value>The location identifier.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationIdentifier {
            get {
                return this.LocationIdentifierField;
            }
            set {
                this.LocationIdentifierField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether [location is deleted].
        /// </summary>
        /// <value>
        /// <c>true</c> if [location is deleted]; otherwise, <c>false</c>.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LocationIsDeleted {
            get {
                return this.LocationIsDeletedField;
            }
            set {
                this.LocationIsDeletedField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the location phone number.
        /// </summary>
        /// <value>The location phone number.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationPhoneNumber {
            get {
                return this.LocationPhoneNumberField;
            }
            set {
                this.LocationPhoneNumberField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the location priority.
        /// </summary>
        /// <value>The location priority.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LocationPriority {
            get {
                return this.LocationPriorityField;
            }
            set {
                this.LocationPriorityField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the location standard instructions.
        /// </summary>
        /// <value>The location standard instructions.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationStandardInstructions {
            get {
                return this.LocationStandardInstructionsField;
            }
            set {
                this.LocationStandardInstructionsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the type of the location.
        /// </summary>
        /// <value>The type of the location.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public LocationType LocationType {
            get {
                return this.LocationTypeField;
            }
            set {
                this.LocationTypeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the location worker restriction.
        /// </summary>
        /// <value>The location worker restriction.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WorkerRestriction LocationWorkerRestriction {
            get {
                return this.LocationWorkerRestrictionField;
            }
            set {
                this.LocationWorkerRestrictionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the location zone.
        /// </summary>
        /// <value>The location zone.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationZone {
            get {
                return this.LocationZoneField;
            }
            set {
                this.LocationZoneField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the manipulation source_ cancel source.
        /// </summary>
        /// <value>The manipulation source_ cancel source.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ManipulationSource_CancelSource {
            get {
                return this.ManipulationSource_CancelSourceField;
            }
            set {
                this.ManipulationSource_CancelSourceField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the open close overrides.
        /// </summary>
        /// <value>The open close overrides.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TaskOpenCloseOverrideDetail[] OpenCloseOverrides {
            get {
                return this.OpenCloseOverridesField;
            }
            set {
                this.OpenCloseOverridesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the order cancel reason code.
        /// </summary>
        /// <value>The order cancel reason code.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OrderCancelReasonCode OrderCancelReasonCode {
            get {
                return this.OrderCancelReasonCodeField;
            }
            set {
                this.OrderCancelReasonCodeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the order entity key.
        /// </summary>
        /// <value>The order entity key.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long OrderEntityKey {
            get {
                return this.OrderEntityKeyField;
            }
            set {
                this.OrderEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the over quantities.
        /// </summary>
        /// <value>The over quantities.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Quantities OverQuantities {
            get {
                return this.OverQuantitiesField;
            }
            set {
                this.OverQuantitiesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the over quantities reason code.
        /// </summary>
        /// <value>The over quantities reason code.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuantityReasonCode OverQuantitiesReasonCode {
            get {
                return this.OverQuantitiesReasonCodeField;
            }
            set {
                this.OverQuantitiesReasonCodeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the over quantities reason code description.
        /// </summary>
        /// <value>The over quantities reason code description.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OverQuantitiesReasonCodeDescription {
            get {
                return this.OverQuantitiesReasonCodeDescriptionField;
            }
            set {
                this.OverQuantitiesReasonCodeDescriptionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the planned quantities.
        /// </summary>
        /// <value>The planned quantities.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Quantities PlannedQuantities {
            get {
                return this.PlannedQuantitiesField;
            }
            set {
                this.PlannedQuantitiesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the priority override.
        /// </summary>
        /// <value>The priority override.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PriorityOverride {
            get {
                return this.PriorityOverrideField;
            }
            set {
                this.PriorityOverrideField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the quantities.
        /// </summary>
        /// <value>The quantities.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Quantities Quantities {
            get {
                return this.QuantitiesField;
            }
            set {
                this.QuantitiesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the quantities reason code.
        /// </summary>
        /// <value>The quantities reason code.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuantityReasonCode QuantitiesReasonCode {
            get {
                return this.QuantitiesReasonCodeField;
            }
            set {
                this.QuantitiesReasonCodeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the quantities reason code description.
        /// </summary>
        /// <value>The quantities reason code description.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuantitiesReasonCodeDescription {
            get {
                return this.QuantitiesReasonCodeDescriptionField;
            }
            set {
                this.QuantitiesReasonCodeDescriptionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the quantity input quality_ quantity input quality.
        /// </summary>
        /// <value>The quantity input quality_ quantity input quality.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuantityInputQuality_QuantityInputQuality {
            get {
                return this.QuantityInputQuality_QuantityInputQualityField;
            }
            set {
                this.QuantityInputQuality_QuantityInputQualityField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the quantity input timestamp.
        /// </summary>
        /// <value>The quantity input timestamp.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> QuantityInputTimestamp {
            get {
                return this.QuantityInputTimestampField;
            }
            set {
                this.QuantityInputTimestampField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the route headers.
        /// </summary>
        /// <value>The route headers.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.RouteHeader[] RouteHeaders {
            get {
                return this.RouteHeadersField;
            }
            set {
                this.RouteHeadersField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the sequence.
        /// </summary>
        /// <value>The sequence.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Sequence {
            get {
                return this.SequenceField;
            }
            set {
                this.SequenceField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the type of the service time.
        /// </summary>
        /// <value>The type of the service time.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ServiceTimeType ServiceTimeType {
            get {
                return this.ServiceTimeTypeField;
            }
            set {
                this.ServiceTimeTypeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the service time type entity key.
        /// </summary>
        /// <value>The service time type entity key.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> ServiceTimeTypeEntityKey {
            get {
                return this.ServiceTimeTypeEntityKeyField;
            }
            set {
                this.ServiceTimeTypeEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the service window overrides.
        /// </summary>
        /// <value>The service window overrides.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TaskServiceWindowOverrideDetail[] ServiceWindowOverrides {
            get {
                return this.ServiceWindowOverridesField;
            }
            set {
                this.ServiceWindowOverridesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the short quantities.
        /// </summary>
        /// <value>The short quantities.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Quantities ShortQuantities {
            get {
                return this.ShortQuantitiesField;
            }
            set {
                this.ShortQuantitiesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the short quantities reason code.
        /// </summary>
        /// <value>The short quantities reason code.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuantityReasonCode ShortQuantitiesReasonCode {
            get {
                return this.ShortQuantitiesReasonCodeField;
            }
            set {
                this.ShortQuantitiesReasonCodeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the short quantities reason code description.
        /// </summary>
        /// <value>The short quantities reason code description.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ShortQuantitiesReasonCodeDescription {
            get {
                return this.ShortQuantitiesReasonCodeDescriptionField;
            }
            set {
                this.ShortQuantitiesReasonCodeDescriptionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the stop cancel reason code.
        /// </summary>
        /// <value>The stop cancel reason code.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public StopCancelReasonCode StopCancelReasonCode {
            get {
                return this.StopCancelReasonCodeField;
            }
            set {
                this.StopCancelReasonCodeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the task state_ state.
        /// </summary>
        /// <value>The task state_ state.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaskState_State {
            get {
                return this.TaskState_StateField;
            }
            set {
                this.TaskState_StateField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the task type_ type.
        /// </summary>
        /// <value>The task type_ type.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaskType_Type {
            get {
                return this.TaskType_TypeField;
            }
            set {
                this.TaskType_TypeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the time window importance.
        /// </summary>
        /// <value>The time window importance.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TimeWindowImportance TimeWindowImportance {
            get {
                return this.TimeWindowImportanceField;
            }
            set {
                this.TimeWindowImportanceField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the type of the time window.
        /// </summary>
        /// <value>The type of the time window.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TimeWindowType TimeWindowType {
            get {
                return this.TimeWindowTypeField;
            }
            set {
                this.TimeWindowTypeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the time window type entity key.
        /// </summary>
        /// <value>The time window type entity key.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TimeWindowTypeEntityKey {
            get {
                return this.TimeWindowTypeEntityKeyField;
            }
            set {
                this.TimeWindowTypeEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the variable fee.
        /// </summary>
        /// <value>The variable fee.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double VariableFee {
            get {
                return this.VariableFeeField;
            }
            set {
                this.VariableFeeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the world time zone_ location time zone.
        /// </summary>
        /// <value>The world time zone_ location time zone.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorldTimeZone_LocationTimeZone {
            get {
                return this.WorldTimeZone_LocationTimeZoneField;
            }
            set {
                this.WorldTimeZone_LocationTimeZoneField = value;
            }
        }

        /// <summary>
        /// Re-presents the Task as a string
        /// </summary>
        /// <returns>The singular title of the entity type.</returns>
        public override string ToString() {
            return EntityTypeAttributes.TitleSingular;
        }

        /// <summary>
        /// Innate entity type attributes.
        /// </summary>
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes {
                                                                                                TitlePlural = ProjectResources.TaskEntityTitlePlural,
                                                                                                TitleSingular = ProjectResources.TaskEntityTitleSingular,
                                                                                                FunctionalGroup = EntityFunctionalGroup.Orders,
                                                                                                IsCacheable = false,
                                                                                                HasPermissions = false,
                                                                                                HasImportOptions = false,
                                                                                                IconImageSmall = ProjectResources.OrderIconImageSmall
                                                                                            };

        private Location _location;

        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        /// <value>
        /// The location.
        /// </value>
        public Location Location {
            get {
                if(_location == null) {
                    var locationType = LocationType;
                    if(locationType == LocationType.ServiceLocation) {
                        _location = new ServiceLocation {
                                                            EquipmentTypeRestrictions = LocationEquipmentTypeRestrictions,
                                                            WorkerRestriction = LocationWorkerRestriction,
                                                            DeliveryDays = LocationDeliveryDays,
                                                            Priority = LocationPriority
                                                        };
                    }
                    else {
                        _location = new Depot();
                    }

                    _location.EntityKey = LocationEntityKey;
                    _location.Address = LocationAddress;
                    _location.AlternateContact = LocationAlternateContact;
                    _location.Contact = LocationContact;
                    _location.Country = LocationCountry;
                    _location.Description = LocationDescription;
                    _location.Identifier = LocationIdentifier;
                    _location.PhoneNumber = LocationPhoneNumber;
                    _location.StandardInstructions = LocationStandardInstructions;
                    _location.Zone = LocationZone;
                    _location.IsDeleted = LocationIsDeleted;
                    _location.TimeZone = LocationTimeZone;
                    _location.Coordinate = LocationCoordinate;
                }
                return _location;
            }
            set {
                // Don't Retrieve.
                _location = value;
                LocationEntityKey = _location.EntityKey;
                LocationAddress = _location.Address;
                LocationAlternateContact = _location.AlternateContact;
                LocationContact = _location.Contact;
                LocationCountry = _location.Country;
                LocationDescription = _location.Description;
                LocationIdentifier = _location.Identifier;
                LocationPhoneNumber = _location.PhoneNumber;
                LocationStandardInstructions = _location.StandardInstructions;
                LocationZone = _location.Zone;
                LocationTimeZone = _location.TimeZone;
                LocationCoordinate = _location.Coordinate;
                RaisePropertyChanged("Location");
            }
        }

        private Country _locationCountry;

        /// <summary>
        /// Gets or sets the location country.
        /// </summary>
        /// <value>
        /// The location country.
        /// </value>
        public Country LocationCountry {
            get {
                if(_locationCountry == null && LocationAddress != null) {
                    var dataService = ServiceLocator.Current.GetInstance<ICountryDataService>();
                    _locationCountry = dataService.RetrieveCountryByISO3Abbr(LocationAddress.Locality.CountryISO3Abbr);
                }
                return _locationCountry;
            }
            set {
                _locationCountry = value;
            }
        }

        /// <summary>
        /// Gets or sets the order.
        /// </summary>
        /// <value>
        /// The order.
        /// </value>
        public Order Order {
            get {
                return OrderBase as Order;
            }
            set {
                OrderBase = value;
            }
        }

        /// <summary>
        /// Gets or sets the order base.
        /// </summary>
        /// <value>
        /// The order base.
        /// </value>
        public OrderBase OrderBase { get; set; }

        /// <summary>
        /// Gets or sets the routes.
        /// </summary>
        /// <value>
        /// The routes on which this stop has been scheduled.
        /// </value>
        /// <remarks>
        /// We maintain a reference back to our routes so that we can easily associate a stop to its route.
        /// This is a somewhat inverted relationship, but it's what we need for the scenarios we're solving.
        /// Normally a route would maintain a list of tasks and would fill in its Route property.  But this
        /// does not work for all the different things we need to use the Stop for, the key issue being
        /// that the route is not populated at certain times.
        /// </remarks>
        public List<Route> Routes {
            get;
            set;
        }

        /// <summary>
        /// Gets the stop actions.
        /// </summary>
        /// <value>The stop actions.</value>
        public IEnumerable<StopAction> StopActions {
            get {
                if(Routes != null) {
                    var stopActions = new List<StopAction>();
                    // Generate a list of stops and actions
                    stopActions.AddRange(
                        from route in Routes where route != null && route.Stops != null
                        from serviceableStop in route.Stops.OfType<ServiceableStop>()
                        where serviceableStop.Actions != null
                        from stopAction in serviceableStop.Actions
                        where stopAction != null && stopAction.Task == this
                        select stopAction
                    );
                    return stopActions;
                }
                return null;
            }
        }

        /// <summary>
        /// Gets a list of identifiers of the routes on which this Task has been scheduled.
        /// </summary>
        public List<string> RouteIdentifiers {
            get {
                return
                    (RouteHeaders ?? new RouteHeader[0]).Select(rh => rh.Identifier).ToList<string>();
            }
        }

        /// <summary>
        /// Gets a list of descriptions of the routes on which this Task has been scheduled.
        /// </summary>
        public List<string> RouteDescriptions {
            get {
                return
                    (RouteHeaders ?? new RouteHeader[0]).Select(rh => rh.Description).ToList<string>();
            }
        }

        /// <summary>
        /// Gets a list of all route start dates for all the routes on which this Task has been scheduled.
        /// </summary>
        public List<string> RouteStartDates {
            get {
                return
                    (RouteHeaders ?? new RouteHeader[0]).Select(rh => rh.StartDate).Where(date => !String.IsNullOrEmpty(date)).ToList<string>();
            }
        }

        /// <summary>
        /// Gets or sets the quantity input quality.
        /// </summary>
        /// <value>
        /// The quantity input quality.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QuantityInputQuality QuantityInputQuality {
            get {
                QuantityInputQuality retVal;
                Enum.TryParse<QuantityInputQuality>(QuantityInputQuality_QuantityInputQuality, out retVal);
                return retVal;
            }
            set {
                QuantityInputQuality_QuantityInputQuality = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the state of the task.
        /// </summary>
        /// <value>
        /// The state.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TaskState State {
            get {
                TaskState retVal;
                Enum.TryParse<TaskState>(TaskState_State, out retVal);
                return retVal;
            }
            set {
                TaskState_State = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TaskType Type {
            get {
                TaskType retVal;
                Enum.TryParse<TaskType>(TaskType_Type, out retVal);
                return retVal;
            }
            set {
                TaskType_Type = value.ToString();
            }
        }

        /// <summary>
        /// Gets or Sets TimeZone in which the location exists
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WorldTimeZone LocationTimeZone {
            get {
                WorldTimeZone retVal;
                Enum.TryParse<WorldTimeZone>(WorldTimeZone_LocationTimeZone, out retVal);
                return retVal;
            }
            set {
                WorldTimeZone_LocationTimeZone = value.ToString();
            }
        }

        /// <summary>
        /// The flags indicating the applicable days of the week that this location is available for
        /// delivery or pickup.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DayOfWeekFlags LocationDeliveryDays {
            get {
                DayOfWeekFlags retVal;
                Enum.TryParse<DayOfWeekFlags>(DayOfWeekFlags_LocationDeliveryDays, out retVal);
                return retVal;
            }
            set {
                DayOfWeekFlags_LocationDeliveryDays = value.ToString();
            }
        }

        /// <summary>
        /// Indicates the accuracy of the geocoded address.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GeocodeAccuracy GeocodeAccuracy {
            get {
                GeocodeAccuracy retVal;
                Enum.TryParse<GeocodeAccuracy>(GeocodeAccuracy_GeocodeAccuracy, out retVal);
                return retVal;
            }
            set {
                GeocodeAccuracy_GeocodeAccuracy = value.ToString();
            }
        }

        /// <summary>
        /// Gets or Sets source of cancellation
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ManipulationSource CancelSource {
            get {
                ManipulationSource retVal;
                Enum.TryParse<ManipulationSource>(ManipulationSource_CancelSource, out retVal);
                return retVal;
            }
            set {
                ManipulationSource_CancelSource = value.ToString();
            }
        }



        /// <summary>
        /// A wrapper to present Quantities.Size1 as a QualityPairedSize for the sake of
        /// making it implement IQualityPairedSize so that it can be bound to Infragistics.
        /// </summary>
        public QualityPairedSize QuantitiesSize1 {
            get {
                if(this.Quantities == null) {
                    return null;
                }
                return new QualityPairedSize(this.Quantities.Size1, QualityForSize());
            }
        }

        /// <summary>
        /// A wrapper to present Quantities.Size2 as a QualityPairedSize for the sake of
        /// making it implement IQualityPairedSize so that it can be bound to Infragistics.
        /// </summary>
        public QualityPairedSize QuantitiesSize2 {
            get {
                if(this.Quantities == null) {
                    return null;
                }
                return new QualityPairedSize(this.Quantities.Size2, QualityForSize());
            }
        }

        /// <summary>
        /// A wrapper to present Quantities.Size3 as a QualityPairedSize for the sake of
        /// making it implement IQualityPairedSize so that it can be bound to Infragistics.
        /// </summary>
        public QualityPairedSize QuantitiesSize3 {
            get {
                if(this.Quantities == null) {
                    return null;
                }
                return new QualityPairedSize(this.Quantities.Size3, QualityForSize());
            }
        }

        /// <summary>
        /// Given that all StopActions for all tasks inserted at same time into same message
        /// for TNN payload use the same quality, just grab the first StopAction.
        /// </summary>
        /// <returns>The first StopAction whose Task is this, or null.</returns>
        internal StopAction GetFirstStopActionForSizeQuality() {
            IEnumerable<StopAction> stopActions = StopActions;
            if(stopActions == null) {
                return null;
            }
            List<StopAction> stopActions_ = stopActions.ToList<StopAction>();
            if(!stopActions_.Any() || !stopActions_.All(stopAction => stopAction != null && stopAction.ServiceableStop != null && stopAction.ServiceableStop.DepartureTime != null)) {
                return null;
            }
            return stopActions_.First();
        }

        private DataQuality QualityForSize() {
            DataQuality quality = DataQuality.NotSet;
            StopAction stopAction = GetFirstStopActionForSizeQuality();
            if(stopAction != null) {
                quality = stopAction.ServiceableStop.DepartureTime.Quality.ToQuantityDataQuality();
            }
            return quality;
        }

        /// <summary>
        /// Provided as a convenience for binding.
        /// </summary>
        public static QuantitiesValidationRule QuantitiesSize1Validator = new QuantitiesValidationRule();

        /// <summary>
        /// Provided as a convenience for binding.
        /// </summary>
        public static QuantitiesValidationRule QuantitiesSize2Validator = new QuantitiesValidationRule();

        /// <summary>
        /// Provided as a convenience for binding.
        /// </summary>
        public static QuantitiesValidationRule QuantitiesSize3Validator = new QuantitiesValidationRule();

        /// <summary>
        /// Provided as a convenience for binding.
        /// </summary>
        public static QuantitiesValidationRule PlannedQuantitiesSize1Validator = new QuantitiesValidationRule();

        /// <summary>
        /// Provided as a convenience for binding.
        /// </summary>
        public static QuantitiesValidationRule PlannedQuantitiesSize2Validator = new QuantitiesValidationRule();

        /// <summary>
        /// Provided as a convenience for binding.
        /// </summary>
        public static QuantitiesValidationRule PlannedQuantitiesSize3Validator = new QuantitiesValidationRule();

        /// <summary>
        /// Provided as a convenience for binding.
        /// </summary>
        public static ServiceTimeValidationRule AdditionalServiceTimeValidator = new ServiceTimeValidationRule() {
                                                                                                                      ValidatedProperty = ProjectResources.AdditionalServiceTime
                                                                                                                  };
    }
}

#pragma warning restore 1591
