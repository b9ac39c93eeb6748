namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <summary>
    /// The property options for a <see cref="ServicePatternSet"/>.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServicePatternSetPropertyOptions", Namespace="http://fenrario.example/apex/DataContracts/")]
    public class ServicePatternSetPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.BusinessUnitBasedAggregateRootEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ColorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LevelsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfTimeUnitsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServicePatternType_PatternTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TimeUnit_TimeUnitTypeField;
        
        /// <summary>
        /// Gets or sets a value indicating whether Color should be returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Color {
            get {
                return this.ColorField;
            }
            set {
                this.ColorField = value;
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
        /// Gets or sets a value indicating whether Levels should be returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Levels {
            get {
                return this.LevelsField;
            }
            set {
                this.LevelsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether NumberOfTimeUnits should be returned.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NumberOfTimeUnits {
            get {
                return this.NumberOfTimeUnitsField;
            }
            set {
                this.NumberOfTimeUnitsField = value;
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
