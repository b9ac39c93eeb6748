#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MoveUnassignedOrdersToSessionResult", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class MoveUnassignedOrdersToSessionResult : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.TimeSpan> EstimatedTimeRemainingField;
        
        [System.Runtime.Serialization.OptionalField()]
        private MoveUnassignedOrderToSessionFailure[] FailuresField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int OrdersFailedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int OrdersProcessedField;
        
        [System.Runtime.Serialization.OptionalField()]
        private int OrdersTotalField;
        
        [System.Runtime.Serialization.OptionalField()]
        private double PercentCompleteField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> EstimatedTimeRemaining {
            get {
                return this.EstimatedTimeRemainingField;
            }
            set {
                this.EstimatedTimeRemainingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MoveUnassignedOrderToSessionFailure[] Failures {
            get {
                return this.FailuresField;
            }
            set {
                this.FailuresField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OrdersFailed {
            get {
                return this.OrdersFailedField;
            }
            set {
                this.OrdersFailedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OrdersProcessed {
            get {
                return this.OrdersProcessedField;
            }
            set {
                this.OrdersProcessedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OrdersTotal {
            get {
                return this.OrdersTotalField;
            }
            set {
                this.OrdersTotalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double PercentComplete {
            get {
                return this.PercentCompleteField;
            }
            set {
                this.PercentCompleteField = value;
            }
        }
    }
}
