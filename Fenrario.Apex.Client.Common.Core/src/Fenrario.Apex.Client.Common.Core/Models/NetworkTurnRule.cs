namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Optional extra restrictions can be placed on individual turns using Turn Rules. Two Arc objects can have alternate turn rules from each other. For example, a turn the car multiple arcs can be based on vehicle type.  
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NetworkTurnRule", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class NetworkTurnRule : DataTransferObject
    {
        /// <summary>
        /// Allows cost to be imposed on particular turn situations.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private double MoneyPenaltyField;

        /// <summary>
        /// Allows time to be added to particular turn situations.
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private System.TimeSpan PenaltyField;

        /// <summary>
        /// Turning restrictions based on LengthOver, HeightOver, WidthOver and WeightOver vehicle types. 
        /// </summary>
        [System.Runtime.Serialization.OptionalField()]
        private NetworkVehicleConstraint[] VehicleConstraintsField;

        /// <summary>
        /// Allows cost to be imposed on particular turn situations.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double MoneyPenalty
        {
            get
            {
                return this.MoneyPenaltyField;
            }
            set
            {
                this.MoneyPenaltyField = value;
            }
        }

        /// <summary>
        /// Allows time to be added to particular turn situations.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan Penalty
        {
            get
            {
                return this.PenaltyField;
            }
            set
            {
                this.PenaltyField = value;
            }
        }

        /// <summary>
        /// Turning restrictions based on LengthOver, HeightOver, WidthOver and WeightOver vehicle types. 
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkVehicleConstraint[] VehicleConstraints
        {
            get
            {
                return this.VehicleConstraintsField;
            }
            set
            {
                this.VehicleConstraintsField = value;
            }
        }
    }
}
