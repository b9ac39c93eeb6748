namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceTimeDetailPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [KnownType(typeof(OrderClassifiedServiceTimeDetailPropertyOptions))]
    public class ServiceTimeDetailPropertyOptions : DomainEntityPropertyOptions {
        [OptionalField]
        private bool BulkFixedHelperField;
        [OptionalField]
        private bool BulkFixedNonHelperField;
        [OptionalField]
        private bool DayOfWeekFlags_DaysField;
        [OptionalField]
        private bool FixedHelperField;
        [OptionalField]
        private bool FixedNonHelperField;
        [OptionalField]
        private bool PerUnitBulkVariableHelperField;
        [OptionalField]
        private bool PerUnitBulkVariableNonHelperField;
        [OptionalField]
        private bool PerUnitVariableHelperField;
        [OptionalField]
        private bool PerUnitVariableNonHelperField;

        [DataMemberAttribute()]
        public bool BulkFixedHelper {
            get {
                return this.BulkFixedHelperField;
            }
            set {
                this.BulkFixedHelperField = value;
            }
        }

        [DataMemberAttribute()]
        public bool BulkFixedNonHelper {
            get {
                return this.BulkFixedNonHelperField;
            }
            set {
                this.BulkFixedNonHelperField = value;
            }
        }

        [DataMemberAttribute()]
        public bool DayOfWeekFlags_Days {
            get {
                return this.DayOfWeekFlags_DaysField;
            }
            set {
                this.DayOfWeekFlags_DaysField = value;
            }
        }

        [DataMemberAttribute()]
        public bool FixedHelper {
            get {
                return this.FixedHelperField;
            }
            set {
                this.FixedHelperField = value;
            }
        }

        [DataMemberAttribute()]
        public bool FixedNonHelper {
            get {
                return this.FixedNonHelperField;
            }
            set {
                this.FixedNonHelperField = value;
            }
        }

        [DataMemberAttribute()]
        public bool PerUnitBulkVariableHelper {
            get {
                return this.PerUnitBulkVariableHelperField;
            }
            set {
                this.PerUnitBulkVariableHelperField = value;
            }
        }

        [DataMemberAttribute()]
        public bool PerUnitBulkVariableNonHelper {
            get {
                return this.PerUnitBulkVariableNonHelperField;
            }
            set {
                this.PerUnitBulkVariableNonHelperField = value;
            }
        }

        [DataMemberAttribute()]
        public bool PerUnitVariableHelper {
            get {
                return this.PerUnitVariableHelperField;
            }
            set {
                this.PerUnitVariableHelperField = value;
            }
        }

        [DataMemberAttribute()]
        public bool PerUnitVariableNonHelper {
            get {
                return this.PerUnitVariableNonHelperField;
            }
            set {
                this.PerUnitVariableNonHelperField = value;
            }
        }

        [DataMemberAttribute()]
        public bool Days {
            get {
                return this.DayOfWeekFlags_Days;
            }
            set {
                this.DayOfWeekFlags_Days = value;
            }
        }
    }
}
