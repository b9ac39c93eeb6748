/*
 * Adds boolean switches and two nested options objects to
 * RegionBasedAggregateRootEntityPropertyOptions for data-contract serialization. Three further
 * properties, ProcessActions, Type and TimeZone, hold no state of their own: each reads and writes
 * one of the underscore-named properties, so two public names share one field. Because all of
 * these are data members, each shared value is written twice, once under each name. On reading,
 * whichever name of the pair comes later in alphabetical order is set last, and its value is kept.
 * The remaining members are independent and need no call order.
 */
namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ResourceExceptionRulePropertyOptions", Namespace="http://fenrario.example/apex/DataContracts/")]
    [global::System.SerializableAttribute()]
    public partial class ResourceExceptionRulePropertyOptions : RegionBasedAggregateRootEntityPropertyOptions {
        
        /// <summary>
        /// Every field is OptionalField, so a formatter stream that lacks one leaves it false, or
        /// null for the two options objects; the three alias properties add no fields and so
        /// nothing to that stream.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ColorField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ConditionsField;
        
        /// <summary>
        /// ConditionsOptions and Conditions are stored separately, one as a nested options object
        /// and the other as a switch, and neither setter touches the other.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private ResourceExceptionRuleConditionPropertyOptions ConditionsOptionsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EmailRecipientsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsEnabledField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LastProcessedField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MapDisplayCharacterField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NotificationsEnabledField;
        
        /// <summary>
        /// This field backs both ProcessOnEventFlags_ProcessActions and ProcessActions, so changing
        /// either property changes what both return.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ProcessOnEventFlags_ProcessActionsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ProcessPeriodicallyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ProcessTimeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RecipientsField;
        
        /// <summary>
        /// The element for this object is named RecipientsPropertyOptions, after its property. It
        /// sorts directly after Recipients, a prefix of it, and before RequiresAcknowledgement,
        /// since 'c' comes before 'q'.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private ResourceExceptionRecipientDetailsPropertyOptions RecipientsPropertyOptionsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RequiresAcknowledgementField;
        
        /// <summary>
        /// Backs RuleType_Type and, through it, Type.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RuleType_TypeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SpecialFunctionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TextMessageRecipientsField;
        
        /// <summary>
        /// Backs WorldTimeZone_TimeZone and, through it, TimeZone.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorldTimeZone_TimeZoneField;
        
        /// <summary>
        /// Color is the first element this class writes after the base members. Declaration order
        /// matches alphabetical order except for the three aliases, which are declared last but
        /// placed by name among the others. For example, ProcessActions lands between
        /// NotificationsEnabled and ProcessOnEventFlags_ProcessActions, and Type lands between
        /// TimeZone and WorldTimeZone_TimeZone.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Color {
            get {
                return this.ColorField;
            }
            set {
                this.ColorField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Conditions {
            get {
                return this.ConditionsField;
            }
            set {
                this.ConditionsField = value;
            }
        }
        
        /// <summary>
        /// Null until assigned, and a null value is still written as a nil element; the getter
        /// returns the instance that was set, not a copy.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ResourceExceptionRuleConditionPropertyOptions ConditionsOptions {
            get {
                return this.ConditionsOptionsField;
            }
            set {
                this.ConditionsOptionsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool EmailRecipients {
            get {
                return this.EmailRecipientsField;
            }
            set {
                this.EmailRecipientsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEnabled {
            get {
                return this.IsEnabledField;
            }
            set {
                this.IsEnabledField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool LastProcessed {
            get {
                return this.LastProcessedField;
            }
            set {
                this.LastProcessedField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool MapDisplayCharacter {
            get {
                return this.MapDisplayCharacterField;
            }
            set {
                this.MapDisplayCharacterField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool NotificationsEnabled {
            get {
                return this.NotificationsEnabledField;
            }
            set {
                this.NotificationsEnabledField = value;
            }
        }
        
        /// <summary>
        /// The alias ProcessActions also routes through this property, so the serializer writes
        /// this value under both names.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ProcessOnEventFlags_ProcessActions {
            get {
                return this.ProcessOnEventFlags_ProcessActionsField;
            }
            set {
                this.ProcessOnEventFlags_ProcessActionsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ProcessPeriodically {
            get {
                return this.ProcessPeriodicallyField;
            }
            set {
                this.ProcessPeriodicallyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ProcessTime {
            get {
                return this.ProcessTimeField;
            }
            set {
                this.ProcessTimeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Recipients {
            get {
                return this.RecipientsField;
            }
            set {
                this.RecipientsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public ResourceExceptionRecipientDetailsPropertyOptions RecipientsPropertyOptions {
            get {
                return this.RecipientsPropertyOptionsField;
            }
            set {
                this.RecipientsPropertyOptionsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool RequiresAcknowledgement {
            get {
                return this.RequiresAcknowledgementField;
            }
            set {
                this.RequiresAcknowledgementField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool RuleType_Type {
            get {
                return this.RuleType_TypeField;
            }
            set {
                this.RuleType_TypeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SpecialFunction {
            get {
                return this.SpecialFunctionField;
            }
            set {
                this.SpecialFunctionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool TextMessageRecipients {
            get {
                return this.TextMessageRecipientsField;
            }
            set {
                this.TextMessageRecipientsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorldTimeZone_TimeZone {
            get {
                return this.WorldTimeZone_TimeZoneField;
            }
            set {
                this.WorldTimeZone_TimeZoneField = value;
            }
        }
        
        /// <summary>
        /// An alias with no field: get and set pass straight to ProcessOnEventFlags_ProcessActions.
        /// On the wire it sorts before that name, because 'A' comes before 'O'. So if a payload
        /// gives ProcessActions true and ProcessOnEventFlags_ProcessActions false, reading ends
        /// with false, the value that came later.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ProcessActions {
            get {
                return this.ProcessOnEventFlags_ProcessActions;
            }
            set {
                this.ProcessOnEventFlags_ProcessActions = value;
            }
        }
        
        /// <summary>
        /// An alias for RuleType_Type. RuleType_Type sorts first, because 'R' comes before 'T', so
        /// when both elements arrive this one is read later and its value is the one kept.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Type {
            get {
                return this.RuleType_Type;
            }
            set {
                this.RuleType_Type = value;
            }
        }
        
        /// <summary>
        /// An alias for WorldTimeZone_TimeZone. Here the order runs the other way: TimeZone comes
        /// before WorldTimeZone_TimeZone, because 'T' precedes 'W', so the underscore-named
        /// element's value is kept when the two differ.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
