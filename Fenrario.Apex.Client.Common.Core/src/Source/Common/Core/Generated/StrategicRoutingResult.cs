namespace Fenrario.Apex.Client.Common.Core.Models {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StrategicRoutingResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class StrategicRoutingResult : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan LongestRunTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int NumberOfOrdersNotRoutedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int NumberOfOrdersRoutedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int NumberOfRoutesCreatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int NumberOfRoutesDeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int NumberOfRoutesModifiedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteConstraintFlags_ConstraintsEncounteredField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan ShortestRunTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TotalCostField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Base.Measurement.Distance TotalDistanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan TotalMissedTimeWindowDurationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TotalNumberOfMissedTimeWindowsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan TotalRunTimeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan LongestRunTime {
            get {
                return this.LongestRunTimeField;
            }
            set {
                this.LongestRunTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfOrdersNotRouted {
            get {
                return this.NumberOfOrdersNotRoutedField;
            }
            set {
                this.NumberOfOrdersNotRoutedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfOrdersRouted {
            get {
                return this.NumberOfOrdersRoutedField;
            }
            set {
                this.NumberOfOrdersRoutedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfRoutesCreated {
            get {
                return this.NumberOfRoutesCreatedField;
            }
            set {
                this.NumberOfRoutesCreatedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfRoutesDeleted {
            get {
                return this.NumberOfRoutesDeletedField;
            }
            set {
                this.NumberOfRoutesDeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfRoutesModified {
            get {
                return this.NumberOfRoutesModifiedField;
            }
            set {
                this.NumberOfRoutesModifiedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteConstraintFlags_ConstraintsEncountered {
            get {
                return this.RouteConstraintFlags_ConstraintsEncounteredField;
            }
            set {
                this.RouteConstraintFlags_ConstraintsEncounteredField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan ShortestRunTime {
            get {
                return this.ShortestRunTimeField;
            }
            set {
                this.ShortestRunTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TotalCost {
            get {
                return this.TotalCostField;
            }
            set {
                this.TotalCostField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Base.Measurement.Distance TotalDistance {
            get {
                return this.TotalDistanceField;
            }
            set {
                this.TotalDistanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan TotalMissedTimeWindowDuration {
            get {
                return this.TotalMissedTimeWindowDurationField;
            }
            set {
                this.TotalMissedTimeWindowDurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TotalNumberOfMissedTimeWindows {
            get {
                return this.TotalNumberOfMissedTimeWindowsField;
            }
            set {
                this.TotalNumberOfMissedTimeWindowsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan TotalRunTime {
            get {
                return this.TotalRunTimeField;
            }
            set {
                this.TotalRunTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.RouteConstraintFlags ConstraintsEncountered {
            get {
                Fenrario.Apex.Client.Common.Core.Models.RouteConstraintFlags enum_value;
                Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.RouteConstraintFlags>(this.RouteConstraintFlags_ConstraintsEncountered,out enum_value);
                return enum_value;
            }
            set {
                this.RouteConstraintFlags_ConstraintsEncountered = ((Fenrario.Apex.Client.Common.Core.Models.RouteConstraintFlags)(value)).ToString();
            }
        }
    }
}
