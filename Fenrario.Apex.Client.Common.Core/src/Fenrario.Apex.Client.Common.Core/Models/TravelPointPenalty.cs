using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "TravelPointPenalty", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class TravelPointPenalty : DataTransferObject
    {
        
        [OptionalField()]
        private bool ApplyToLocalRoadsField;
        
        [OptionalField()]
        private Nullable<TimeSpan> LeftTurnExtraTimeField;
        
        [OptionalField()]
        private Nullable<TimeSpan> LeftTurnPenaltyField;
        
        [OptionalField()]
        private Nullable<TimeSpan> RightTurnExtraTimeField;
        
        [OptionalField()]
        private Nullable<TimeSpan> RightTurnPenaltyField;

        [DataMember()]
        public bool ApplyToLocalRoads {
            get {
                return this.ApplyToLocalRoadsField;
            }
            set {
                this.ApplyToLocalRoadsField = value;
            }
        }

        [DataMember()]
        public Nullable<TimeSpan> LeftTurnExtraTime {
            get {
                return this.LeftTurnExtraTimeField;
            }
            set {
                this.LeftTurnExtraTimeField = value;
            }
        }

        [DataMember()]
        public Nullable<TimeSpan> LeftTurnPenalty {
            get {
                return this.LeftTurnPenaltyField;
            }
            set {
                this.LeftTurnPenaltyField = value;
            }
        }

        [DataMember()]
        public Nullable<TimeSpan> RightTurnExtraTime {
            get {
                return this.RightTurnExtraTimeField;
            }
            set {
                this.RightTurnExtraTimeField = value;
            }
        }

        [DataMember()]
        public Nullable<TimeSpan> RightTurnPenalty {
            get {
                return this.RightTurnPenaltyField;
            }
            set {
                this.RightTurnPenaltyField = value;
            }
        }
    }
}
