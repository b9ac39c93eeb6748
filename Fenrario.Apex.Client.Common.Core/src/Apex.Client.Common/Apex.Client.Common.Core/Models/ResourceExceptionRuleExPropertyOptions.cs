namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable()]
    [DebuggerStepThrough()]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name="ResourceExceptionRuleExPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ResourceExceptionRuleExPropertyOptions : VisibleInMultipleRegionsAggregateRootEntityPropertyOptions
    {
        
        [OptionalField()]
        private bool ColorField;
        
        [OptionalField()]
        private bool ConditionsField;
        
        [OptionalField()]
        private ResourceExceptionRuleExConditionPropertyOptions ConditionsOptionsField;
        
        [OptionalField()]
        private bool DescriptionField;
        
        [OptionalField()]
        private bool EmailRecipientsField;
        
        [OptionalField()]
        private bool IdentifierField;
        
        [OptionalField()]
        private bool IsDeletedField;
        
        [OptionalField()]
        private bool IsEnabledField;
        
        [OptionalField()]
        private bool MapDisplayCharacterField;
        
        [OptionalField()]
        private bool NotificationsEnabledField;
        
        [OptionalField()]
        private bool ProcessOnEventFlags_ProcessActionsField;
        
        [OptionalField()]
        private bool ProcessPeriodicallyField;
        
        [OptionalField()]
        private bool ProcessTimeField;
        
        [OptionalField()]
        private bool RecipientsField;
        
        [OptionalField()]
        private ResourceExceptionExRecipientDetailsPropertyOptions RecipientsPropertyOptionsField;
        
        [OptionalField()]
        private bool RequiresAcknowledgementField;
        
        [OptionalField()]
        private bool RuleType_TypeField;
        
        [OptionalField()]
        private bool SpecialFunctionField;
        
        [OptionalField()]
        private bool TextMessageRecipientsField;
        
        [OptionalField()]
        private bool WorldTimeZone_TimeZoneField;
        
        [DataMember()]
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
        
        [DataMember()]
        public bool Conditions
        {
            get
            {
                return this.ConditionsField;
            }
            set
            {
                this.ConditionsField = value;
            }
        }
        
        [DataMember()]
        public ResourceExceptionRuleExConditionPropertyOptions ConditionsOptions
        {
            get
            {
                return this.ConditionsOptionsField;
            }
            set
            {
                this.ConditionsOptionsField = value;
            }
        }
        
        [DataMember()]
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
        
        [DataMember()]
        public bool EmailRecipients
        {
            get
            {
                return this.EmailRecipientsField;
            }
            set
            {
                this.EmailRecipientsField = value;
            }
        }
        
        [DataMember()]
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
        
        [DataMember()]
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
        
        [DataMember()]
        public bool IsEnabled
        {
            get
            {
                return this.IsEnabledField;
            }
            set
            {
                this.IsEnabledField = value;
            }
        }
        
        [DataMember()]
        public bool MapDisplayCharacter
        {
            get
            {
                return this.MapDisplayCharacterField;
            }
            set
            {
                this.MapDisplayCharacterField = value;
            }
        }
        
        [DataMember()]
        public bool NotificationsEnabled
        {
            get
            {
                return this.NotificationsEnabledField;
            }
            set
            {
                this.NotificationsEnabledField = value;
            }
        }
        
        [DataMember()]
        public bool ProcessOnEventFlags_ProcessActions
        {
            get
            {
                return this.ProcessOnEventFlags_ProcessActionsField;
            }
            set
            {
                this.ProcessOnEventFlags_ProcessActionsField = value;
            }
        }
        
        [DataMember()]
        public bool ProcessPeriodically
        {
            get
            {
                return this.ProcessPeriodicallyField;
            }
            set
            {
                this.ProcessPeriodicallyField = value;
            }
        }
        
        [DataMember()]
        public bool ProcessTime
        {
            get
            {
                return this.ProcessTimeField;
            }
            set
            {
                this.ProcessTimeField = value;
            }
        }
        
        [DataMember()]
        public bool Recipients
        {
            get
            {
                return this.RecipientsField;
            }
            set
            {
                this.RecipientsField = value;
            }
        }
        
        [DataMember()]
        public ResourceExceptionExRecipientDetailsPropertyOptions RecipientsPropertyOptions
        {
            get
            {
                return this.RecipientsPropertyOptionsField;
            }
            set
            {
                this.RecipientsPropertyOptionsField = value;
            }
        }
        
        [DataMember()]
        public bool RequiresAcknowledgement
        {
            get
            {
                return this.RequiresAcknowledgementField;
            }
            set
            {
                this.RequiresAcknowledgementField = value;
            }
        }
        
        [DataMember()]
        public bool RuleType_Type
        {
            get
            {
                return this.RuleType_TypeField;
            }
            set
            {
                this.RuleType_TypeField = value;
            }
        }
        
        [DataMember()]
        public bool SpecialFunction
        {
            get
            {
                return this.SpecialFunctionField;
            }
            set
            {
                this.SpecialFunctionField = value;
            }
        }
        
        [DataMember()]
        public bool TextMessageRecipients
        {
            get
            {
                return this.TextMessageRecipientsField;
            }
            set
            {
                this.TextMessageRecipientsField = value;
            }
        }
        
        [DataMember()]
        public bool WorldTimeZone_TimeZone
        {
            get
            {
                return this.WorldTimeZone_TimeZoneField;
            }
            set
            {
                this.WorldTimeZone_TimeZoneField = value;
            }
        }
        
        [DataMember()]
        public bool ProcessActions
        {
            get
            {
                return this.ProcessOnEventFlags_ProcessActions;
            }
            set
            {
                this.ProcessOnEventFlags_ProcessActions = value;
            }
        }
        
        [DataMember()]
        public bool Type
        {
            get
            {
                return this.RuleType_Type;
            }
            set
            {
                this.RuleType_Type = value;
            }
        }
        
        [DataMember()]
        public bool TimeZone
        {
            get
            {
                return this.WorldTimeZone_TimeZone;
            }
            set
            {
                this.WorldTimeZone_TimeZone = value;
            }
        }
    }
}
