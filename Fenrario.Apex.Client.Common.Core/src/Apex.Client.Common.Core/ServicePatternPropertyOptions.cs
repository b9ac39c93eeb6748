namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <summary>
    /// The property options for a <see cref="ServicePattern"/>.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServicePatternPropertyOptions", Namespace="http://fenrario.example/apex/DataContracts/")]
    public class ServicePatternPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.BusinessUnitBasedAggregateRootEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DayOfWeekFlags_DaysOfWeekField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfTimeUnitsInPatternField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfVisitsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfWeeksInPatternField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PercentQuantitiesPerVisitField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServicePatternType_PatternTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TimeUnit_TimeUnitTypeField;
        
        /// <summary>
        /// Gets or sets a value indicating whether DayOfWeekFlags_DaysOfWeek should be
        /// returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DayOfWeekFlags_DaysOfWeek {
            get {
                return this.DayOfWeekFlags_DaysOfWeekField;
            }
            set {
                this.DayOfWeekFlags_DaysOfWeekField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether Description should be returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether Identifier should be returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether IsDeleted should be returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDeleted {
            get {
                return this.IsDeletedField;
            }
            set {
                this.IsDeletedField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether NumberOfTimeUnitsInPattern should be
        /// returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NumberOfTimeUnitsInPattern {
            get {
                return this.NumberOfTimeUnitsInPatternField;
            }
            set {
                this.NumberOfTimeUnitsInPatternField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether NumberOfVisits should be returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NumberOfVisits {
            get {
                return this.NumberOfVisitsField;
            }
            set {
                this.NumberOfVisitsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether NumberOfWeeksInPattern should be
        /// returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NumberOfWeeksInPattern {
            get {
                return this.NumberOfWeeksInPatternField;
            }
            set {
                this.NumberOfWeeksInPatternField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether PercentQuantitiesPerVisit should be
        /// returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PercentQuantitiesPerVisit {
            get {
                return this.PercentQuantitiesPerVisitField;
            }
            set {
                this.PercentQuantitiesPerVisitField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether ServicePatternType_PatternType should
        /// be returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServicePatternType_PatternType {
            get {
                return this.ServicePatternType_PatternTypeField;
            }
            set {
                this.ServicePatternType_PatternTypeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether TimeUnit_TimeUnitType should be returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TimeUnit_TimeUnitType {
            get {
                return this.TimeUnit_TimeUnitTypeField;
            }
            set {
                this.TimeUnit_TimeUnitTypeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether DaysOfWeek should be returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DaysOfWeek {
            get {
                return this.DayOfWeekFlags_DaysOfWeek;
            }
            set {
                this.DayOfWeekFlags_DaysOfWeek = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether PatternType should be returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PatternType {
            get {
                return this.ServicePatternType_PatternType;
            }
            set {
                this.ServicePatternType_PatternType = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether TimeUnitType should be returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TimeUnitType {
            get {
                return this.TimeUnit_TimeUnitType;
            }
            set {
                this.TimeUnit_TimeUnitType = value;
            }
        }
    }
}
