/*
 * Extends PropertyOptions with boolean switches for strategic pass attributes and one nested
 * StrategicRoutingGoalsPropertyOptions object. Instances are reached from
 * StrategicPassTemplatePropertyOptions through its StrategicAttributesOptions property.
 * RouteCreationMethod has no field of its own and passes through to
 * TerritoryLayoutMethod_RouteCreationMethod, so both names expose one value and both are written
 * when serialized. Every other member is stored and serialized on its own, with no call order
 * required.
 */
namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="StrategicPassAttributesPropertyOptions", Namespace="http://fenrario.example/apex/DataContracts/")]
    [global::System.SerializableAttribute()]
    public partial class StrategicPassAttributesPropertyOptions : PropertyOptions {
        
        /// <summary>
        /// OptionalField on each field lets a formatter stream that lacks the field deserialize
        /// with it false, or null for GoalsOptions.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DailyLoadPercentagesField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GoalsField;
        
        /// <summary>
        /// Holds a reference to the nested goals options. It is null until set, the getter returns
        /// the same instance, and a null value is written as a nil element.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private StrategicRoutingGoalsPropertyOptions GoalsOptionsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IgnoreDayAnchoringField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IgnoreWeekAnchoringField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MaximumRunTimeOverrideByDayOfWeekField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MaximumTravelTimeOverrideByDayOfWeekField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PreferredRunTimeOverrideByDayOfWeekField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RouteBalancingSizeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StartTimeOverrideByDayOfWeekField;
        
        /// <summary>
        /// Backs both TerritoryLayoutMethod_RouteCreationMethod and the RouteCreationMethod alias.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TerritoryLayoutMethod_RouteCreationMethodField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool DailyLoadPercentages {
            get {
                return this.DailyLoadPercentagesField;
            }
            set {
                this.DailyLoadPercentagesField = value;
            }
        }
        
        /// <summary>
        /// Goals and GoalsOptions are set independently; setting one leaves the other unchanged, so
        /// this class accepts Goals true with GoalsOptions null, and the reverse.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Goals {
            get {
                return this.GoalsField;
            }
            set {
                this.GoalsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public StrategicRoutingGoalsPropertyOptions GoalsOptions {
            get {
                return this.GoalsOptionsField;
            }
            set {
                this.GoalsOptionsField = value;
            }
        }
        
        /// <summary>
        /// IgnoreDayAnchoring precedes IgnoreWeekAnchoring on the wire because 'D' sorts before
        /// 'W'. Declaration order matches the serializer's alphabetical order for every member
        /// except the alias.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IgnoreDayAnchoring {
            get {
                return this.IgnoreDayAnchoringField;
            }
            set {
                this.IgnoreDayAnchoringField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IgnoreWeekAnchoring {
            get {
                return this.IgnoreWeekAnchoringField;
            }
            set {
                this.IgnoreWeekAnchoringField = value;
            }
        }
        
        /// <summary>
        /// Each OverrideByDayOfWeek member is a single bool covering the whole property, with no
        /// per-day entries in this class.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool MaximumRunTimeOverrideByDayOfWeek {
            get {
                return this.MaximumRunTimeOverrideByDayOfWeekField;
            }
            set {
                this.MaximumRunTimeOverrideByDayOfWeekField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool MaximumTravelTimeOverrideByDayOfWeek {
            get {
                return this.MaximumTravelTimeOverrideByDayOfWeekField;
            }
            set {
                this.MaximumTravelTimeOverrideByDayOfWeekField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreferredRunTimeOverrideByDayOfWeek {
            get {
                return this.PreferredRunTimeOverrideByDayOfWeekField;
            }
            set {
                this.PreferredRunTimeOverrideByDayOfWeekField = value;
            }
        }
        
        /// <summary>
        /// RouteCreationMethod is placed on the wire right after RouteBalancingSize, because 'B'
        /// sorts before 'C', even though it is declared last.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouteBalancingSize {
            get {
                return this.RouteBalancingSizeField;
            }
            set {
                this.RouteBalancingSizeField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool StartTimeOverrideByDayOfWeek {
            get {
                return this.StartTimeOverrideByDayOfWeekField;
            }
            set {
                this.StartTimeOverrideByDayOfWeekField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool TerritoryLayoutMethod_RouteCreationMethod {
            get {
                return this.TerritoryLayoutMethod_RouteCreationMethodField;
            }
            set {
                this.TerritoryLayoutMethod_RouteCreationMethodField = value;
            }
        }
        
        /// <summary>
        /// An alias with no field: get and set go through
        /// TerritoryLayoutMethod_RouteCreationMethod. It sorts first on the wire, because 'R' comes
        /// before 'T'. So when a payload carries both names with different values, the
        /// TerritoryLayoutMethod_RouteCreationMethod element is read later and its value is kept.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouteCreationMethod {
            get {
                return this.TerritoryLayoutMethod_RouteCreationMethod;
            }
            set {
                this.TerritoryLayoutMethod_RouteCreationMethod = value;
            }
        }
    }
}
