/*
 * Extends PropertyOptions with seventeen boolean switches, one for each named routing goal factor.
 * It is nested under StrategicPassAttributesPropertyOptions through that class's GoalsOptions
 * property. The class holds no nested objects and no aliases: each public property reads and
 * writes exactly one private field, and only the properties are data members. Values start false
 * and change only through the setters, with no validation and no dependence between members, so
 * any order of calls gives the same result.
 */
namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="StrategicRoutingGoalsPropertyOptions", Namespace="http://fenrario.example/apex/DataContracts/")]
    [global::System.SerializableAttribute()]
    public partial class StrategicRoutingGoalsPropertyOptions : PropertyOptions {
        
        /// <summary>
        /// OptionalField, present on every field here, lets a formatter stream that lacks the field
        /// deserialize with it false. That path names its entries by field, so the Field suffix is
        /// part of the stored name.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BalanceCapacityUtilizationBetweenTerritoriesFactorField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BalanceCapacityUtilizationWithinTerritoriesFactorField;
        
        /// <summary>
        /// This name ends in Factors, plural, unlike its neighbours. The wire element is
        /// BalanceLoadBetweenTerritoriesFactors exactly, so a peer must use that spelling.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BalanceLoadBetweenTerritoriesFactorsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BalanceLoadWithinTerritoriesFactorField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BalanceNumberOfOrderGroupsBetweenTerritoriesFactorField;
        
        /// <summary>
        /// This name uses Stop where its Within counterpart uses Stops. The element is written
        /// under this exact spelling, and renaming it to match would change the contract.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BalanceNumberOfStopBetweenTerritoriesFactorField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BalanceNumberOfStopsWithinTerritoriesFactorField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BalanceRunTimeBetweenTerritoriesFactorField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BalanceRunTimeWithinTerritoriesFactorField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BalanceServiceTimeBetweenTerritoriesFactorField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BalanceServiceTimeWithinTerritoriesFactorField;
        
        /// <summary>
        /// ClusteredTerritoriesFactor and RouteClusteringFactor are separate switches, stored and
        /// written independently.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ClusteredTerritoriesFactorField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EvenServiceGapsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MissedTimeWindowEarlyFactorField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MissedTimeWindowLateFactorField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PreferredRunTimeFactorField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RouteClusteringFactorField;
        
        /// <summary>
        /// Each property is a DataMember with no Name or Order, so its element is named after the
        /// property, and this class's elements follow the base class's elements in alphabetical
        /// order. Declaration order already matches, running from
        /// BalanceCapacityUtilizationBetweenTerritoriesFactor to RouteClusteringFactor.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool BalanceCapacityUtilizationBetweenTerritoriesFactor {
            // Returns false unless set, including after reading a payload that omitted this
            // element, since DataMember leaves IsRequired off.
            get {
                return this.BalanceCapacityUtilizationBetweenTerritoriesFactorField;
            }
            // Stores the value as given. EmitDefaultValue stays on, so false is written too, and a
            // reader cannot tell an explicit false from an untouched switch.
            set {
                this.BalanceCapacityUtilizationBetweenTerritoriesFactorField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool BalanceCapacityUtilizationWithinTerritoriesFactor {
            get {
                return this.BalanceCapacityUtilizationWithinTerritoriesFactorField;
            }
            set {
                this.BalanceCapacityUtilizationWithinTerritoriesFactorField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool BalanceLoadBetweenTerritoriesFactors {
            get {
                return this.BalanceLoadBetweenTerritoriesFactorsField;
            }
            set {
                this.BalanceLoadBetweenTerritoriesFactorsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool BalanceLoadWithinTerritoriesFactor {
            get {
                return this.BalanceLoadWithinTerritoriesFactorField;
            }
            set {
                this.BalanceLoadWithinTerritoriesFactorField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool BalanceNumberOfOrderGroupsBetweenTerritoriesFactor {
            get {
                return this.BalanceNumberOfOrderGroupsBetweenTerritoriesFactorField;
            }
            set {
                this.BalanceNumberOfOrderGroupsBetweenTerritoriesFactorField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool BalanceNumberOfStopBetweenTerritoriesFactor {
            get {
                return this.BalanceNumberOfStopBetweenTerritoriesFactorField;
            }
            set {
                this.BalanceNumberOfStopBetweenTerritoriesFactorField = value;
            }
        }
        
        /// <summary>
        /// BalanceNumberOfStopBetweenTerritoriesFactor sorts ahead of this member because uppercase
        /// 'B' comes before lowercase 's' at the first character where the names differ.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool BalanceNumberOfStopsWithinTerritoriesFactor {
            get {
                return this.BalanceNumberOfStopsWithinTerritoriesFactorField;
            }
            set {
                this.BalanceNumberOfStopsWithinTerritoriesFactorField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool BalanceRunTimeBetweenTerritoriesFactor {
            get {
                return this.BalanceRunTimeBetweenTerritoriesFactorField;
            }
            set {
                this.BalanceRunTimeBetweenTerritoriesFactorField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool BalanceRunTimeWithinTerritoriesFactor {
            get {
                return this.BalanceRunTimeWithinTerritoriesFactorField;
            }
            set {
                this.BalanceRunTimeWithinTerritoriesFactorField = value;
            }
        }
        
        /// <summary>
        /// Between and Within members form pairs for capacity utilization, load, run time, service
        /// time and stops; each member of a pair is set and written on its own.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool BalanceServiceTimeBetweenTerritoriesFactor {
            get {
                return this.BalanceServiceTimeBetweenTerritoriesFactorField;
            }
            set {
                this.BalanceServiceTimeBetweenTerritoriesFactorField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool BalanceServiceTimeWithinTerritoriesFactor {
            get {
                return this.BalanceServiceTimeWithinTerritoriesFactorField;
            }
            set {
                this.BalanceServiceTimeWithinTerritoriesFactorField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ClusteredTerritoriesFactor {
            get {
                return this.ClusteredTerritoriesFactorField;
            }
            set {
                this.ClusteredTerritoriesFactorField = value;
            }
        }
        
        /// <summary>
        /// EvenServiceGaps has no Factor suffix, unlike its neighbours, but it is still one bool
        /// serialized like the rest.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool EvenServiceGaps {
            get {
                return this.EvenServiceGapsField;
            }
            set {
                this.EvenServiceGapsField = value;
            }
        }
        
        /// <summary>
        /// MissedTimeWindowEarlyFactor precedes MissedTimeWindowLateFactor on the wire because 'E'
        /// sorts before 'L'.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool MissedTimeWindowEarlyFactor {
            get {
                return this.MissedTimeWindowEarlyFactorField;
            }
            set {
                this.MissedTimeWindowEarlyFactorField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool MissedTimeWindowLateFactor {
            get {
                return this.MissedTimeWindowLateFactorField;
            }
            set {
                this.MissedTimeWindowLateFactorField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreferredRunTimeFactor {
            get {
                return this.PreferredRunTimeFactorField;
            }
            set {
                this.PreferredRunTimeFactorField = value;
            }
        }
        
        /// <summary>
        /// RouteClusteringFactor sorts last and is the final element this class writes. A member
        /// added later must go at its alphabetical place to keep declaration order and wire order
        /// aligned.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouteClusteringFactor {
            get {
                return this.RouteClusteringFactorField;
            }
            set {
                this.RouteClusteringFactorField = value;
            }
        }
    }
}
