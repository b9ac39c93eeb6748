namespace Fenrario.Apex.Client.Common.Core.Models
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TelematicsInputOutputAccessoryPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class TelematicsInputOutputAccessoryPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.BusinessUnitBasedAggregateRootEntityPropertyOptions {

        [System.Runtime.Serialization.OptionalField()]
        private bool BinarySensorOptionsField;

        [System.Runtime.Serialization.OptionalField()]
        private bool DeletedEntityKeyField;

        [System.Runtime.Serialization.OptionalField()]
        private bool DescriptionField;

        [System.Runtime.Serialization.OptionalField()]
        private bool IdentifierField;

        [System.Runtime.Serialization.OptionalField()]
        private bool IsDeletedField;

        [System.Runtime.Serialization.OptionalField()]
        private bool TelematicsIOTypeField;

        [System.Runtime.Serialization.OptionalField()]
        private bool TelematicsInputOutputAccessoryType_AccessoryTypeField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BinarySensorOptions {
            get {
                return this.BinarySensorOptionsField;
            }
            set {
                this.BinarySensorOptionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeletedEntityKey {
            get {
                return this.DeletedEntityKeyField;
            }
            set {
                this.DeletedEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TelematicsIOType {
            get {
                return this.TelematicsIOTypeField;
            }
            set {
                this.TelematicsIOTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TelematicsInputOutputAccessoryType_AccessoryType {
            get {
                return this.TelematicsInputOutputAccessoryType_AccessoryTypeField;
            }
            set {
                this.TelematicsInputOutputAccessoryType_AccessoryTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AccessoryType {
            get {
                return this.TelematicsInputOutputAccessoryType_AccessoryType;
            }
            set {
                this.TelematicsInputOutputAccessoryType_AccessoryType = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EquipmentManufacturerPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class EquipmentManufacturerPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.BusinessUnitBasedAggregateRootEntityPropertyOptions {

        [System.Runtime.Serialization.OptionalField()]
        private bool AllowEditingField;

        [System.Runtime.Serialization.OptionalField()]
        private bool DescriptionField;

        [System.Runtime.Serialization.OptionalField()]
        private bool IdentifierField;

        [System.Runtime.Serialization.OptionalField()]
        private bool IsDeletedField;

        [System.Runtime.Serialization.OptionalField()]
        private bool QuavitecIdentifierField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowEditing {
            get {
                return this.AllowEditingField;
            }
            set {
                this.AllowEditingField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuavitecIdentifier {
            get {
                return this.QuavitecIdentifierField;
            }
            set {
                this.QuavitecIdentifierField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="WorkerAlertAssignmentRulePropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class WorkerAlertAssignmentRulePropertyOptions : Fenrario.Apex.Client.Common.Core.Models.BusinessUnitBasedAggregateRootEntityPropertyOptions {

        [System.Runtime.Serialization.OptionalField()]
        private bool DescriptionField;

        [System.Runtime.Serialization.OptionalField()]
        private bool EntityTypeField;

        [System.Runtime.Serialization.OptionalField()]
        private bool OrderAssignmentCriteriaField;

        [System.Runtime.Serialization.OptionalField()]
        private bool RouteAssignmentCriteriaField;

        [System.Runtime.Serialization.OptionalField()]
        private bool ServiceLocationAssignmentCriteriaField;

        [System.Runtime.Serialization.OptionalField()]
        private bool WorkerAlertEntityKeyField;

        [System.Runtime.Serialization.OptionalField()]
        private bool WorkerAlertTriggerProximity_TriggerProximityField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EntityType {
            get {
                return this.EntityTypeField;
            }
            set {
                this.EntityTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderAssignmentCriteria {
            get {
                return this.OrderAssignmentCriteriaField;
            }
            set {
                this.OrderAssignmentCriteriaField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouteAssignmentCriteria {
            get {
                return this.RouteAssignmentCriteriaField;
            }
            set {
                this.RouteAssignmentCriteriaField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServiceLocationAssignmentCriteria {
            get {
                return this.ServiceLocationAssignmentCriteriaField;
            }
            set {
                this.ServiceLocationAssignmentCriteriaField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkerAlertEntityKey {
            get {
                return this.WorkerAlertEntityKeyField;
            }
            set {
                this.WorkerAlertEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkerAlertTriggerProximity_TriggerProximity {
            get {
                return this.WorkerAlertTriggerProximity_TriggerProximityField;
            }
            set {
                this.WorkerAlertTriggerProximity_TriggerProximityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TriggerProximity {
            get {
                return this.WorkerAlertTriggerProximity_TriggerProximity;
            }
            set {
                this.WorkerAlertTriggerProximity_TriggerProximity = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FormControlPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class FormControlPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.BusinessUnitBasedAggregateRootEntityPropertyOptions {

        [System.Runtime.Serialization.OptionalField()]
        private bool DynamicPickListSourceEntity_SourceEntityField;

        [System.Runtime.Serialization.OptionalField()]
        private bool FormControlResponseType_ResponseTypeField;

        [System.Runtime.Serialization.OptionalField()]
        private bool IdentifierField;

        [System.Runtime.Serialization.OptionalField()]
        private bool IsCannedField;

        [System.Runtime.Serialization.OptionalField()]
        private bool IsDeletedField;

        [System.Runtime.Serialization.OptionalField()]
        private bool IsHiddenField;

        [System.Runtime.Serialization.OptionalField()]
        private bool MaxValueField;

        [System.Runtime.Serialization.OptionalField()]
        private bool MinValueField;

        [System.Runtime.Serialization.OptionalField()]
        private bool PropertyNameField;

        [System.Runtime.Serialization.OptionalField()]
        private bool ResponseOptionsField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.FormControlResponseOptionPropertyOptions ResponseOptionsOptionsField;

        [System.Runtime.Serialization.OptionalField()]
        private bool TextField;

        [System.Runtime.Serialization.OptionalField()]
        private bool ValidationRegularExpressionField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DynamicPickListSourceEntity_SourceEntity {
            get {
                return this.DynamicPickListSourceEntity_SourceEntityField;
            }
            set {
                this.DynamicPickListSourceEntity_SourceEntityField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FormControlResponseType_ResponseType {
            get {
                return this.FormControlResponseType_ResponseTypeField;
            }
            set {
                this.FormControlResponseType_ResponseTypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCanned {
            get {
                return this.IsCannedField;
            }
            set {
                this.IsCannedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsHidden {
            get {
                return this.IsHiddenField;
            }
            set {
                this.IsHiddenField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MaxValue {
            get {
                return this.MaxValueField;
            }
            set {
                this.MaxValueField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MinValue {
            get {
                return this.MinValueField;
            }
            set {
                this.MinValueField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PropertyName {
            get {
                return this.PropertyNameField;
            }
            set {
                this.PropertyNameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ResponseOptions {
            get {
                return this.ResponseOptionsField;
            }
            set {
                this.ResponseOptionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.FormControlResponseOptionPropertyOptions ResponseOptionsOptions {
            get {
                return this.ResponseOptionsOptionsField;
            }
            set {
                this.ResponseOptionsOptionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Text {
            get {
                return this.TextField;
            }
            set {
                this.TextField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ValidationRegularExpression {
            get {
                return this.ValidationRegularExpressionField;
            }
            set {
                this.ValidationRegularExpressionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SourceEntity {
            get {
                return this.DynamicPickListSourceEntity_SourceEntity;
            }
            set {
                this.DynamicPickListSourceEntity_SourceEntity = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ResponseType {
            get {
                return this.FormControlResponseType_ResponseType;
            }
            set {
                this.FormControlResponseType_ResponseType = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FormControlResponseOptionPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class FormControlResponseOptionPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions {

        [System.Runtime.Serialization.OptionalField()]
        private bool IsCannedField;

        [System.Runtime.Serialization.OptionalField()]
        private bool SequenceNumberField;

        [System.Runtime.Serialization.OptionalField()]
        private bool TextField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCanned {
            get {
                return this.IsCannedField;
            }
            set {
                this.IsCannedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SequenceNumber {
            get {
                return this.SequenceNumberField;
            }
            set {
                this.SequenceNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Text {
            get {
                return this.TextField;
            }
            set {
                this.TextField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CorrespondenceRecipientDescriptorPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class CorrespondenceRecipientDescriptorPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions {

        [System.Runtime.Serialization.OptionalField()]
        private bool ActiveOnlyField;

        [System.Runtime.Serialization.OptionalField()]
        private bool DepotEntityKeyField;

        [System.Runtime.Serialization.OptionalField()]
        private bool MailingListEntityKeyField;

        [System.Runtime.Serialization.OptionalField()]
        private bool RegionEntityKeyField;

        [System.Runtime.Serialization.OptionalField()]
        private bool RouteEntityKeyField;

        [System.Runtime.Serialization.OptionalField()]
        private bool WorkerEntityKeyField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ActiveOnly {
            get {
                return this.ActiveOnlyField;
            }
            set {
                this.ActiveOnlyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DepotEntityKey {
            get {
                return this.DepotEntityKeyField;
            }
            set {
                this.DepotEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MailingListEntityKey {
            get {
                return this.MailingListEntityKeyField;
            }
            set {
                this.MailingListEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RegionEntityKey {
            get {
                return this.RegionEntityKeyField;
            }
            set {
                this.RegionEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouteEntityKey {
            get {
                return this.RouteEntityKeyField;
            }
            set {
                this.RouteEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkerEntityKey {
            get {
                return this.WorkerEntityKeyField;
            }
            set {
                this.WorkerEntityKeyField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AdminUserPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class AdminUserPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions {

        [System.Runtime.Serialization.OptionalField()]
        private bool EmailAddressField;

        [System.Runtime.Serialization.OptionalField()]
        private bool IsDisabledField;

        [System.Runtime.Serialization.OptionalField()]
        private bool IsSupportOnlyField;

        [System.Runtime.Serialization.OptionalField()]
        private bool MustChangePasswordField;

        [System.Runtime.Serialization.OptionalField()]
        private bool NameField;

        [System.Runtime.Serialization.OptionalField()]
        private bool NeverExpirePasswordField;

        [System.Runtime.Serialization.OptionalField()]
        private bool BelbemexOneGuidField;

        [System.Runtime.Serialization.OptionalField()]
        private bool PartnerEntityKeyField;

        [System.Runtime.Serialization.OptionalField()]
        private bool Partner_Permissions_PartnerPermissionsField;

        [System.Runtime.Serialization.OptionalField()]
        private bool PasswordField;

        [System.Runtime.Serialization.OptionalField()]
        private bool SuppressNewUserEmailField;

        [System.Runtime.Serialization.OptionalField()]
        private bool UserType_TypeField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool EmailAddress {
            get {
                return this.EmailAddressField;
            }
            set {
                this.EmailAddressField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDisabled {
            get {
                return this.IsDisabledField;
            }
            set {
                this.IsDisabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSupportOnly {
            get {
                return this.IsSupportOnlyField;
            }
            set {
                this.IsSupportOnlyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MustChangePassword {
            get {
                return this.MustChangePasswordField;
            }
            set {
                this.MustChangePasswordField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NeverExpirePassword {
            get {
                return this.NeverExpirePasswordField;
            }
            set {
                this.NeverExpirePasswordField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BelbemexOneGuid {
            get {
                return this.BelbemexOneGuidField;
            }
            set {
                this.BelbemexOneGuidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PartnerEntityKey {
            get {
                return this.PartnerEntityKeyField;
            }
            set {
                this.PartnerEntityKeyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Partner_Permissions_PartnerPermissions {
            get {
                return this.Partner_Permissions_PartnerPermissionsField;
            }
            set {
                this.Partner_Permissions_PartnerPermissionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SuppressNewUserEmail {
            get {
                return this.SuppressNewUserEmailField;
            }
            set {
                this.SuppressNewUserEmailField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UserType_Type {
            get {
                return this.UserType_TypeField;
            }
            set {
                this.UserType_TypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PartnerPermissions {
            get {
                return this.Partner_Permissions_PartnerPermissions;
            }
            set {
                this.Partner_Permissions_PartnerPermissions = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Type {
            get {
                return this.UserType_Type;
            }
            set {
                this.UserType_Type = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BreakTemplatePropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class BreakTemplatePropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions {

        [System.Runtime.Serialization.OptionalField()]
        private bool BreakLengthField;

        [System.Runtime.Serialization.OptionalField()]
        private bool IsRecurringField;

        [System.Runtime.Serialization.OptionalField()]
        private bool PaidField;

        [System.Runtime.Serialization.OptionalField()]
        private bool PlacementRule_PlacementField;

        [System.Runtime.Serialization.OptionalField()]
        private bool SpanStartType_SpanStartField;

        [System.Runtime.Serialization.OptionalField()]
        private bool TargetSpanField;

        [System.Runtime.Serialization.OptionalField()]
        private bool TimeType_ConsideredTimeField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool BreakLength {
            get {
                return this.BreakLengthField;
            }
            set {
                this.BreakLengthField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRecurring {
            get {
                return this.IsRecurringField;
            }
            set {
                this.IsRecurringField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Paid {
            get {
                return this.PaidField;
            }
            set {
                this.PaidField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PlacementRule_Placement {
            get {
                return this.PlacementRule_PlacementField;
            }
            set {
                this.PlacementRule_PlacementField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SpanStartType_SpanStart {
            get {
                return this.SpanStartType_SpanStartField;
            }
            set {
                this.SpanStartType_SpanStartField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TargetSpan {
            get {
                return this.TargetSpanField;
            }
            set {
                this.TargetSpanField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TimeType_ConsideredTime {
            get {
                return this.TimeType_ConsideredTimeField;
            }
            set {
                this.TimeType_ConsideredTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Placement {
            get {
                return this.PlacementRule_Placement;
            }
            set {
                this.PlacementRule_Placement = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SpanStart {
            get {
                return this.SpanStartType_SpanStart;
            }
            set {
                this.SpanStartType_SpanStart = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ConsideredTime {
            get {
                return this.TimeType_ConsideredTime;
            }
            set {
                this.TimeType_ConsideredTime = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="AuthenticationPolicyPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class AuthenticationPolicyPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions {

        [System.Runtime.Serialization.OptionalField()]
        private bool IdentifierField;

        [System.Runtime.Serialization.OptionalField()]
        private bool PasswordField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.PasswordPolicyOptions PasswordOptionsField;

        [System.Runtime.Serialization.OptionalField()]
        private bool UserField;

        [System.Runtime.Serialization.OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.UserPolicyOptions UserOptionsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.PasswordPolicyOptions PasswordOptions {
            get {
                return this.PasswordOptionsField;
            }
            set {
                this.PasswordOptionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool User {
            get {
                return this.UserField;
            }
            set {
                this.UserField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.UserPolicyOptions UserOptions {
            get {
                return this.UserOptionsField;
            }
            set {
                this.UserOptionsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PasswordPolicyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class PasswordPolicyOptions : object, System.Runtime.Serialization.IExtensibleDataObject {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalField()]
        private bool AllowUsernameMatchField;

        [System.Runtime.Serialization.OptionalField()]
        private bool ExpirationEnabledField;

        [System.Runtime.Serialization.OptionalField()]
        private bool ExpirationNotificationDaysField;

        [System.Runtime.Serialization.OptionalField()]
        private bool ExpireAfterDaysField;

        [System.Runtime.Serialization.OptionalField()]
        private bool HistoryLengthField;

        [System.Runtime.Serialization.OptionalField()]
        private bool MinimumLengthField;

        [System.Runtime.Serialization.OptionalField()]
        private bool MinimumLowercaseCharacterCountField;

        [System.Runtime.Serialization.OptionalField()]
        private bool MinimumNumericCharacterCountField;

        [System.Runtime.Serialization.OptionalField()]
        private bool MinimumSpecialCharacterCountField;

        [System.Runtime.Serialization.OptionalField()]
        private bool MinimumUppercaseCharacterCountField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowUsernameMatch {
            get {
                return this.AllowUsernameMatchField;
            }
            set {
                this.AllowUsernameMatchField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExpirationEnabled {
            get {
                return this.ExpirationEnabledField;
            }
            set {
                this.ExpirationEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExpirationNotificationDays {
            get {
                return this.ExpirationNotificationDaysField;
            }
            set {
                this.ExpirationNotificationDaysField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ExpireAfterDays {
            get {
                return this.ExpireAfterDaysField;
            }
            set {
                this.ExpireAfterDaysField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HistoryLength {
            get {
                return this.HistoryLengthField;
            }
            set {
                this.HistoryLengthField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MinimumLength {
            get {
                return this.MinimumLengthField;
            }
            set {
                this.MinimumLengthField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MinimumLowercaseCharacterCount {
            get {
                return this.MinimumLowercaseCharacterCountField;
            }
            set {
                this.MinimumLowercaseCharacterCountField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MinimumNumericCharacterCount {
            get {
                return this.MinimumNumericCharacterCountField;
            }
            set {
                this.MinimumNumericCharacterCountField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MinimumSpecialCharacterCount {
            get {
                return this.MinimumSpecialCharacterCountField;
            }
            set {
                this.MinimumSpecialCharacterCountField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MinimumUppercaseCharacterCount {
            get {
                return this.MinimumUppercaseCharacterCountField;
            }
            set {
                this.MinimumUppercaseCharacterCountField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserPolicyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class UserPolicyOptions : object, System.Runtime.Serialization.IExtensibleDataObject {

        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [System.Runtime.Serialization.OptionalField()]
        private bool InvalidLoginLockoutEnabledField;

        [System.Runtime.Serialization.OptionalField()]
        private bool InvalidLoginsBeforeLockoutField;

        [System.Runtime.Serialization.OptionalField()]
        private bool SuperUserLockoutMinutesField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InvalidLoginLockoutEnabled {
            get {
                return this.InvalidLoginLockoutEnabledField;
            }
            set {
                this.InvalidLoginLockoutEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool InvalidLoginsBeforeLockout {
            get {
                return this.InvalidLoginsBeforeLockoutField;
            }
            set {
                this.InvalidLoginsBeforeLockoutField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SuperUserLockoutMinutes {
            get {
                return this.SuperUserLockoutMinutesField;
            }
            set {
                this.SuperUserLockoutMinutesField = value;
            }
        }
    }
}
