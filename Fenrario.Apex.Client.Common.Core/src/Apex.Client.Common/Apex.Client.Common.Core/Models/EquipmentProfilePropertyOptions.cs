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
    [DataContract(Name="EquipmentProfilePropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class EquipmentProfilePropertyOptions : VisibleInMultipleRegionsAggregateRootEntityPropertyOptions
    {
        
        [OptionalField()]
        private bool DescriptionField;
        
        [OptionalField()]
        private bool EnableMobileSpeedingAlertsField;
        
        [OptionalField()]
        private bool EnablePowerTakeOffField;
        
        [OptionalField()]
        private bool ExcessiveOverSpeedMinimumDurationField;
        
        [OptionalField()]
        private bool ExcessiveOverSpeedThresholdField;
        
        [OptionalField()]
        private bool IdentifierField;
        
        [OptionalField()]
        private bool IsDeletedField;
        
        [OptionalField()]
        private bool MaxCooldownTimeField;
        
        [OptionalField()]
        private bool MaxWarmupTimeField;
        
        [OptionalField()]
        private bool MinCooldownTimeField;
        
        [OptionalField()]
        private bool MinWarmupTimeField;
        
        [OptionalField()]
        private bool MobileSpeedingAlertMaxRepeatsField;
        
        [OptionalField()]
        private bool MobileSpeedingAlertRepeatIntervalField;
        
        [OptionalField()]
        private bool OverSpeedMinimumDurationField;
        
        [OptionalField()]
        private bool OverSpeedThresholdField;
        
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
        public bool EnableMobileSpeedingAlerts
        {
            get
            {
                return this.EnableMobileSpeedingAlertsField;
            }
            set
            {
                this.EnableMobileSpeedingAlertsField = value;
            }
        }
        
        [DataMember()]
        public bool EnablePowerTakeOff
        {
            get
            {
                return this.EnablePowerTakeOffField;
            }
            set
            {
                this.EnablePowerTakeOffField = value;
            }
        }
        
        [DataMember()]
        public bool ExcessiveOverSpeedMinimumDuration
        {
            get
            {
                return this.ExcessiveOverSpeedMinimumDurationField;
            }
            set
            {
                this.ExcessiveOverSpeedMinimumDurationField = value;
            }
        }
        
        [DataMember()]
        public bool ExcessiveOverSpeedThreshold
        {
            get
            {
                return this.ExcessiveOverSpeedThresholdField;
            }
            set
            {
                this.ExcessiveOverSpeedThresholdField = value;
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
        public bool MaxCooldownTime
        {
            get
            {
                return this.MaxCooldownTimeField;
            }
            set
            {
                this.MaxCooldownTimeField = value;
            }
        }
        
        [DataMember()]
        public bool MaxWarmupTime
        {
            get
            {
                return this.MaxWarmupTimeField;
            }
            set
            {
                this.MaxWarmupTimeField = value;
            }
        }
        
        [DataMember()]
        public bool MinCooldownTime
        {
            get
            {
                return this.MinCooldownTimeField;
            }
            set
            {
                this.MinCooldownTimeField = value;
            }
        }
        
        [DataMember()]
        public bool MinWarmupTime
        {
            get
            {
                return this.MinWarmupTimeField;
            }
            set
            {
                this.MinWarmupTimeField = value;
            }
        }
        
        [DataMember()]
        public bool MobileSpeedingAlertMaxRepeats
        {
            get
            {
                return this.MobileSpeedingAlertMaxRepeatsField;
            }
            set
            {
                this.MobileSpeedingAlertMaxRepeatsField = value;
            }
        }
        
        [DataMember()]
        public bool MobileSpeedingAlertRepeatInterval
        {
            get
            {
                return this.MobileSpeedingAlertRepeatIntervalField;
            }
            set
            {
                this.MobileSpeedingAlertRepeatIntervalField = value;
            }
        }
        
        [DataMember()]
        public bool OverSpeedMinimumDuration
        {
            get
            {
                return this.OverSpeedMinimumDurationField;
            }
            set
            {
                this.OverSpeedMinimumDurationField = value;
            }
        }
        
        [DataMember()]
        public bool OverSpeedThreshold
        {
            get
            {
                return this.OverSpeedThresholdField;
            }
            set
            {
                this.OverSpeedThresholdField = value;
            }
        }
    }
}
