namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <summary>
    /// There are no comments for EquipmentMaintenancePlanPropertyOptions in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="EquipmentMaintenancePlanPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class EquipmentMaintenancePlanPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.VisibleInMultipleRegionsAggregateRootEntityPropertyOptions {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EquipmentTypeEntityKeysField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ScheduleByDistanceField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ScheduleByDistanceValueField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ScheduleByEngineHoursField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ScheduleByEngineHoursValueField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ScheduleByMonthsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ScheduleByMonthsValueField;
        
        /// <summary>
        /// There are no comments for Description in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for EquipmentTypeEntityKeys in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool EquipmentTypeEntityKeys {
            get {
                return this.EquipmentTypeEntityKeysField;
            }
            set {
                this.EquipmentTypeEntityKeysField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for Identifier in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for IsDeleted in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ScheduleByDistance in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScheduleByDistance {
            get {
                return this.ScheduleByDistanceField;
            }
            set {
                this.ScheduleByDistanceField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ScheduleByDistanceValue in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScheduleByDistanceValue {
            get {
                return this.ScheduleByDistanceValueField;
            }
            set {
                this.ScheduleByDistanceValueField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ScheduleByEngineHours in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScheduleByEngineHours {
            get {
                return this.ScheduleByEngineHoursField;
            }
            set {
                this.ScheduleByEngineHoursField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ScheduleByEngineHoursValue in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScheduleByEngineHoursValue {
            get {
                return this.ScheduleByEngineHoursValueField;
            }
            set {
                this.ScheduleByEngineHoursValueField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ScheduleByMonths in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScheduleByMonths {
            get {
                return this.ScheduleByMonthsField;
            }
            set {
                this.ScheduleByMonthsField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ScheduleByMonthsValue in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ScheduleByMonthsValue {
            get {
                return this.ScheduleByMonthsValueField;
            }
            set {
                this.ScheduleByMonthsValueField = value;
            }
        }
    }
}
