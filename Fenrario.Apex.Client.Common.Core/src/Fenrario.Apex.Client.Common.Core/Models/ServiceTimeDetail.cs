namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceTimeDetail", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LayoverLocationServiceTimeDetail))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OrderClassifiedServiceTimeDetail))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServiceLocationServiceTimeDetail))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SKUServiceTimeDetail))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ServiceTimeTypeServiceTimeDetail))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DepotServiceTimeDetail))]
    public class ServiceTimeDetail : Fenrario.Apex.Client.Common.Core.Models.DomainEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan BulkFixedHelperField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan BulkFixedNonHelperField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DayOfWeekFlags_DaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan FixedHelperField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan FixedNonHelperField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan PerUnitBulkVariableHelperField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan PerUnitBulkVariableNonHelperField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan PerUnitVariableHelperField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan PerUnitVariableNonHelperField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan BulkFixedHelper {
            get {
                return this.BulkFixedHelperField;
            }
            set {
                this.BulkFixedHelperField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan BulkFixedNonHelper {
            get {
                return this.BulkFixedNonHelperField;
            }
            set {
                this.BulkFixedNonHelperField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DayOfWeekFlags_Days {
            get {
                return this.DayOfWeekFlags_DaysField;
            }
            set {
                this.DayOfWeekFlags_DaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan FixedHelper {
            get {
                return this.FixedHelperField;
            }
            set {
                this.FixedHelperField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan FixedNonHelper {
            get {
                return this.FixedNonHelperField;
            }
            set {
                this.FixedNonHelperField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan PerUnitBulkVariableHelper {
            get {
                return this.PerUnitBulkVariableHelperField;
            }
            set {
                this.PerUnitBulkVariableHelperField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan PerUnitBulkVariableNonHelper {
            get {
                return this.PerUnitBulkVariableNonHelperField;
            }
            set {
                this.PerUnitBulkVariableNonHelperField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan PerUnitVariableHelper {
            get {
                return this.PerUnitVariableHelperField;
            }
            set {
                this.PerUnitVariableHelperField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan PerUnitVariableNonHelper {
            get {
                return this.PerUnitVariableNonHelperField;
            }
            set {
                this.PerUnitVariableNonHelperField = value;
            }
        }
        public ServiceTimeDetail() {
            this.Days = DayOfWeekFlags.All;
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DayOfWeekFlags Days {
            get {
                DayOfWeekFlags days;
                System.Enum.TryParse<DayOfWeekFlags>(this.DayOfWeekFlags_Days, out days);
                return days;
            }
            set {
                this.DayOfWeekFlags_Days = value.ToString();
            }
        }

        public static Fenrario.Apex.Client.Common.Core.Validation.DaysOfWeekValidationRule DaysOfWeekValidator = new Fenrario.Apex.Client.Common.Core.Validation.DaysOfWeekValidationRule {
            Required = true,
            ValidatedProperty = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.DaysOfTheWeekCaption
        };
        public static Fenrario.Apex.Client.Common.Core.Validation.FixedServiceTimeValidationRule FixedNonHelperServiceTimeValidator = new Fenrario.Apex.Client.Common.Core.Validation.FixedServiceTimeValidationRule {
            ValidatedProperty = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.FixedNonHelperCaption
        };
        public static Fenrario.Apex.Client.Common.Core.Validation.FixedServiceTimeValidationRule FixedHelperServiceTimeValidator = new Fenrario.Apex.Client.Common.Core.Validation.FixedServiceTimeValidationRule {
            ValidatedProperty = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.FixedHelperCaption
        };
        public static Fenrario.Apex.Client.Common.Core.Validation.VariableServiceTimeValidationRule VariableNonHelperServiceTimeValidator = new Fenrario.Apex.Client.Common.Core.Validation.VariableServiceTimeValidationRule {
            ValidatedProperty = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.VariableNonHelperCaption
        };
        public static Fenrario.Apex.Client.Common.Core.Validation.VariableServiceTimeValidationRule VariableHelperServiceTimeValidator = new Fenrario.Apex.Client.Common.Core.Validation.VariableServiceTimeValidationRule {
            ValidatedProperty = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.VariableHelperCaption
        };
        public static Fenrario.Apex.Client.Common.Core.Validation.FixedServiceTimeValidationRule BulkFixedNonHelperServiceTimeValidator = new Fenrario.Apex.Client.Common.Core.Validation.FixedServiceTimeValidationRule {
            ValidatedProperty = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.BulkFixedNonHelperCaption
        };
        public static Fenrario.Apex.Client.Common.Core.Validation.FixedServiceTimeValidationRule BulkFixedHelperServiceTimeValidator = new Fenrario.Apex.Client.Common.Core.Validation.FixedServiceTimeValidationRule {
            ValidatedProperty = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.BulkFixedHelperCaption
        };
        public static Fenrario.Apex.Client.Common.Core.Validation.VariableServiceTimeValidationRule BulkVariableNonHelperServiceTimeValidator = new Fenrario.Apex.Client.Common.Core.Validation.VariableServiceTimeValidationRule {
            ValidatedProperty = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.BulkVariableNonHelperCaption
        };
        public static Fenrario.Apex.Client.Common.Core.Validation.VariableServiceTimeValidationRule BulkVariableHelperServiceTimeValidator = new Fenrario.Apex.Client.Common.Core.Validation.VariableServiceTimeValidationRule {
            ValidatedProperty = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.BulkVariableHelperCaption
        };
    }
}
