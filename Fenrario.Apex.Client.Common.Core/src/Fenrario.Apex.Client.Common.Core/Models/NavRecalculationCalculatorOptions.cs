using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NavRecalculationCalculatorOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class NavRecalculationCalculatorOptions : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ApplyToLocalRoadsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AvoidDirtRoadsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AvoidLocalRoadShortcutsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AvoidTollwaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AvoidUTurnsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime CalculationTimestampField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IgnoreLegalRestrictionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> LeftTurnsExtraTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> LeftTurnsPenaltyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NetworkHazmatTypeFlags_HazmatTypeFlagsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Coordinate OriginCoordinateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PreferBelbemexRoadsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PreferTruckingRoadsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> RightTurnsExtraTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> RightTurnsPenaltyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShortestDistanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseHistoricTrafficSpeedsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseRealTimeTrafficSpeedsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseVehicleHeadingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Angle VehicleHeadingField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ApplyToLocalRoads {
            get {
                return this.ApplyToLocalRoadsField;
            }
            set {
                this.ApplyToLocalRoadsField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AvoidDirtRoads {
            get {
                return this.AvoidDirtRoadsField;
            }
            set {
                this.AvoidDirtRoadsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AvoidLocalRoadShortcuts {
            get {
                return this.AvoidLocalRoadShortcutsField;
            }
            set {
                this.AvoidLocalRoadShortcutsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AvoidTollways {
            get {
                return this.AvoidTollwaysField;
            }
            set {
                this.AvoidTollwaysField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AvoidUTurns {
            get {
                return this.AvoidUTurnsField;
            }
            set {
                this.AvoidUTurnsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CalculationTimestamp {
            get {
                return this.CalculationTimestampField;
            }
            set {
                this.CalculationTimestampField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IgnoreLegalRestrictions {
            get {
                return this.IgnoreLegalRestrictionsField;
            }
            set {
                this.IgnoreLegalRestrictionsField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> LeftTurnsExtraTime {
            get {
                return this.LeftTurnsExtraTimeField;
            }
            set {
                this.LeftTurnsExtraTimeField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> LeftTurnsPenalty {
            get {
                return this.LeftTurnsPenaltyField;
            }
            set {
                this.LeftTurnsPenaltyField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NetworkHazmatTypeFlags_HazmatTypeFlags {
            get {
                return this.NetworkHazmatTypeFlags_HazmatTypeFlagsField;
            }
            set {
                this.NetworkHazmatTypeFlags_HazmatTypeFlagsField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate OriginCoordinate {
            get {
                return this.OriginCoordinateField;
            }
            set {
                this.OriginCoordinateField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreferBelbemexRoads {
            get {
                return this.PreferBelbemexRoadsField;
            }
            set {
                this.PreferBelbemexRoadsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreferTruckingRoads {
            get {
                return this.PreferTruckingRoadsField;
            }
            set {
                this.PreferTruckingRoadsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> RightTurnsExtraTime {
            get {
                return this.RightTurnsExtraTimeField;
            }
            set {
                this.RightTurnsExtraTimeField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> RightTurnsPenalty {
            get {
                return this.RightTurnsPenaltyField;
            }
            set {
                this.RightTurnsPenaltyField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShortestDistance {
            get {
                return this.ShortestDistanceField;
            }
            set {
                this.ShortestDistanceField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseHistoricTrafficSpeeds {
            get {
                return this.UseHistoricTrafficSpeedsField;
            }
            set {
                this.UseHistoricTrafficSpeedsField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseRealTimeTrafficSpeeds {
            get {
                return this.UseRealTimeTrafficSpeedsField;
            }
            set {
                this.UseRealTimeTrafficSpeedsField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseVehicleHeading {
            get {
                return this.UseVehicleHeadingField;
            }
            set {
                this.UseVehicleHeadingField = value;
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Angle VehicleHeading {
            get {
                return this.VehicleHeadingField;
            }
            set {
                this.VehicleHeadingField = value;
            }
        }


        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkHazmatTypeFlags HazmatTypeFlags { 
            get {
                NetworkHazmatTypeFlags result;
                Enum.TryParse(NetworkHazmatTypeFlags_HazmatTypeFlags, out result);
                return result;
            }
            set {
                NetworkHazmatTypeFlags_HazmatTypeFlags = value.ToString(); 
            }
        }
    }
}
