using System;

namespace Fenrario.Apex.Client.Common.Core.Models
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DrivingDirectionsStep", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routin" +
        "g.DataContracts")]
    [System.SerializableAttribute()]
    public class DrivingDirectionsStep : DataTransferObject
    {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DirectionTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Distance ElapsedDistanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan ElapsedTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Coordinate StartPointField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DirectionText {
            get {
                return this.DirectionTextField;
            }
            set {
                this.DirectionTextField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Distance ElapsedDistance {
            get {
                return this.ElapsedDistanceField;
            }
            set {
                this.ElapsedDistanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan ElapsedTime {
            get {
                return this.ElapsedTimeField;
            }
            set {
                this.ElapsedTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate StartPoint {
            get {
                return this.StartPointField;
            }
            set {
                this.StartPointField = value;
            }
        }
    }
}
