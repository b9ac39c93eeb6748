#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NetworkArcTravelInfoPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class NetworkArcTravelInfoPropertyOptions : PropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ImportanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsLoadableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsTollRoadField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NominalSpeedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TravelDirectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TravelRulesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WeeklyTravelSpeedsField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Importance {
            get {
                return ImportanceField;
            }
            set {
                ImportanceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEnabled {
            get {
                return IsEnabledField;
            }
            set {
                IsEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLoadable {
            get {
                return IsLoadableField;
            }
            set {
                IsLoadableField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsTollRoad {
            get {
                return IsTollRoadField;
            }
            set {
                IsTollRoadField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NominalSpeed {
            get {
                return NominalSpeedField;
            }
            set {
                NominalSpeedField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TravelDirection {
            get {
                return TravelDirectionField;
            }
            set {
                TravelDirectionField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TravelRules {
            get {
                return TravelRulesField;
            }
            set {
                TravelRulesField = value;
            }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WeeklyTravelSpeeds {
            get {
                return WeeklyTravelSpeedsField;
            }
            set {
                WeeklyTravelSpeedsField = value;
            }
        }
    }
}

#pragma warning restore 1591
